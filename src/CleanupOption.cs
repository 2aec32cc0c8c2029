/// <summary>
/// Pairs a text value with an enabled flag, both set through the constructor.
/// </summary>
internal class CleanupOption
{
    public bool Enabled;

    public string Text = "";

    public CleanupOption(string text, bool enabled)
    {
        Text = text;
        Enabled = enabled;
    }
}
