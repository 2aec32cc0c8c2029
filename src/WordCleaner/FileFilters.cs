using System;
using System.IO;
using System.Linq;

namespace WordCleaner
{
    /// <summary>
    /// Which files the program takes: documents it converts and its own profile files.
    /// </summary>
    internal static class FileFilters
    {
        private static readonly string[] DocumentExtensions =
        {
            ".doc", ".docx", ".docm", ".dot", ".dotx", ".dotm", ".rtf", ".odt", ".txt", ".htm", ".html", ".xml", ".wpd", ".pdf"
        };

        public static bool IsSupportedFile(string path)
        {
            string extension = Path.GetExtension(path);
            return extension == OutputFolder.FileExtension
                || DocumentExtensions.Contains(extension, StringComparer.OrdinalIgnoreCase);
        }
    }
}
