namespace WordCleaner
{
    /// <summary>
    /// The console's standard streams.
    /// </summary>
    public enum StandardStream
    {
        Output,
        Error
    }
}
