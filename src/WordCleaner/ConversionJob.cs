namespace WordCleaner
{
    /// <summary>
    /// State of one conversion run of the main form, shared by the run and its parallel workers.
    /// </summary>
    public class ConversionJob
    {
        public MainEasyForm Form;

        /// <summary>Files that failed or were cancelled.</summary>
        public int FailedCount;

        /// <summary>Set to 1 when the run was cancelled with Escape.</summary>
        public int Cancelled;

        /// <summary>Watches for Escape between files.</summary>
        public KeyboardMonitor EscapeMonitor;

        /// <summary>Position of the file being queued in the parallel branch.</summary>
        public int FileIndex;
    }
}
