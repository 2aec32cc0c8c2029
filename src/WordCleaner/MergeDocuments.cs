using System.Collections;
using System.IO;
using Aspose.Words;

namespace WordCleaner
{
    /// <summary>
    /// Joins documents into one.
    /// </summary>
    internal static class MergeDocuments
    {
        /// <summary>
        /// Appends the files, in order, to the first one and saves the result at outPath in the
        /// format options.OutputFormat. PDF and RTF are saved through the converter so that its PDF
        /// compliance and image settings apply (and, for an unregistered copy, its trial marks).
        /// </summary>
        public static void Merge(ArrayList files, string outPath, DocumentConverter3 options, AppSettings settings)
        {
            Document merged = new Document((string)files[0]);
            for (int i = 1; i < files.Count; i++)
            {
                merged.AppendDocument(new Document((string)files[i]), ImportFormatMode.KeepSourceFormatting);
            }
            bool isFullVersion = settings.LicenseMode != LicenseMode.Trial;
            if (options.OutputFormat != OutputType.PDF && options.OutputFormat != OutputType.RTF)
            {
                merged.Save(outPath);
                return;
            }
            string joined = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(outPath) + "_merged.docx");
            merged.Save(joined);
            if (options.OutputFormat == OutputType.PDF)
            {
                options.SavePdf(joined, outPath, isFullVersion, false);
            }
            else
            {
                options.SaveAsRtf(joined, outPath, isFullVersion, false);
            }
            File.Delete(joined);
        }
    }
}
