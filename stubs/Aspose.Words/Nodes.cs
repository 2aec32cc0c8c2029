// Stand-in for Aspose.Words (document node tree), written from this program's calls only.
// Loading and saving hand on to LibreOffice's headless converter (see Document.cs, Html.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;

namespace Aspose.Words
{
    public enum NodeType
    {
        Any = 0, Document = 1, Section = 2, Body = 3, HeaderFooter = 4, Table = 5, Row = 6, Cell = 7, Paragraph = 8,
        GroupShape = 17, Shape = 18, Comment = 19, Run = 21, FieldStart = 22, FieldSeparator = 23, FieldEnd = 24,
        CommentRangeStart = 33, CommentRangeEnd = 34
    }

    public enum HeaderFooterType { HeaderEven = 0, HeaderPrimary = 1, FooterEven = 2, FooterPrimary = 3, HeaderFirst = 4, FooterFirst = 5 }

    public abstract class Node
    {
        internal CompositeNode parent;
        internal DocumentBase doc;

        protected Node(DocumentBase doc)
        {
            this.doc = doc;
        }

        public abstract NodeType NodeType { get; }

        public CompositeNode ParentNode => parent;

        public virtual DocumentBase Document => doc;

        public Node NextSibling
        {
            get
            {
                if (parent == null) return null;
                int i = parent.children.IndexOf(this);
                return i + 1 < parent.children.Count ? parent.children[i + 1] : null;
            }
        }

        public Node PreviousSibling
        {
            get
            {
                if (parent == null) return null;
                int i = parent.children.IndexOf(this);
                return i > 0 ? parent.children[i - 1] : null;
            }
        }

        public void Remove()
        {
            if (parent == null)
            {
                throw new InvalidOperationException("Cannot remove because there is no parent.");
            }
            parent.children.Remove(this);
            parent.Touch();
            parent = null;
        }

        public Node Clone(bool isCloneChildren)
        {
            Node copy = (Node)MemberwiseClone();
            copy.parent = null;
            copy.CloneParts();
            if (copy is CompositeNode composite)
            {
                composite.children = new List<Node>();
                if (isCloneChildren)
                {
                    foreach (Node child in ((CompositeNode)this).children)
                    {
                        composite.AppendChild(child.Clone(true));
                    }
                }
                if (copy is DocumentBase copyDoc)
                {
                    copyDoc.SetOwner(copyDoc);
                }
            }
            return copy;
        }

        internal virtual void CloneParts()
        {
        }

        internal void SetOwner(DocumentBase owner)
        {
            doc = owner;
            if (this is CompositeNode composite)
            {
                foreach (Node child in composite.children)
                {
                    child.SetOwner(owner);
                }
            }
        }

        public CompositeNode GetAncestor(NodeType ancestorType)
        {
            for (CompositeNode node = parent; node != null; node = node.parent)
            {
                if (node.NodeType == ancestorType) return node;
            }
            return null;
        }

        /// <summary>Text with Aspose's control characters: \r ends a paragraph, \a a cell or row, \f a section.</summary>
        public virtual string GetText()
        {
            return "";
        }

        public string ToString(SaveFormat saveFormat)
        {
            if (saveFormat == SaveFormat.Text) return TextWriterOut.NodeText(this, new Saving.TxtSaveOptions());
            if (saveFormat == SaveFormat.Html) return HtmlOut.Fragment(this);
            throw new NotSupportedException("Node text in format " + saveFormat + " is not supported.");
        }

        internal void Touch()
        {
            if (doc is Document document) document.changeStamp++;
        }
    }

    public abstract class CompositeNode : Node
    {
        internal List<Node> children = new List<Node>();

        protected CompositeNode(DocumentBase doc) : base(doc)
        {
        }

        public NodeCollection ChildNodes => new NodeCollection(this, NodeType.Any, false);

        public Node FirstChild => children.Count > 0 ? children[0] : null;

        public Node LastChild => children.Count > 0 ? children[children.Count - 1] : null;

        public bool HasChildNodes => children.Count > 0;

        public int IndexOf(Node child)
        {
            return children.IndexOf(child);
        }

        public Node AppendChild(Node newChild)
        {
            return InsertAt(children.Count, newChild);
        }

        public Node InsertAfter(Node newChild, Node refChild)
        {
            return refChild == null ? InsertAt(0, newChild) : InsertAt(IndexOfChecked(refChild) + 1, newChild);
        }

        public Node InsertBefore(Node newChild, Node refChild)
        {
            return refChild == null ? AppendChild(newChild) : InsertAt(IndexOfChecked(refChild), newChild);
        }

        private int IndexOfChecked(Node refChild)
        {
            int i = children.IndexOf(refChild);
            if (i < 0) throw new ArgumentException("The reference node is not a child of this node.");
            return i;
        }

        private Node InsertAt(int index, Node newChild)
        {
            if (newChild.parent != null)
            {
                if (newChild.parent == this && children.IndexOf(newChild) < index) index--;
                newChild.Remove();
            }
            children.Insert(index, newChild);
            newChild.parent = this;
            if (newChild.doc != doc) newChild.SetOwner(doc);
            Touch();
            return newChild;
        }

        public void RemoveAllChildren()
        {
            foreach (Node child in children) child.parent = null;
            children.Clear();
            Touch();
        }

        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep)
        {
            return new NodeCollection(this, nodeType, isDeep);
        }

        public override string GetText()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Node child in children) sb.Append(child.GetText());
            return sb.ToString();
        }

        internal void Collect(List<Node> into, NodeType type, bool deep)
        {
            foreach (Node child in children)
            {
                if (type == NodeType.Any || child.NodeType == type) into.Add(child);
                if (deep && child is CompositeNode composite) composite.Collect(into, type, true);
            }
        }
    }

    /// <summary>A live view: every access looks at the tree again; enumeration works on a snapshot.</summary>
    public class NodeCollection : IEnumerable
    {
        private readonly CompositeNode container;
        private readonly NodeType type;
        private readonly bool deep;

        internal NodeCollection(CompositeNode container, NodeType type, bool deep)
        {
            this.container = container;
            this.type = type;
            this.deep = deep;
        }

        internal List<Node> Items
        {
            get
            {
                List<Node> list = new List<Node>();
                container.Collect(list, type, deep);
                return list;
            }
        }

        public int Count => Items.Count;

        public Node this[int index]
        {
            get
            {
                List<Node> items = Items;
                if (index < 0) index += items.Count;
                return index >= 0 && index < items.Count ? items[index] : null;
            }
        }

        public void Clear()
        {
            foreach (Node node in Items)
            {
                if (node.parent != null) node.Remove();
            }
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class SectionCollection : IEnumerable
    {
        private readonly Document document;

        internal SectionCollection(Document document)
        {
            this.document = document;
        }

        public IEnumerator GetEnumerator()
        {
            return document.GetChildNodes(NodeType.Section, false).GetEnumerator();
        }
    }

    public class Section : CompositeNode
    {
        internal PageSetup pageSetup = new PageSetup();

        public Section(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Section;

        public Body Body => (Body)children.Find(n => n is Body);

        public HeaderFooterCollection HeadersFooters => new HeaderFooterCollection(this);

        public PageSetup PageSetup => pageSetup;

        internal override void CloneParts()
        {
            pageSetup = pageSetup.Copy();
        }

        public override string GetText()
        {
            return base.GetText() + "\f";
        }
    }

    public class Body : CompositeNode
    {
        public Body(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Body;

        public Paragraph FirstParagraph => (Paragraph)children.Find(n => n is Paragraph);
    }

    public class HeaderFooter : CompositeNode
    {
        public HeaderFooter(DocumentBase doc, HeaderFooterType headerFooterType) : base(doc)
        {
            HeaderFooterType = headerFooterType;
        }

        public override NodeType NodeType => NodeType.HeaderFooter;

        public HeaderFooterType HeaderFooterType { get; }
    }

    public class HeaderFooterCollection : IEnumerable
    {
        private readonly Section section;

        internal HeaderFooterCollection(Section section)
        {
            this.section = section;
        }

        public HeaderFooter this[HeaderFooterType headerFooterType]
        {
            get
            {
                foreach (HeaderFooter hf in section.GetChildNodes(NodeType.HeaderFooter, false))
                {
                    if (hf.HeaderFooterType == headerFooterType) return hf;
                }
                return null;
            }
        }

        public void Add(Node node)
        {
            // Headers and footers sit before the body, as in a loaded document.
            section.InsertBefore(node, section.Body);
        }

        public IEnumerator GetEnumerator()
        {
            return section.GetChildNodes(NodeType.HeaderFooter, false).GetEnumerator();
        }
    }

    public class Table : CompositeNode
    {
        public Table(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Table;
    }

    public class Row : CompositeNode
    {
        public Row(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Row;

        public override string GetText()
        {
            return base.GetText() + "\a";
        }
    }

    public class Cell : CompositeNode
    {
        public Cell(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Cell;

        public override string GetText()
        {
            string text = base.GetText();
            // The last paragraph mark of a cell is the cell mark.
            return (text.EndsWith("\r") ? text.Substring(0, text.Length - 1) : text) + "\a";
        }
    }

    public class Paragraph : CompositeNode
    {
        internal ParagraphFormat format = new ParagraphFormat();
        /// <summary>"ul" or "ol" for a list item, else null; ListLevel counts from 0.</summary>
        internal string ListKind;
        internal int ListLevel;

        public Paragraph(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Paragraph;

        public RunCollection Runs => new RunCollection(this);

        public ParagraphFormat ParagraphFormat => format;

        internal override void CloneParts()
        {
            format = format.Copy();
        }

        public override string GetText()
        {
            return base.GetText() + "\r";
        }
    }

    public class RunCollection : IEnumerable
    {
        private readonly Paragraph paragraph;

        internal RunCollection(Paragraph paragraph)
        {
            this.paragraph = paragraph;
        }

        public IEnumerator GetEnumerator()
        {
            return paragraph.GetChildNodes(NodeType.Run, false).GetEnumerator();
        }
    }

    public class ParagraphFormat
    {
        /// <summary>"left", "center", "right" or "justify"; null leaves it to the style.</summary>
        internal string Alignment;

        public string StyleName { get; set; } = "Normal";

        public Style Style => new Style(StyleName);

        internal ParagraphFormat Copy()
        {
            return (ParagraphFormat)MemberwiseClone();
        }
    }

    public class Style
    {
        internal Style(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class Run : Node
    {
        private string text;
        internal bool Bold, Italic, Underline;
        internal string Color;

        public Run(DocumentBase doc, string text) : base(doc)
        {
            this.text = text ?? "";
        }

        public override NodeType NodeType => NodeType.Run;

        public string Text
        {
            get => text;
            set
            {
                text = value ?? "";
                Touch();
            }
        }

        public override string GetText()
        {
            return text;
        }

        internal bool SameFormat(Run other)
        {
            return Bold == other.Bold && Italic == other.Italic && Underline == other.Underline && Color == other.Color;
        }
    }
}
