// Stand-in for Aspose.Words (Document, DocumentBuilder, page setup), written from this program's calls only.
// A document is loaded by having LibreOffice's headless converter turn it into HTML, which is read into the
// node tree; it is saved by writing the tree as HTML and, for other formats, converting that with LibreOffice.
using System;
using System.Collections.Generic;
using System.IO;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Properties;
using Aspose.Words.Saving;

namespace Aspose.Words
{
    public enum SaveFormat
    {
        Unknown = 0, Doc = 10, Dot = 11, Docx = 20, Docm = 21, Dotx = 22, Dotm = 23, FlatOpc = 24, Rtf = 30,
        Pdf = 40, HtmlFixed = 45, Html = 50, Odt = 60, Ott = 61, Text = 70, Png = 101, Bmp = 102, Jpeg = 104
    }

    public enum ImportFormatMode { UseDestinationStyles = 0, KeepSourceFormatting = 1, KeepDifferentStyles = 2 }

    public enum ProtectionType { AllowOnlyRevisions = 0, AllowOnlyComments = 1, AllowOnlyFormFields = 2, ReadOnly = 3, NoProtection = -1 }

    public enum BreakType
    {
        ParagraphBreak = 0, PageBreak = 1, ColumnBreak = 2, SectionBreakContinuous = 3, SectionBreakNewColumn = 4,
        SectionBreakNewPage = 5, SectionBreakEvenPage = 6, SectionBreakOddPage = 7, LineBreak = 8
    }

    public enum Orientation { Portrait = 1, Landscape = 2 }

    public enum StoryType { None = 0, MainText = 1, Comments = 2, Footnotes = 3, Endnotes = 4, Textbox = 5 }

    public enum PaperSize
    {
        A3 = 0, A4 = 1, A5 = 2, B4 = 3, B5 = 4, Executive = 5, Folio = 6, Ledger = 7, Legal = 8, Letter = 9,
        EnvelopeDL = 10, Quarto = 11, Statement = 12, Tabloid = 13, Paper10x14 = 14, Paper11x17 = 15,
        Number10Envelope = 16, Custom = 17
    }

    public class License
    {
        /// <summary>Reads the licence stream to its end. No licence is checked or granted by this stand-in.</summary>
        public void SetLicense(Stream stream)
        {
            stream.CopyTo(Stream.Null);
        }
    }

    public static class ConvertUtil
    {
        public static double MillimeterToPoint(double millimeters)
        {
            return millimeters * 72.0 / 25.4;
        }
    }

    public abstract class DocumentBase : CompositeNode
    {
        protected DocumentBase() : base(null)
        {
            doc = this;
        }

        public Node ImportNode(Node srcNode, bool isImportChildren)
        {
            Node copy = srcNode.Clone(isImportChildren);
            copy.SetOwner(this);
            return copy;
        }
    }

    public class Document : DocumentBase
    {
        internal int changeStamp;
        internal ProtectionType protection = ProtectionType.NoProtection;
        private BuiltInDocumentProperties builtIn;
        private CustomDocumentProperties custom = new CustomDocumentProperties();
        private int layoutStamp = -1;
        private string layoutPdf;

        /// <summary>A blank document: one section whose body holds one empty paragraph.</summary>
        public Document()
        {
            builtIn = new BuiltInDocumentProperties(this);
            Section section = new Section(this);
            AppendChild(section);
            section.AppendChild(new Body(this));
            section.Body.AppendChild(new Paragraph(this));
        }

        public Document(string fileName)
        {
            builtIn = new BuiltInDocumentProperties(this);
            HtmlIn.Load(this, fileName);
        }

        public override NodeType NodeType => NodeType.Document;

        public Section FirstSection => (Section)children.Find(n => n is Section);

        public SectionCollection Sections => new SectionCollection(this);

        public BuiltInDocumentProperties BuiltInDocumentProperties => builtIn;

        public CustomDocumentProperties CustomDocumentProperties => custom;

        /// <summary>Pages of the document as LibreOffice lays out its HTML form.</summary>
        public int PageCount => Office.PdfPageCount(LayoutPdf());

        internal override void CloneParts()
        {
            builtIn = builtIn.Copy(this);
            custom = custom.Copy();
            layoutStamp = -1;
            layoutPdf = null;
        }

        /// <summary>Returns a PDF of the current tree, made again only after the tree has changed.</summary>
        internal string LayoutPdf()
        {
            if (layoutPdf == null || layoutStamp != changeStamp || !File.Exists(layoutPdf))
            {
                string dir = Office.NewWorkDir();
                string pdf = Path.Combine(dir, "layout.pdf");
                Save(pdf, SaveFormat.Pdf);
                layoutPdf = pdf;
                layoutStamp = changeStamp;
            }
            return layoutPdf;
        }

        /// <summary>The tree holds accepted text only (deleted text is not read in), so there is nothing left to accept.</summary>
        public void AcceptAllRevisions()
        {
        }

        /// <summary>Field results are kept as they were loaded; LibreOffice computes them on conversion.</summary>
        public void UpdateFields()
        {
        }

        public void UpdatePageLayout()
        {
            layoutStamp = -1;
        }

        public void UpdateTableLayout()
        {
        }

        public int JoinRunsWithSameFormatting()
        {
            int joined = 0;
            foreach (Paragraph paragraph in GetChildNodes(NodeType.Paragraph, true))
            {
                Run previous = null;
                foreach (Node node in paragraph.ChildNodes)
                {
                    Run run = node as Run;
                    if (run != null && previous != null && previous.SameFormat(run))
                    {
                        previous.Text += run.Text;
                        run.Remove();
                        joined++;
                        continue;
                    }
                    previous = run;
                }
            }
            return joined;
        }

        public void AppendDocument(Document srcDoc, ImportFormatMode importFormatMode)
        {
            foreach (Section section in srcDoc.Sections)
            {
                AppendChild(ImportNode(section, true));
            }
        }

        public void Protect(ProtectionType type)
        {
            protection = type;
        }

        public void Save(string fileName)
        {
            Save(fileName, SaveOptions.FormatFromExtension(fileName));
        }

        public void Save(string fileName, SaveFormat saveFormat)
        {
            Save(fileName, SaveOptions.CreateSaveOptions(saveFormat));
        }

        public void Save(string fileName, SaveOptions saveOptions)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            switch (saveOptions)
            {
                case HtmlSaveOptions html:
                    HtmlOut.Save(this, fileName, html);
                    break;
                case TxtSaveOptions txt:
                    File.WriteAllText(fileName, TextWriterOut.NodeText(this, txt), txt.Encoding);
                    break;
                case ImageSaveOptions image:
                    Office.SavePageImage(LayoutPdf(), fileName, image);
                    break;
                case HtmlFixedSaveOptions fixedHtml:
                    Office.SaveFixedHtml(LayoutPdf(), fileName, fixedHtml);
                    break;
                default:
                    Office.SaveThroughHtml(this, fileName, saveOptions);
                    break;
            }
        }
    }

    public class NodeImporter
    {
        private readonly DocumentBase destination;

        public NodeImporter(DocumentBase srcDoc, DocumentBase dstDoc, ImportFormatMode importFormatMode)
        {
            destination = dstDoc;
        }

        public Node ImportNode(Node srcNode, bool isImportChildren)
        {
            return destination.ImportNode(srcNode, isImportChildren);
        }
    }

    public class PageSetup
    {
        private static readonly Dictionary<PaperSize, double[]> Sizes = new Dictionary<PaperSize, double[]>
        {
            { PaperSize.A3, new[] { 842.0, 1191 } }, { PaperSize.A4, new[] { 595.0, 842 } }, { PaperSize.A5, new[] { 420.0, 595 } },
            { PaperSize.B4, new[] { 729.0, 1032 } }, { PaperSize.B5, new[] { 516.0, 729 } }, { PaperSize.Executive, new[] { 522.0, 756 } },
            { PaperSize.Folio, new[] { 612.0, 936 } }, { PaperSize.Ledger, new[] { 1224.0, 792 } }, { PaperSize.Legal, new[] { 612.0, 1008 } },
            { PaperSize.Letter, new[] { 612.0, 792 } }, { PaperSize.EnvelopeDL, new[] { 312.0, 624 } }, { PaperSize.Quarto, new[] { 610.0, 780 } },
            { PaperSize.Statement, new[] { 396.0, 612 } }, { PaperSize.Tabloid, new[] { 792.0, 1224 } }, { PaperSize.Paper10x14, new[] { 720.0, 1008 } },
            { PaperSize.Paper11x17, new[] { 792.0, 1224 } }, { PaperSize.Number10Envelope, new[] { 297.0, 684 } }
        };

        public double PageWidth { get; set; } = 612;
        public double PageHeight { get; set; } = 792;
        public double TopMargin { get; set; } = 72;
        public double BottomMargin { get; set; } = 72;
        public double LeftMargin { get; set; } = 90;
        public double RightMargin { get; set; } = 90;

        public PaperSize PaperSize
        {
            get
            {
                foreach (KeyValuePair<PaperSize, double[]> size in Sizes)
                {
                    if (Math.Abs(Math.Min(PageWidth, PageHeight) - Math.Min(size.Value[0], size.Value[1])) < 2 && Math.Abs(Math.Max(PageWidth, PageHeight) - Math.Max(size.Value[0], size.Value[1])) < 2) return size.Key;
                }
                return PaperSize.Custom;
            }
            set
            {
                if (!Sizes.TryGetValue(value, out double[] size)) return;
                bool landscape = Orientation == Orientation.Landscape;
                PageWidth = size[0];
                PageHeight = size[1];
                Orientation = landscape ? Orientation.Landscape : Orientation.Portrait;
            }
        }

        /// <summary>Setting it swaps width and height when they do not fit the orientation.</summary>
        public Orientation Orientation
        {
            get => PageWidth > PageHeight ? Orientation.Landscape : Orientation.Portrait;
            set
            {
                if (value != Orientation)
                {
                    double width = PageWidth;
                    PageWidth = PageHeight;
                    PageHeight = width;
                }
            }
        }

        internal PageSetup Copy()
        {
            return (PageSetup)MemberwiseClone();
        }
    }

    /// <summary>Writes at a cursor: a paragraph and the node before which new nodes go (null = paragraph end).</summary>
    public class DocumentBuilder
    {
        private Paragraph paragraph;
        private Node before;

        public DocumentBuilder() : this(new Document())
        {
        }

        /// <summary>The cursor starts at the beginning of the document's first paragraph.</summary>
        public DocumentBuilder(Document doc)
        {
            Document = doc;
            Body body = doc.FirstSection.Body;
            paragraph = body.FirstParagraph;
            if (paragraph == null)
            {
                paragraph = new Paragraph(doc);
                body.AppendChild(paragraph);
            }
            before = paragraph.FirstChild;
        }

        public Document Document { get; }

        public Section CurrentSection => (Section)paragraph.GetAncestor(NodeType.Section) ?? Document.FirstSection;

        public PageSetup PageSetup => CurrentSection.PageSetup;

        public bool MoveTo(Node node)
        {
            if (node is Paragraph target)
            {
                paragraph = target;
                before = null;
                return true;
            }
            if (node.ParentNode is Paragraph parentParagraph)
            {
                paragraph = parentParagraph;
                before = node;
                return true;
            }
            return false;
        }

        public void InsertNode(Node node)
        {
            paragraph.InsertBefore(node, before);
        }

        public void Write(string text)
        {
            InsertNode(new Run(Document, text));
        }

        public void Writeln(string text)
        {
            Write(text);
            InsertBreak(BreakType.ParagraphBreak);
        }

        public void InsertBreak(BreakType breakType)
        {
            switch (breakType)
            {
                case BreakType.LineBreak:
                    Write("\v");
                    return;
                case BreakType.PageBreak:
                    Write("\f");
                    return;
            }
            // A paragraph break moves the nodes after the cursor into a new paragraph.
            Paragraph next = (Paragraph)paragraph.Clone(false);
            while (before != null)
            {
                Node move = before;
                before = move.NextSibling;
                next.AppendChild(move);
            }
            paragraph.ParentNode.InsertAfter(next, paragraph);
            paragraph = next;
            if (breakType == BreakType.ParagraphBreak) return;
            // A section break moves the new paragraph and everything after it into a new section.
            Section section = CurrentSection;
            Section newSection = (Section)section.Clone(false);
            Body newBody = new Body(Document);
            newSection.AppendChild(newBody);
            Node move2 = next;
            while (move2 != null)
            {
                Node following = move2.NextSibling;
                newBody.AppendChild(move2);
                move2 = following;
            }
            Document.InsertAfter(newSection, section);
        }

        public Field InsertHyperlink(string displayText, string urlOrBookmark, bool isBookmark)
        {
            string code = isBookmark ? " HYPERLINK \\l \"" + urlOrBookmark + "\" " : " HYPERLINK \"" + urlOrBookmark + "\" ";
            return InsertField(FieldType.FieldHyperlink, code, displayText);
        }

        internal Field InsertField(FieldType type, string code, string result)
        {
            FieldStart start = new FieldStart(Document, type);
            FieldSeparator separator = new FieldSeparator(Document, type);
            FieldEnd end = new FieldEnd(Document, type);
            InsertNode(start);
            InsertNode(new Run(Document, code));
            InsertNode(separator);
            InsertNode(new Run(Document, result) { Underline = type == FieldType.FieldHyperlink });
            InsertNode(end);
            return new Field(start, separator, end);
        }

        public Shape InsertImage(System.Drawing.Image image, RelativeHorizontalPosition horzPos, double left, RelativeVerticalPosition vertPos, double top, double width, double height, WrapType wrapType)
        {
            Shape shape = new Shape(Document, ShapeType.Image);
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                shape.ImageData.SetImage(stream.ToArray(), ".png");
            }
            if (width < 0) width = image.Width * 72.0 / image.HorizontalResolution;
            if (height < 0) height = image.Height * 72.0 / image.VerticalResolution;
            shape.Left = left;
            shape.Top = top;
            shape.Width = width;
            shape.Height = height;
            shape.RelativeHorizontalPosition = horzPos;
            shape.RelativeVerticalPosition = vertPos;
            shape.WrapType = wrapType;
            InsertNode(shape);
            return shape;
        }
    }
}
