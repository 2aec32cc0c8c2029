using System.IO;

namespace WordCleaner
{
    internal static class CloseForm
    {
        /// <summary>Deletes the stored serial file, e.g. when it can't be read.</summary>
        public static void DeleteFile()
        {
            File.Delete(GlobalVariables.SerialFilePath);
        }
    }
}
