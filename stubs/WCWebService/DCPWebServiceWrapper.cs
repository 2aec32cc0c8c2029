// Stand-in for the vendor's web service client (WCWebService.DCPWebServiceWrapper), which can't be
// reached here. Licence and registration answers always refuse. An error report is not sent
// anywhere: it is stored in a local folder (%TEMP%/WordCleaner/reports/<time>-<id>/) and answered
// as the service answers a report it has taken (an empty string).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace WCWebService
{
    public class DCPWebServiceWrapper
    {
        /// <summary>Folder under which each stored error report gets a folder of its own.</summary>
        private static string ReportsFolder => Path.Combine(Path.GetTempPath(), "WordCleaner", "reports");

        /// <summary>The service's catalogue calls (locales the converter supports).</summary>
        public static readonly LibraryClient Library = new LibraryClient();

        /// <summary>
        /// Files an error report. Returns "" when the report was taken, otherwise the reason it was not.
        /// </summary>
        public string ReportError(string info, string nameOrEmail, string description, string templateFileName, byte[] templateFileBin, string inputFileName, byte[] inputFileBin)
        {
            try
            {
                string folder = Path.Combine(ReportsFolder, DateTime.Now.ToString("yyyyMMdd-HHmmss", CultureInfo.InvariantCulture) + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
                Directory.CreateDirectory(folder);
                var text = new StringBuilder();
                text.AppendLine("From: " + nameOrEmail);
                text.AppendLine("Description: " + description);
                text.AppendLine();
                text.Append(info);
                File.WriteAllText(Path.Combine(folder, "report.txt"), text.ToString(), Encoding.UTF8);
                SaveAttachment(folder, "template", templateFileName, templateFileBin);
                SaveAttachment(folder, "input", inputFileName, inputFileBin);
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Asks the licence service which licence a serial number grants. The stand-in refuses every
        /// serial: the answer is always Demo (no licence).
        /// </summary>
        public AppType CheckSerial(string serial)
        {
            return AppType.Demo;
        }

        /// <summary>Asks the licence service how many trial days this computer has left. The stand-in grants none.</summary>
        public int GetTrialDaysLeft(string computerId)
        {
            return 0;
        }

        private static void SaveAttachment(string folder, string prefix, string fileName, byte[] content)
        {
            if (content == null)
                return;
            string name = string.IsNullOrEmpty(fileName) ? "file" : Path.GetFileName(fileName);
            File.WriteAllBytes(Path.Combine(folder, prefix + "-" + name), content);
        }

        public class LibraryClient
        {
            /// <summary>Names of the locales (language-region) that documents can be converted in.</summary>
            public object[] getSupportedLocales()
            {
                return CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                    .Select(c => c.Name)
                    .Where(n => n.Length > 0)
                    .OrderBy(n => n, StringComparer.Ordinal)
                    .Cast<object>()
                    .ToArray();
            }
        }
    }
}
