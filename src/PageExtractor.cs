using Aspose.Words;
using Aspose.Words.Layout;

/// <summary>
/// This is a wrapper class for Aspose Document for easy page extraction
/// </summary>
internal class PageExtractor
{
    private LayoutHandle layoutHandle;

    public PageExtractor(LayoutCollector layoutCollector)
    {
        this.layoutHandle = new LayoutHandle(layoutCollector);
        this.layoutHandle.SplitNodesAcrossPages();
    }

    public Document ExtractPage(int pageNo)
    {
        return ExtractPages(pageNo, pageNo);
    }

    /// <summary>
    /// Extracts all pages with the specified range of numbers into a new document.
    /// </summary>
    /// <param name="pageStartIndex">1 based index of the first page to extract.</param>
    /// <param name="pageEndIndex">1 based index of the last page to extract (inclusive).</param>
    public Document ExtractPages(int pageStartIndex, int pageEndIndex)
    {
        bool useDocumentContentFormatting = false;

        // Passing false clones without child nodes, so the new document starts with no sections
        // but keeps the source's styles and settings.
        Document extractedPages = (Document)Doc.Clone(useDocumentContentFormatting);

        // Loop through all pages in the specified range and add them to our new document.
        foreach (Section s in layoutHandle.RetrieveAllNodesOnPages(pageStartIndex, pageEndIndex, NodeType.Section))
        {
            // A node from another document cannot be appended directly, so each section is
            // deep-imported with its content.
            extractedPages.AppendChild(extractedPages.ImportNode(s, true));
        }
        return extractedPages;
    }

    private Document Doc
    {
        get
        {
            return layoutHandle.Document;
        }
    }

}
