namespace WordCleaner
{
    /// <summary>
    /// Console text colours used by the command-line run.
    /// </summary>
    public enum ColorAttribute
    {
        Default = System.ConsoleColor.Gray,
        ErrorText = System.ConsoleColor.Red
    }
}
