using System;

namespace WordCleaner
{
    /// <summary>
    /// One file of a parallel run: runs its conversion on a pool thread and reports the end of it to
    /// the main form, which counts the workers still running.
    /// </summary>
    public class ConversionWorker
    {
        public ConversionJob State;

        /// <summary>Grid row of the file.</summary>
        public int Row;

        public string FileName;

        public ThreadedConversion Conversion;

        /// <summary>Why the conversion failed, or null when it succeeded.</summary>
        public string Error;

        public void Execute(object state)
        {
            try
            {
                Conversion.RunThreadedConversion(state);
                if (Conversion.IsError)
                {
                    Error = Conversion.Error;
                }
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
            State.Form.EndWorker(this);
        }
    }
}
