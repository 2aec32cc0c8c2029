using System.Text;

/// <summary>
/// Reads back an encoding name as the template editor lists and writes it (its encoding combo
/// items "UTF-16", "UTF-8", "Default", "ASCII"). UTF-16 gives the Encoding.Unicode instance itself,
/// which TextCleaner.ApplyOption compares by reference.
/// </summary>
internal static class EncodingParser
{
    public static Encoding ParseEncoding(string name)
    {
        switch (name.Trim().ToUpper())
        {
            case "UTF-16":
                return Encoding.Unicode;
            case "DEFAULT":
                return Encoding.Default;
            case "ASCII":
                return Encoding.ASCII;
            default:
                return Encoding.UTF8;
        }
    }
}
