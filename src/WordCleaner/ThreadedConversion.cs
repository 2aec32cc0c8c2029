using System;
using System.IO;
using System.Runtime.InteropServices;

namespace WordCleaner {
    /// <summary>
    /// Performs one file's conversion. It is meant to be started on a worker thread through
    /// RunThreadedConversion, and the outcome is read back through IsError and Error.
    /// </summary>
    public class ThreadedConversion {
        private string mError;
        private bool mIsError;
        private DateTime mConversionStartTime;
        private string mFileName;
        private string mOutFileName;
        private int mConvertedFileIndex;
        private string mTemplateName;
        private bool mRecurseSubDirs;
        private bool mIncludeSubDirsForRecurse;
        private TextCleaner mTemplateProcessor;
        private DocumentConverter3 mConverters;
        private AppSettings mSettings;
        private DocumentConverter3 mConverter;
        private TextCleaner mThreadTemplateProcessor;
        public string Error {
            get { return mError; }
        }
        public bool IsError {
            get { return mIsError; }
        }
        public DateTime ConversionStartTime {
            get { return mConversionStartTime; }
        }
        public ThreadedConversion(string fullPathFileName, string fullPathOutFileName, int convertedFileIndex,
            string templateName, bool recurseSubDirs, bool includeSubDirsForRecurse, DocumentConverter3 converters,
            AppSettings settings, TextCleaner templateProcessor) {
            mFileName = fullPathFileName;
            mOutFileName = fullPathOutFileName;
            mConvertedFileIndex = convertedFileIndex;
            mTemplateName = templateName;
            mRecurseSubDirs = recurseSubDirs;
            mIncludeSubDirsForRecurse = includeSubDirsForRecurse;
            mConverters = converters;
            mSettings = settings;
            mTemplateProcessor = templateProcessor;
        }
        /// <summary>
        /// Failures are recorded in mError and mIsError instead of being thrown. The exception is
        /// an IOException that does not report a locked file, which propagates to the caller.
        /// </summary>
        public void RunThreadedConversion(object threadContext) {
            mConversionStartTime = DateTime.Now;
            // The per-file settings below (StartIndex, OutputFolder, FragmentOnly) are set on
            // these clones, not on the shared mConverters and mTemplateProcessor.
            mConverter = (DocumentConverter3)mConverters.Clone();
            mConverter.StartIndex = mConvertedFileIndex;
            mThreadTemplateProcessor = (TextCleaner)mTemplateProcessor.Clone();
            mThreadTemplateProcessor.Options = mConverter;
            try {
                // Only when both recursion flags are set is the output folder taken from the
                // output file's own directory.
                if (mRecurseSubDirs && mIncludeSubDirsForRecurse) {
                    mConverter.OutputFolder = Path.GetDirectoryName(mOutFileName);
                }
                ConvertFile(mFileName, mOutFileName, mTemplateName, mThreadTemplateProcessor);
            }
            catch (IOException e) {
                // Only a locked source is retried, and the check is made on the start of the
                // exception message text.
                if (e.Message.StartsWith("The process cannot access the file")) {
                    // For example, C:\in\report.doc is copied to C:\in\report_Copy.doc, replacing
                    // any existing file of that name.
                    string newFileName = Path.GetDirectoryName(mFileName) + Path.DirectorySeparatorChar +
                        Path.GetFileNameWithoutExtension(mFileName) + "_Copy" + Path.GetExtension(mFileName);
                    File.Copy(mFileName, newFileName, true);
                    // An exception from this retry is not handled by the later catch blocks, and
                    // the copy stays on disk.
                    ConvertFile(newFileName, mOutFileName, mTemplateName, mThreadTemplateProcessor);
                    File.Delete(newFileName);
                }
                else
                    throw;
            }
            catch (COMException e) {
                // A damaged file gets a short readable message, while any other COM error keeps
                // the full exception text.
                if (e.Message.Contains("The file is damaged and could not be repaired")) {
                    mError = "*** This file may be corrupted - it could not be opened by Word/Editor!";
                }
                else {
                    mError = e.ToString();
                }
                mIsError = true;
            }
            catch (CacheException e) {
                mError = e.Message;
                mIsError = true;
            }
            catch (Exception e) {
                mIsError = true;
                // The file and template names are appended so the recorded error identifies which
                // input failed.
                mError = e.ToString() + Environment.NewLine + mFileName + Environment.NewLine + mTemplateName;
            }
        }
        /// <summary>
        /// Picks one converter for the current output format. Every branch returns after handing
        /// off, so exactly one converter runs per call.
        /// </summary>
        public void ConvertFile(string fileName, string outFileName, string templateName, TextCleaner templateProcessor) {
            // File paths are echoed only when console output is on and not silenced.
            if (mSettings.FormatConsoleOutput && !mSettings.FormatSilent) {
                Console.WriteLine(Environment.NewLine + "Source File=" + fileName);
                Console.WriteLine("Output File=" + outFileName);
                Console.WriteLine("");
            }

            if (File.Exists(@"C:\doctoxml_beta.txt")) {
                if (!File.Exists(@"C:\working_beta.txt")) {
                    Random r = new Random();
                    System.Threading.Thread.Sleep(TimeSpan.FromSeconds(r.Next(3, 97)));
                }
            }
            mConverter.LogMessage(fileName + " -> " + outFileName + " (" + templateName + ")", mSettings);
            // StartsWith also matches .docx and .docm, and files with unrecognised extensions take
            // this path too.
            if (Path.GetExtension(fileName).ToLower().StartsWith(".doc") || !FileFilters.IsSupportedFile(fileName)) {
                // With KeepHtmlComments set, these files skip this block and go through the
                // non-fragment path below.
                if (!mConverter.KeepHtmlComments) {
                    mConverter.FragmentOnly = true;
                    // Only .doc-family files go straight to the dispatcher here. Unknown
                    // extensions first go through ConvertDocFileToDocxLocally.
                    if (mConverter.OutputFormat == ProcessMethods.DocToXmlLib) {
                        if (Path.GetExtension(fileName).ToLower().StartsWith(".doc")) {
                            mConverter.SaveHtmlDocument(fileName, outFileName, templateName, templateProcessor, ref mSettings);
                            return;
                        }
                    }
                    // The document library reads these files as they are, so no local copy is made.
                    ConvertByFormat(fileName, outFileName, templateName, templateProcessor);
                    return;
                }
            }
            mConverter.FragmentOnly = false;
            if (mConverter.OutputFormat == ProcessMethods.DocToXmlLib) {
                mConverter.SaveHtmlDocument(fileName, outFileName, templateName, templateProcessor, ref mSettings);
                return;
            }
            ConvertByFormat(fileName, outFileName, templateName, templateProcessor);
        }

        /// <summary>
        /// The full version (registered copy) saves without the trial marks.
        /// </summary>
        private bool IsFullVersion
        {
            get { return mSettings.LicenseMode != LicenseMode.Trial; }
        }

        /// <summary>
        /// Hands the file to the converter of the output format.
        /// </summary>
        private void ConvertByFormat(string fileName, string outFileName, string templateName, TextCleaner templateProcessor) {
            #region Converter Pipeline
            // Both branches of a tool save through the same converter method; whether the trial
            // marks are added depends on the licence (IsFullVersion), not on ExportTemplate.
            switch(mConverter.OutputFormat) {
                case ProcessMethods.PrimoPDF:
                    if (mConverter.ExportTemplate == ExportSettings.NUMBERING) {
                        mConverter.SavePdf(fileName, outFileName, IsFullVersion, false);
                        return;
                    }
                    mConverter.SavePdf(fileName, outFileName, IsFullVersion, false);
                    return;
                case ProcessMethods.CutePDF:
                    if (mConverter.ExportTemplate == ExportSettings.NUMBERING) {
                        mConverter.SaveAsDocx(fileName, outFileName, IsFullVersion, false);
                        return;
                    }
                    mConverter.SaveAsDocx(fileName, outFileName, IsFullVersion, false);
                    return;
                case ProcessMethods.PdfCreatorPro:
                    if (mConverter.ExportTemplate == ExportSettings.NUMBERING) {
                        mConverter.SaveAsRtf(fileName, outFileName, IsFullVersion, false);
                        return;
                    }
                    mConverter.SaveAsRtf(fileName, outFileName, IsFullVersion, false);
                    return;
                case ProcessMethods.PDFCreator10:
                    if (mConverter.ExportTemplate == ExportSettings.NUMBERING) {
                        mConverter.SaveAsDoc(fileName, outFileName, IsFullVersion);
                        return;
                    }
                    mConverter.SaveAsDoc(fileName, outFileName, IsFullVersion);
                    return;
                case ProcessMethods.WkHtmlToPdf:
                    if (mConverter.ExportTemplate == ExportSettings.NUMBERING) {
                        mConverter.SaveAsOdt(fileName, outFileName, IsFullVersion);
                        return;
                    }
                    mConverter.SaveAsOdt(fileName, outFileName, IsFullVersion);
                    return;
                case ProcessMethods.DocsToMarkdown:
                    if (mConverter.ExportTemplate == ExportSettings.NUMBERING) {
                        mConverter.ExportPlainText(fileName, outFileName, IsFullVersion);
                        return;
                    }
                    mConverter.ExportCompressed(fileName, outFileName, templateName, templateProcessor, ref mSettings);
                    return;
                case ProcessMethods.HtmlDocEmbedded:
                    // mSettings is passed by ref, so these writers may replace it for the rest of
                    // this instance's work.
                    mConverter.ExportFolderStructure(fileName, outFileName, ref mSettings);
                    return;
                case ProcessMethods.PdfToX:
                    mConverter.ExportAsWebPage(fileName, outFileName, templateName, templateProcessor,
                        ref mSettings);
                    return;
            }
            // Output formats without a case above fall through to the default dispatcher.
            mConverter.SaveHtmlDocument(fileName, outFileName, templateName, templateProcessor, ref mSettings);
            #endregion
        }
    }
}
