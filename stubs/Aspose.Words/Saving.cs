// Stand-in for Aspose.Words.Saving (save options and saving callbacks), written from this program's calls only.
// The options are plain properties; Document.Save reads those that the HTML/text writers and the hand-over
// to LibreOffice's headless converter can honour.
using System;
using System.IO;
using System.Text;

namespace Aspose.Words.Saving
{
    public enum HtmlVersion { Xhtml = 0, Html5 = 1 }

    public enum ExportListLabels { Auto = 0, AsInlineText = 1, ByHtmlTags = 2 }

    public enum HtmlOfficeMathOutputMode { Image = 0, MathML = 1, Text = 2 }

    public enum CssStyleSheetType { Inline = 0, Embedded = 1, External = 2 }

    public enum ExportHeadersFootersMode { None = 0, PerSection = 1, FirstSectionHeaderLastSectionFooter = 2, FirstPageHeaderFooterPerSection = 3 }

    public enum TxtExportHeadersFootersMode { None = 0, PrimaryOnly = 1, AllAtEnd = 2 }

    public enum HtmlFixedPageHorizontalAlignment { Left = 0, Center = 1, Right = 2 }

    public enum PdfCompliance { Pdf17 = 0, Pdf20 = 1, PdfA1a = 2, PdfA1b = 3 }

    public enum PdfFontEmbeddingMode { EmbedAll = 0, EmbedNonstandard = 1, EmbedNone = 2 }

    public enum PdfImageCompression { Auto = 0, Jpeg = 1 }

    public abstract class SaveOptions
    {
        public virtual SaveFormat SaveFormat { get; set; }
        public bool PrettyFormat { get; set; }
        public bool UseHighQualityRendering { get; set; }
        public bool UseAntiAliasing { get; set; }

        public static SaveOptions CreateSaveOptions(SaveFormat saveFormat)
        {
            switch (saveFormat)
            {
                case SaveFormat.Html: return new HtmlSaveOptions(saveFormat);
                case SaveFormat.Text: return new TxtSaveOptions();
                case SaveFormat.Pdf: return new PdfSaveOptions();
                case SaveFormat.HtmlFixed: return new HtmlFixedSaveOptions();
                case SaveFormat.Rtf: return new RtfSaveOptions();
                case SaveFormat.Odt:
                case SaveFormat.Ott: return new OdtSaveOptions { SaveFormat = saveFormat };
                case SaveFormat.Doc:
                case SaveFormat.Dot: return new DocSaveOptions { SaveFormat = saveFormat };
                case SaveFormat.Png:
                case SaveFormat.Bmp:
                case SaveFormat.Jpeg: return new ImageSaveOptions(saveFormat);
                case SaveFormat.Unknown: throw new ArgumentException("Unknown save format.");
                default: return new OoxmlSaveOptions { SaveFormat = saveFormat };
            }
        }

        internal static SaveFormat FormatFromExtension(string fileName)
        {
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".doc": return SaveFormat.Doc;
                case ".dot": return SaveFormat.Dot;
                case ".docx": return SaveFormat.Docx;
                case ".docm": return SaveFormat.Docm;
                case ".dotx": return SaveFormat.Dotx;
                case ".dotm": return SaveFormat.Dotm;
                case ".rtf": return SaveFormat.Rtf;
                case ".pdf": return SaveFormat.Pdf;
                case ".htm":
                case ".html":
                case ".xhtml": return SaveFormat.Html;
                case ".odt": return SaveFormat.Odt;
                case ".ott": return SaveFormat.Ott;
                case ".txt": return SaveFormat.Text;
                case ".png": return SaveFormat.Png;
                case ".bmp": return SaveFormat.Bmp;
                case ".jpg":
                case ".jpeg": return SaveFormat.Jpeg;
                default: return SaveFormat.Docx;
            }
        }
    }

    public class HtmlSaveOptions : SaveOptions
    {
        public HtmlSaveOptions() : this(SaveFormat.Html)
        {
        }

        public HtmlSaveOptions(SaveFormat saveFormat)
        {
            SaveFormat = saveFormat;
        }

        public Encoding Encoding { get; set; } = new UTF8Encoding(false);
        public HtmlVersion HtmlVersion { get; set; } = HtmlVersion.Xhtml;
        public bool ExportXhtmlTransitional { get; set; }
        public ExportListLabels ExportListLabels { get; set; }
        public HtmlOfficeMathOutputMode OfficeMathOutputMode { get; set; }
        public CssStyleSheetType CssStyleSheetType { get; set; } = CssStyleSheetType.Inline;
        public string CssStyleSheetFileName { get; set; } = "";
        public ExportHeadersFootersMode ExportHeadersFootersMode { get; set; } = ExportHeadersFootersMode.PerSection;
        public string ImagesFolder { get; set; } = "";
        public IImageSavingCallback ImageSavingCallback { get; set; }
        public bool ExportTextInputFormFieldAsText { get; set; }
        public bool ExportDropDownFormFieldAsText { get; set; }
        public bool ExportRoundtripInformation { get; set; }
        public bool ExportRelativeFontSize { get; set; }
        public bool ExportTocPageNumbers { get; set; }
        public int ImageResolution { get; set; } = 96;
        public bool ScaleImageToShapeSize { get; set; } = true;
        /// <summary>Set for the HTML written only to be handed on to LibreOffice: images go beside it, unnamed by callbacks.</summary>
        internal bool ForConversion { get; set; }
    }

    public class TxtListIndentation
    {
        public int Count { get; set; }
        public char Character { get; set; } = '\0';
    }

    public class TxtSaveOptions : SaveOptions
    {
        public TxtSaveOptions()
        {
            SaveFormat = SaveFormat.Text;
        }

        public Encoding Encoding { get; set; } = Encoding.UTF8;
        public bool PreserveTableLayout { get; set; }
        public TxtListIndentation ListIndentation { get; } = new TxtListIndentation();
        public TxtExportHeadersFootersMode ExportHeadersFootersMode { get; set; } = TxtExportHeadersFootersMode.PrimaryOnly;
        public string ParagraphBreak { get; set; } = "\r\n";
    }

    public class PageSet
    {
        internal readonly int[] Pages;

        /// <summary>Zero-based page indices.</summary>
        public PageSet(params int[] pages)
        {
            Pages = pages;
        }
    }

    public class ImageSaveOptions : SaveOptions
    {
        public ImageSaveOptions(SaveFormat saveFormat)
        {
            SaveFormat = saveFormat;
        }

        public int JpegQuality { get; set; } = 95;
        public float Resolution { get; set; } = 96;
        public PageSet PageSet { get; set; } = new PageSet(0);
    }

    public class HtmlFixedSaveOptions : SaveOptions
    {
        public HtmlFixedSaveOptions()
        {
            SaveFormat = SaveFormat.HtmlFixed;
        }

        public Encoding Encoding { get; set; } = new UTF8Encoding(false);
        public string CssClassNamesPrefix { get; set; } = "";
        public bool ExportEmbeddedImages { get; set; }
        public bool ExportEmbeddedCss { get; set; }
        public bool ExportEmbeddedFonts { get; set; }
        public bool ExportEmbeddedSvg { get; set; }
        public bool ExportFormFields { get; set; }
        public bool ShowPageBorder { get; set; } = true;
        public HtmlFixedPageHorizontalAlignment PageHorizontalAlignment { get; set; } = HtmlFixedPageHorizontalAlignment.Center;
        public int JpegQuality { get; set; } = 95;
        public double PageMargins { get; set; } = 10;
        public string ResourcesFolder { get; set; } = "";
        public IResourceSavingCallback ResourceSavingCallback { get; set; }
    }

    public class PdfSaveOptions : SaveOptions
    {
        public PdfSaveOptions()
        {
            SaveFormat = SaveFormat.Pdf;
        }

        public PdfCompliance Compliance { get; set; }
        public PdfFontEmbeddingMode FontEmbeddingMode { get; set; }
        public bool EmbedFullFonts { get; set; }
        public bool ExportDocumentStructure { get; set; }
        public bool PreserveFormFields { get; set; }
        public PdfImageCompression ImageCompression { get; set; }
        public int JpegQuality { get; set; } = 90;
    }

    public class DocSaveOptions : SaveOptions
    {
        public DocSaveOptions()
        {
            SaveFormat = SaveFormat.Doc;
        }
    }

    public class OoxmlSaveOptions : SaveOptions
    {
        public OoxmlSaveOptions()
        {
            SaveFormat = SaveFormat.Docx;
        }
    }

    public class RtfSaveOptions : SaveOptions
    {
        public RtfSaveOptions()
        {
            SaveFormat = SaveFormat.Rtf;
        }
    }

    public class OdtSaveOptions : SaveOptions
    {
        public OdtSaveOptions()
        {
            SaveFormat = SaveFormat.Odt;
        }
    }

    public interface IImageSavingCallback
    {
        void ImageSaving(ImageSavingArgs args);
    }

    public class ImageSavingArgs
    {
        internal ImageSavingArgs(string imageFileName, Drawing.Shape shape)
        {
            ImageFileName = imageFileName;
            CurrentShape = shape;
        }

        public string ImageFileName { get; set; }

        public Drawing.Shape CurrentShape { get; }
    }

    public interface IResourceSavingCallback
    {
        void ResourceSaving(ResourceSavingArgs args);
    }

    public class ResourceSavingArgs
    {
        internal ResourceSavingArgs(string resourceFileName)
        {
            ResourceFileName = resourceFileName;
        }

        public string ResourceFileName { get; set; }
    }
}
