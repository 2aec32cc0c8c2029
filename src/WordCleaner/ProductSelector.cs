namespace WordCleaner
{
    internal static class ProductSelector
    {
        /// <summary>
        /// Releases this computer's licence by deleting the stored serial file. Returns the text that
        /// tells the caller to exit, so the program starts again without a licence.
        /// </summary>
        public static string Select()
        {
            CloseForm.DeleteFile();
            return ResourceLookup.GetResourceString(6967);
        }
    }
}
