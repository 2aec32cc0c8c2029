/// <summary>
/// Shows a value on one line of a list: line breaks and tabs are written as their escapes.
/// </summary>
internal static class TextEscaper2
{
    public static string Escape(string text)
    {
        return text.Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");
    }
}
