using System;
using System.IO;

namespace WordCleaner
{
    internal static class GlobalVariables
    {
        /// <summary>The stored serial (licence) file of this user.</summary>
        public static readonly string SerialFilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WordCleaner", "serial.key");
    }
}
