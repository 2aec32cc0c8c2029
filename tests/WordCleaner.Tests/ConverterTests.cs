using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using Xunit;

namespace WordCleaner.Tests
{
    // Resource strings are hidden (GetResourceString returns the id's digits), so markers and
    // suffixes are written here as those digits: 67420 is the numbered-name separator of output
    // files, 113631 the one of profile files, 114646 the profile extension, 67397 the variant-name
    // pattern; 72589/72594, 72690/72700/72590 and 72661/72480/72498 are the CSS rename and removal
    // patterns of Replacement, 72153 its stylesheet comment pattern, 93940 the regex-replace rule
    // keyword of TextCleaner, 96526 the evaluation watermark text.
    public class ConverterTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "cored-" + Guid.NewGuid().ToString("N"));

        public ConverterTests()
        {
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private string PathIn(params string[] parts)
        {
            string path = root;
            foreach (string part in parts)
            {
                path = Path.Combine(path, part);
            }
            return path;
        }

        private DocumentConverter3 NewConverter(string outputFolder)
        {
            return new DocumentConverter3 { OutputFolder = outputFolder, OutputExtension = ".html" };
        }

        [Fact]
        public void TextDocumentBecomesHtmlFileCleanedByTheRules()
        {
            string input = PathIn("note.txt");
            File.WriteAllText(input, "Hello converter");
            string rules = PathIn("rules.txt");
            File.WriteAllText(rules, "93940 \"converter\" \"world\"");
            DocumentConverter3 converter = NewConverter(null);
            AppSettings settings = new AppSettings();
            settings.ThrowErrors = true;
            settings.ShowMessages = false;
            TextCleaner cleaner = new TextCleaner(ref converter, ref settings);
            string output = converter.ComputeOutputPath(input, settings);
            converter.SaveFormattedPage(input, output, rules, cleaner, ref settings);
            string html = File.ReadAllText(output);
            Assert.Matches("(?s)<body[^>]*>.*Hello world.*</body>", html);
            Assert.Contains(output, settings.OutputFiles.ToArray());
        }

        // HtmlCleaner starts tidy.exe from Application.StartupPath, which under the test host
        // is the host's folder, not this build's (where the build puts tidy.exe).
        internal static void PlaceTidyWhereTheProgramLooks()
        {
            string tidy = Path.Combine(System.Windows.Forms.Application.StartupPath, "tidy.exe");
            if (!File.Exists(tidy))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tidy.exe"), tidy, true);
        }

        [Fact]
        public void WordDocumentBecomesHtmlThroughTheProgramsConversionCall()
        {
            PlaceTidyWhereTheProgramLooks();
            // The extension ids of FileHelpers.IsDocumentFile are hidden, so a ".docx" name would be
            // read as text lines; a file without extension is loaded as a document.
            Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder();
            builder.Writeln("Hello docx");
            builder.Document.Save(PathIn("letter.docx"));
            string input = PathIn("letter");
            File.Move(PathIn("letter.docx"), input);
            string rules = PathIn("rules.txt");
            File.WriteAllText(rules, "");
            DocumentConverter3 converter = NewConverter(PathIn("out"));
            AppSettings settings = new AppSettings();
            settings.ThrowErrors = true;
            settings.ShowMessages = false;
            TextCleaner cleaner = new TextCleaner(ref converter, ref settings);
            string output = converter.ComputeOutputPath(input, settings);
            ThreadedConversion conversion = new ThreadedConversion(input, output, 1, rules, false, false, converter, settings, cleaner);
            conversion.RunThreadedConversion(null);
            Assert.False(conversion.IsError, conversion.Error);
            Assert.Matches("(?s)<body[^>]*>.*Hello docx.*</body>", File.ReadAllText(output));
        }

        [Fact]
        public void PageImagesOfABareOutputNameGoToTheImageFolderBesideIt()
        {
            string input = PathIn("note.txt");
            File.WriteAllText(input, "Hello pages");
            DocumentConverter3 converter = new DocumentConverter3 { OutputExtension = ".html", ImageFolder = "imgs" };
            AppSettings settings = new AppSettings();
            settings.ThrowErrors = true;
            settings.ShowMessages = false;
            string directory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = root;
            try
            {
                converter.ExportFolderStructure(input, "note.html", ref settings);
            }
            finally
            {
                Environment.CurrentDirectory = directory;
            }
            Assert.NotEmpty(Directory.GetFiles(PathIn("imgs")));
        }

        [Fact]
        public void MergeJoinsDocumentsIntoOnePdf()
        {
            string output = PathIn("merged.pdf");
            DocumentConverter3 options = new DocumentConverter3 { OutputFormat = OutputType.PDF };
            File.WriteAllText(PathIn("one.txt"), "First part");
            File.WriteAllText(PathIn("two.txt"), "Second part");
            MergeDocuments.Merge(new System.Collections.ArrayList { PathIn("one.txt"), PathIn("two.txt") }, output, options, new AppSettings());
            Assert.Matches("(?s)First part.*Second part", PdfText(output));
        }

        private static string PdfText(string path)
        {
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + path + "\" -");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(info))
            {
                return process.StandardOutput.ReadToEnd();
            }
        }

        [Fact]
        public void BinaryOutputOfNonFullVersionIsWatermarkedAndReadOnly()
        {
            string input = PathIn("note.txt");
            File.WriteAllText(input, "Hello");
            string output = PathIn("note.docx");
            NewConverter(null).SaveAsDocx(input, output, false, false);
            using (ZipArchive zip = ZipFile.OpenRead(output))
            {
                Assert.Contains("w:edit=\"readOnly\"", Read(zip.GetEntry("word/settings.xml")));
                Assert.Contains(zip.Entries, entry => entry.FullName.StartsWith("word/header") && Read(entry).Contains("96526"));
            }
        }

        private static string Read(ZipArchiveEntry entry)
        {
            using (StreamReader reader = new StreamReader(entry.Open()))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void OutputMirrorsSubfoldersBelowSourceRootInLowerCase()
        {
            string result = NewConverter(PathIn("out")).ComputeOutputPath(PathIn("in", "a", "b", "Report.doc"), new AppSettings(), PathIn("in"));
            Assert.Equal(PathIn("out", "a", "b", "report.html"), result);
            Assert.True(Directory.Exists(PathIn("out", "a", "b")));
        }

        [Fact]
        public void FolderThatOnlySharesTheRootsNameIsNotMirrored()
        {
            string result = NewConverter(PathIn("out")).ComputeOutputPath(PathIn("input", "a", "Report.doc"), new AppSettings(), PathIn("in"));
            Assert.Equal(PathIn("out", "report.html"), result);
        }

        [Fact]
        public void WithoutOutputFolderTheOutputGoesBesideTheInputInChosenCase()
        {
            DocumentConverter3 converter = NewConverter(null);
            converter.FileNameCaseMode = FileNameCase.UPPER_CASE;
            Assert.Equal(PathIn("in", "REPORT.HTML"), converter.ComputeOutputPath(PathIn("in", "Report.doc"), new AppSettings()));
        }

        [Fact]
        public void TakenOutputGetsNumberedNameInTheMirroredFolder()
        {
            Directory.CreateDirectory(PathIn("out", "a"));
            File.WriteAllText(PathIn("out", "a", "report.html"), "");
            DocumentConverter3 converter = NewConverter(PathIn("out"));
            converter.UseTempFile = true;
            Assert.Equal(PathIn("out", "a", "report674201.html"), converter.ComputeOutputPath(PathIn("in", "a", "Report.doc"), new AppSettings(), PathIn("in")));
        }

        [Fact]
        public void VariantInputIsNamedAfterItsBaseDocument()
        {
            AppSettings settings = new AppSettings();
            string input = PathIn("in", "Rep_67397_xyzab.doc");
            Assert.Equal(PathIn("in", "rep.html"), NewConverter(null).ComputeOutputPath(input, settings));
            Assert.True(settings.IsVariantFile);
            Assert.Equal(input, settings.VariantPath);
        }

        [Fact]
        public void ProfileCopyGetsFirstFreeNumberedName()
        {
            OutputFolder folder = (OutputFolder)FormatterServices.GetUninitializedObject(typeof(OutputFolder));
            folder.OutputPath = root + Path.DirectorySeparatorChar;
            File.WriteAllText(PathIn("report114646"), "");
            Assert.Equal(PathIn("report1136311114646"), folder.GetUniqueFilePath(PathIn("elsewhere", "report.txt")));
        }

        [Fact]
        public void RenameRewritesSelectorInStylesheet()
        {
            Replacement replacement = new Replacement(".old72589 { }", "");
            replacement.Configure(".old", ".new");
            Assert.Equal(".new72594 { }", replacement.SourceText);
        }

        [Fact]
        public void RenameToPrefixedNameUsesPrefixPattern()
        {
            Replacement replacement = new Replacement("72690.old72700", "");
            replacement.Configure(".old", "72248x");
            Assert.Equal("7259072248x", replacement.SourceText);
        }

        [Fact]
        public void BlankRenameRemovesTheRuleFromStylesheet()
        {
            Replacement replacement = new Replacement("a72661.old72480b", "");
            replacement.Configure(".old", "");
            Assert.Equal("a72498b", replacement.SourceText);
        }

        [Fact]
        public void UnusedRuleRemovalDropsStylesheetComments()
        {
            Assert.Equal("ab", new Replacement().ApplyKeyedRules("a72153b", "<html></html>"));
        }

        [Fact]
        public void FileWithoutExtensionCountsAsDocument()
        {
            Assert.True(FileHelpers.IsDocumentFile(PathIn("readme")));
            Assert.False(FileHelpers.IsDocumentFile(PathIn("readme.txt")));
        }

        [Fact]
        public void FileOpenElsewhereIsLocked()
        {
            string path = PathIn("busy.doc");
            File.WriteAllText(path, "x");
            using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.True(FileHelpers.IsFileLocked(path));
            }
            Assert.False(FileHelpers.IsFileLocked(path));
        }

        [Fact]
        public void OnlyNormalizedAbsolutePathIsFull()
        {
            Assert.True(FileHelpers.IsFullPath(PathIn("a.doc")));
            Assert.False(FileHelpers.IsFullPath(Path.Combine("a", "b.doc")));
        }
    }
}
