// Stand-in for Aspose.Words.Fields, .Layout, .Properties and .Pdf2Word, written from this program's calls only,
// plus the hand-over to LibreOffice's headless converter (soffice) and poppler (pdfinfo, pdftotext, pdftoppm,
// pdftohtml) that does the real loading, converting and page rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Words.Saving;

namespace Aspose.Words.Fields
{
    public enum FieldType { FieldNone = 0, FieldRef = 3, FieldIf = 7, FieldMergeField = 59, FieldHyperlink = 88 }

    public abstract class FieldChar : Node
    {
        protected FieldChar(DocumentBase doc, FieldType fieldType) : base(doc)
        {
            FieldType = fieldType;
        }

        public FieldType FieldType { get; }
    }

    public class FieldStart : FieldChar
    {
        public FieldStart(DocumentBase doc, FieldType fieldType) : base(doc, fieldType)
        {
        }

        public override NodeType NodeType => NodeType.FieldStart;

        public override string GetText()
        {
            return "\u0013";
        }

        /// <summary>The field this start opens: its separator and end are the next matching siblings.</summary>
        public Field GetField()
        {
            FieldSeparator separator = null;
            int depth = 0;
            for (Node node = NextSibling; node != null; node = node.NextSibling)
            {
                if (node is FieldStart) depth++;
                else if (node is FieldSeparator s && depth == 0) separator = s;
                else if (node is FieldEnd end)
                {
                    if (depth == 0) return new Field(this, separator, end);
                    depth--;
                }
            }
            return null;
        }
    }

    public class FieldSeparator : FieldChar
    {
        public FieldSeparator(DocumentBase doc, FieldType fieldType) : base(doc, fieldType)
        {
        }

        public override NodeType NodeType => NodeType.FieldSeparator;

        public override string GetText()
        {
            return "\u0014";
        }
    }

    public class FieldEnd : FieldChar
    {
        public FieldEnd(DocumentBase doc, FieldType fieldType) : base(doc, fieldType)
        {
        }

        public override NodeType NodeType => NodeType.FieldEnd;

        public override string GetText()
        {
            return "\u0015";
        }
    }

    public class Field
    {
        internal Field(FieldStart start, FieldSeparator separator, FieldEnd end)
        {
            Start = start;
            Separator = separator;
            End = end;
        }

        public FieldStart Start { get; }
        public FieldSeparator Separator { get; }
        public FieldEnd End { get; }
        public FieldType Type => Start.FieldType;

        /// <summary>Removes the field with its code and result.</summary>
        public void Remove()
        {
            Node node = Start;
            while (node != null)
            {
                Node next = node.NextSibling;
                node.Remove();
                if (node == End) break;
                node = next;
            }
        }
    }
}

namespace Aspose.Words.Properties
{
    public class BuiltInDocumentProperties
    {
        private readonly Document owner;
        private int? pages;

        internal BuiltInDocumentProperties(Document owner)
        {
            this.owner = owner;
        }

        public string Author { get; set; } = "";
        public string Category { get; set; } = "";
        public string Comments { get; set; } = "";
        public string Company { get; set; } = "";
        public string Keywords { get; set; } = "";
        public string Manager { get; set; } = "";
        public string Subject { get; set; } = "";
        public string Title { get; set; } = "";
        public DateTime CreatedTime { get; set; } = DateTime.Now;
        public DateTime LastSavedTime { get; set; } = DateTime.Now;
        public int RevisionNumber { get; set; } = 1;

        /// <summary>The stored page count; until one is set, the document's laid-out page count.</summary>
        public int Pages
        {
            get => pages ?? owner.PageCount;
            set => pages = value;
        }

        internal BuiltInDocumentProperties Copy(Document newOwner)
        {
            BuiltInDocumentProperties copy = new BuiltInDocumentProperties(newOwner);
            copy.Author = Author; copy.Category = Category; copy.Comments = Comments; copy.Company = Company;
            copy.Keywords = Keywords; copy.Manager = Manager; copy.Subject = Subject; copy.Title = Title;
            copy.CreatedTime = CreatedTime; copy.LastSavedTime = LastSavedTime; copy.RevisionNumber = RevisionNumber;
            copy.pages = pages;
            return copy;
        }
    }

    public class DocumentProperty
    {
        internal DocumentProperty(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public object Value { get; set; }
    }

    public class CustomDocumentProperties : IEnumerable
    {
        private readonly List<DocumentProperty> items = new List<DocumentProperty>();

        public DocumentProperty Add(string name, string value)
        {
            items.RemoveAll(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            DocumentProperty property = new DocumentProperty(name, value);
            items.Add(property);
            return property;
        }

        internal CustomDocumentProperties Copy()
        {
            CustomDocumentProperties copy = new CustomDocumentProperties();
            foreach (DocumentProperty property in items) copy.items.Add(new DocumentProperty(property.Name, property.Value));
            return copy;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}

namespace Aspose.Words.Pdf2Word
{
    /// <summary>Named only; PDF files are not read into documents by this stand-in.</summary>
    public class PdfDocumentReaderPlugin
    {
    }
}

namespace Aspose.Words.Layout
{
    /// <summary>
    /// Finds the pages of body-level blocks by laying the document out as PDF (LibreOffice), reading each page's
    /// text (pdftotext) and following the blocks' text through the pages in order.
    /// </summary>
    public class LayoutCollector
    {
        private Document document;
        private Dictionary<Node, int[]> pages;

        public LayoutCollector(Document doc)
        {
            document = doc;
        }

        public Document Document
        {
            get => document;
            set
            {
                document = value;
                pages = null;
            }
        }

        public void Clear()
        {
            pages = null;
        }

        /// <summary>1-based page on which the node starts.</summary>
        public int GetStartPageIndex(Node node)
        {
            return Span(node)[0];
        }

        public int GetEndPageIndex(Node node)
        {
            return Span(node)[1];
        }

        private int[] Span(Node node)
        {
            if (pages == null) Build();
            if (pages.TryGetValue(node, out int[] span)) return span;
            if (node is CompositeNode composite)
            {
                int first = int.MaxValue, last = 0;
                foreach (Node child in composite.GetChildNodes(NodeType.Any, true))
                {
                    if (pages.TryGetValue(child, out int[] childSpan))
                    {
                        first = Math.Min(first, childSpan[0]);
                        last = Math.Max(last, childSpan[1]);
                    }
                }
                if (last > 0) return new[] { first, last };
            }
            // A node inside a block takes the block's pages; a header or footer node is on the first page.
            for (CompositeNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
            {
                if (pages.TryGetValue(parent, out span)) return span;
            }
            return new[] { 1, 1 };
        }

        private void Build()
        {
            pages = new Dictionary<Node, int[]>();
            string pdf = document.LayoutPdf();
            int pageCount = Office.PdfPageCount(pdf);
            StringBuilder all = new StringBuilder();
            List<int> pageStarts = new List<int>();
            for (int page = 1; page <= pageCount; page++)
            {
                pageStarts.Add(all.Length);
                all.Append(Office.Squeeze(Office.PdfPageText(pdf, page)));
            }
            string text = all.ToString();
            int cursor = 0;
            int lastPage = 1;
            foreach (Section section in document.Sections)
            {
                foreach (Node block in section.Body.ChildNodes)
                {
                    string blockText = Office.Squeeze(TextWriterOut.NodeText(block, new TxtSaveOptions()));
                    int first = lastPage, last = lastPage;
                    if (blockText.Length > 0)
                    {
                        string head = blockText.Length > 40 ? blockText.Substring(0, 40) : blockText;
                        int at = text.IndexOf(head, cursor, StringComparison.Ordinal);
                        if (at >= 0)
                        {
                            first = PageAt(pageStarts, at);
                            cursor = at + Math.Min(blockText.Length, text.Length - at);
                            last = Math.Max(first, PageAt(pageStarts, Math.Max(at, cursor - 1)));
                        }
                    }
                    else if (block.GetText().Contains("\f"))
                    {
                        first = last = Math.Min(lastPage + 1, Math.Max(pageCount, 1));
                    }
                    pages[block] = new[] { first, last };
                    lastPage = last;
                }
            }
        }

        private static int PageAt(List<int> pageStarts, int offset)
        {
            int page = 1;
            for (int i = 0; i < pageStarts.Count; i++)
            {
                if (pageStarts[i] <= offset) page = i + 1;
            }
            return page;
        }
    }
}

namespace Aspose.Words
{
    /// <summary>Runs LibreOffice and poppler. Conversions in one process share a private LibreOffice profile, one at a time.</summary>
    internal static class Office
    {
        private static readonly object Gate = new object();
        private static int workDirs;
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "aspose-stand-in-" + Process.GetCurrentProcess().Id);

        static Office()
        {
            // The profile and the layout PDFs live as long as the process.
            AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
            {
                try
                {
                    if (Directory.Exists(Root)) Directory.Delete(Root, true);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            };
        }

        internal static string NewWorkDir()
        {
            string dir = Path.Combine(Root, "w" + System.Threading.Interlocked.Increment(ref workDirs));
            Directory.CreateDirectory(dir);
            return dir;
        }

        internal static string Run(string exe, string arguments, string workDir = null)
        {
            ProcessStartInfo info = new ProcessStartInfo(exe, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                CreateNoWindow = true,
                WorkingDirectory = workDir ?? Path.GetTempPath()
            };
            using (Process process = Process.Start(info))
            {
                System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                if (!process.WaitForExit(300000))
                {
                    process.Kill();
                    throw new IOException(exe + " did not finish.");
                }
                if (process.ExitCode != 0)
                {
                    throw new IOException(exe + " failed: " + error.Result.Trim());
                }
                return output;
            }
        }

        private static string Quote(string path)
        {
            return "\"" + path.Replace("\"", "\\\"") + "\"";
        }

        /// <summary>Converts inputFile into outDir with soffice; returns the written file.</summary>
        internal static string Convert(string inputFile, string target, string outDir, string inFilter = null)
        {
            string extension = target.Split(':')[0];
            string result = Path.Combine(outDir, Path.GetFileNameWithoutExtension(inputFile) + "." + extension);
            string profile = new Uri(Path.Combine(Root, "profile")).AbsoluteUri;
            string arguments = "-env:UserInstallation=" + profile + " --headless --norestore"
                + (inFilter != null ? " --infilter=" + Quote(inFilter) : "")
                + " --convert-to " + Quote(target) + " --outdir " + Quote(outDir) + " " + Quote(inputFile);
            lock (Gate)
            {
                if (File.Exists(result)) File.Delete(result);
                Run("soffice", arguments, outDir);
            }
            if (!File.Exists(result))
            {
                throw new IOException("LibreOffice could not convert " + inputFile + " to " + extension + ".");
            }
            return result;
        }

        /// <summary>Writes the document as HTML in a work folder and converts it into the requested format.</summary>
        internal static void SaveThroughHtml(Document doc, string fileName, SaveOptions options)
        {
            string target;
            switch (options.SaveFormat)
            {
                case SaveFormat.Pdf: target = "pdf:writer_pdf_Export" + PdfFilterOptions(options as PdfSaveOptions); break;
                case SaveFormat.Doc: target = "doc:MS Word 97"; break;
                case SaveFormat.Dot: target = "dot:MS Word 97 Vorlage"; break;
                case SaveFormat.Docm: target = "docm:MS Word 2007 XML VBA"; break;
                case SaveFormat.Dotx:
                case SaveFormat.Dotm: target = "dotx:MS Word 2007 XML Template"; break;
                case SaveFormat.Rtf: target = "rtf:Rich Text Format"; break;
                case SaveFormat.Odt: target = "odt:writer8"; break;
                case SaveFormat.Ott: target = "ott:writer8_template"; break;
                case SaveFormat.Docx:
                case SaveFormat.FlatOpc: target = "docx:MS Word 2007 XML"; break;
                default: throw new NotSupportedException("Saving as " + options.SaveFormat + " is not supported.");
            }
            string dir = NewWorkDir();
            try
            {
                string html = Path.Combine(dir, "document.html");
                HtmlOut.Save(doc, html, new HtmlSaveOptions { ExportHeadersFootersMode = ExportHeadersFootersMode.PerSection, CssStyleSheetType = CssStyleSheetType.Embedded, ForConversion = true });
                string outDir = Path.Combine(dir, "out");
                Directory.CreateDirectory(outDir);
                string result = Convert(html, target, outDir, "HTML (StarWriter)");
                if (doc.protection != ProtectionType.NoProtection && (target.StartsWith("docx") || target.StartsWith("dotx") || target.StartsWith("docm")))
                {
                    ProtectDocx(result, doc.protection);
                }
                if (File.Exists(fileName)) File.Delete(fileName);
                File.Move(result, fileName);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>PDF export settings for LibreOffice's JSON filter options.</summary>
        private static string PdfFilterOptions(PdfSaveOptions pdf)
        {
            if (pdf == null) return "";
            int version = pdf.Compliance == PdfCompliance.PdfA1a || pdf.Compliance == PdfCompliance.PdfA1b ? 1 : pdf.Compliance == PdfCompliance.Pdf20 ? 17 : 0;
            bool lossless = pdf.ImageCompression != PdfImageCompression.Jpeg;
            return ":{\"SelectPdfVersion\":{\"type\":\"long\",\"value\":\"" + version + "\"},"
                + "\"UseTaggedPDF\":{\"type\":\"boolean\",\"value\":\"" + (pdf.ExportDocumentStructure || version == 1).ToString().ToLowerInvariant() + "\"},"
                + "\"ExportFormFields\":{\"type\":\"boolean\",\"value\":\"" + pdf.PreserveFormFields.ToString().ToLowerInvariant() + "\"},"
                + "\"UseLosslessCompression\":{\"type\":\"boolean\",\"value\":\"" + lossless.ToString().ToLowerInvariant() + "\"},"
                + "\"Quality\":{\"type\":\"long\",\"value\":\"" + Math.Max(1, Math.Min(100, pdf.JpegQuality)) + "\"}}";
        }

        /// <summary>Marks a Word 2007 document as protected in its settings part.</summary>
        private static void ProtectDocx(string path, ProtectionType protection)
        {
            string edit = protection == ProtectionType.ReadOnly ? "readOnly" : protection == ProtectionType.AllowOnlyComments ? "comments" : protection == ProtectionType.AllowOnlyFormFields ? "forms" : "trackedChanges";
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Update))
            {
                ZipArchiveEntry entry = zip.GetEntry("word/settings.xml");
                if (entry == null) return;
                string xml;
                using (StreamReader reader = new StreamReader(entry.Open())) xml = reader.ReadToEnd();
                Match open = Regex.Match(xml, "<w:settings[^>]*>");
                if (!open.Success) return;
                xml = xml.Insert(open.Index + open.Length, "<w:documentProtection w:edit=\"" + edit + "\" w:enforcement=\"1\"/>");
                entry.Delete();
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry("word/settings.xml").Open(), new UTF8Encoding(false))) writer.Write(xml);
            }
        }

        internal static int PdfPageCount(string pdf)
        {
            Match match = Regex.Match(Run("pdfinfo", Quote(pdf)), @"^Pages:\s+(\d+)", RegexOptions.Multiline);
            return match.Success ? int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) : 0;
        }

        internal static string PdfPageText(string pdf, int page)
        {
            return Run("pdftotext", "-q -enc UTF-8 -f " + page + " -l " + page + " " + Quote(pdf) + " -");
        }

        /// <summary>Drops whitespace and control characters, so text from the tree and from the PDF can be compared.</summary>
        internal static string Squeeze(string text)
        {
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (!char.IsWhiteSpace(c) && !char.IsControl(c) && c != '\u00ad') sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>Renders the first page of the page set as PNG or JPEG with pdftoppm; BMP is re-encoded from PNG.</summary>
        internal static void SavePageImage(string pdf, string fileName, ImageSaveOptions options)
        {
            if (options.SaveFormat != SaveFormat.Png && options.SaveFormat != SaveFormat.Jpeg && options.SaveFormat != SaveFormat.Bmp)
            {
                throw new NotSupportedException("Saving pages as " + options.SaveFormat + " is not supported.");
            }
            int page = (options.PageSet.Pages.Length > 0 ? options.PageSet.Pages[0] : 0) + 1;
            string dir = NewWorkDir();
            try
            {
                bool jpeg = options.SaveFormat == SaveFormat.Jpeg;
                string stem = Path.Combine(dir, "page");
                string arguments = "-f " + page + " -l " + page + " -singlefile -r " + options.Resolution.ToString(CultureInfo.InvariantCulture)
                    + (jpeg ? " -jpeg -jpegopt quality=" + Math.Max(1, Math.Min(100, options.JpegQuality)) : " -png")
                    + (options.UseAntiAliasing ? " -aa yes -aaVector yes" : "") + " " + Quote(pdf) + " " + Quote(stem);
                Run("pdftoppm", arguments);
                string rendered = stem + (jpeg ? ".jpg" : ".png");
                if (File.Exists(fileName)) File.Delete(fileName);
                if (options.SaveFormat == SaveFormat.Bmp)
                {
                    using (System.Drawing.Image image = System.Drawing.Image.FromFile(rendered))
                    {
                        image.Save(fileName, System.Drawing.Imaging.ImageFormat.Bmp);
                    }
                }
                else
                {
                    File.Move(rendered, fileName);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Fixed-layout HTML from the PDF with pdftohtml: positioned text over page images. Every resource file is
        /// offered to the callback for naming, moved to the resources folder and the page's references are updated.
        /// </summary>
        internal static void SaveFixedHtml(string pdf, string fileName, HtmlFixedSaveOptions options)
        {
            string dir = NewWorkDir();
            try
            {
                string stem = Path.GetFileNameWithoutExtension(fileName);
                Run("pdftohtml", "-q -c -s -noframes -fmt " + (options.JpegQuality < 100 ? "jpg" : "png") + " " + Quote(pdf) + " " + Quote(Path.Combine(dir, stem)), dir);
                string page = Path.Combine(dir, stem + ".html");
                string html = File.ReadAllText(page, Encoding.UTF8);
                string htmlDir = Path.GetDirectoryName(Path.GetFullPath(fileName));
                string resourcesDir = string.IsNullOrEmpty(options.ResourcesFolder) ? htmlDir : Path.GetFullPath(options.ResourcesFolder);
                Directory.CreateDirectory(resourcesDir);
                foreach (string resource in Directory.GetFiles(dir))
                {
                    if (resource == page) continue;
                    string name = Path.GetFileName(resource);
                    ResourceSavingArgs args = new ResourceSavingArgs(name);
                    options.ResourceSavingCallback?.ResourceSaving(args);
                    string destination = Path.Combine(resourcesDir, args.ResourceFileName);
                    Directory.CreateDirectory(Path.GetDirectoryName(destination));
                    if (File.Exists(destination)) File.Delete(destination);
                    File.Move(resource, destination);
                    html = html.Replace("\"" + name + "\"", "\"" + HtmlOut.RelativeLink(htmlDir, destination) + "\"");
                }
                if (!string.IsNullOrEmpty(options.CssClassNamesPrefix))
                {
                    html = Regex.Replace(html, @"(class=""|\.)(ft\d+)", m => m.Groups[1].Value + options.CssClassNamesPrefix + m.Groups[2].Value);
                }
                File.WriteAllText(fileName, html, options.Encoding);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
