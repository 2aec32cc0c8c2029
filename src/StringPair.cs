/// <summary>
/// Holds two strings that start empty; the constructor overwrites both with the arguments as given,
/// null included.
/// </summary>
internal class StringPair
{
    public string Left = "";
    public string Right = "";
    public StringPair(string left, string right)
    {
        Left = left;
        Right = right;
    }

}
