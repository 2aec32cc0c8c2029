namespace WordCleaner
{
    public enum ThreadingMode
    {
        Serial,
        Parallel
    }
}
