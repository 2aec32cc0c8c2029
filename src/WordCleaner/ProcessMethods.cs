namespace WordCleaner
{
    /// <summary>
    /// The converter routes of ThreadedConversion, named by the output format
    /// (DocumentConverter3.OutputFormat) each one serves.
    /// </summary>
    internal static class ProcessMethods
    {
        /// <summary>HTML through the document-to-HTML converter.</summary>
        public const OutputType DocToXmlLib = OutputType.HTML;
        public const OutputType PrimoPDF = OutputType.PDF;
        public const OutputType CutePDF = OutputType.DOCX;
        public const OutputType PdfCreatorPro = OutputType.RTF;
        public const OutputType PDFCreator10 = OutputType.DOC;
        public const OutputType WkHtmlToPdf = OutputType.ODT;
        public const OutputType DocsToMarkdown = OutputType.TXT;
        /// <summary>Page images with an HTML listing.</summary>
        public const OutputType HtmlDocEmbedded = OutputType.IMAGES;
        /// <summary>Fixed-layout HTML.</summary>
        public const OutputType PdfToX = OutputType.HTML_FIXED;
    }
}
