using System.Collections;
using Aspose.Words;
using Aspose.Words.Layout;

/// <summary>
/// Page-number finder behind PageExtractor. It reads the page each body block starts on from the
/// layout collector and splits sections that run over several pages, so that every section lies
/// on the page where its blocks start.
/// </summary>
internal class LayoutHandle
{
    private readonly LayoutCollector collector;

    /// <summary>
    /// Page of each section made or kept by the split. The pages are read before the document
    /// changes, because the collector does not know the new sections.
    /// </summary>
    private readonly Hashtable sectionPages = new Hashtable();

    public LayoutHandle(LayoutCollector collector)
    {
        this.collector = collector;
    }

    public Document Document
    {
        get
        {
            return (Document)collector.Document;
        }
    }

    /// <summary>
    /// Each time the start page changes between two blocks of a section, the following blocks
    /// move into a new section (a copy of the section with its headers and footers) inserted
    /// after it.
    /// </summary>
    public void SplitNodesAcrossPages()
    {
        ArrayList sections = new ArrayList();
        foreach (Section section in Document.Sections)
        {
            sections.Add(section);
        }
        foreach (Section section in sections)
        {
            ArrayList blocks = new ArrayList();
            foreach (Node block in section.Body.ChildNodes)
            {
                blocks.Add(block);
            }
            Section current = section;
            int currentPage = -1;
            foreach (Node block in blocks)
            {
                int page = collector.GetStartPageIndex(block);
                if (currentPage < 0)
                {
                    currentPage = page;
                    sectionPages[section] = page;
                }
                else if (page != currentPage)
                {
                    Section next = (Section)current.Clone(true);
                    next.Body.RemoveAllChildren();
                    current.ParentNode.InsertAfter(next, current);
                    current = next;
                    currentPage = page;
                    sectionPages[next] = page;
                }
                if (current != section)
                {
                    block.Remove();
                    current.Body.AppendChild(block);
                }
            }
        }
    }

    /// <summary>
    /// Nodes of the given type whose start page lies in the 1-based range start..end, in
    /// document order.
    /// </summary>
    public IEnumerable RetrieveAllNodesOnPages(int start, int end, NodeType nodeType)
    {
        ArrayList nodes = new ArrayList();
        foreach (Node node in Document.GetChildNodes(nodeType, true))
        {
            int page = sectionPages.ContainsKey(node) ? (int)sectionPages[node] : collector.GetStartPageIndex(node);
            if (page >= start && page <= end)
            {
                nodes.Add(node);
            }
        }
        return nodes;
    }
}
