// Stand-in for Aspose.Words' readers and writers, written from this program's calls only: documents are read
// from HTML (other formats are first turned into HTML by LibreOffice's headless converter) and written as HTML
// or plain text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Saving;
using HtmlAgilityPack;

namespace Aspose.Words
{
    /// <summary>Reads a file into a document's node tree.</summary>
    internal class HtmlIn
    {
        private static readonly HashSet<string> BlockTags = new HashSet<string>
        {
            "p", "h1", "h2", "h3", "h4", "h5", "h6", "pre", "ul", "ol", "dir", "menu", "li", "dl", "dt", "dd", "table", "div",
            "blockquote", "address", "center", "hr", "section", "article", "header", "footer", "nav", "main", "form",
            "fieldset", "aside", "figure", "script", "style", "head", "title", "noscript", "template", "listing", "xmp"
        };

        private static readonly HashSet<string> SkippedMeta = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "generator", "changedby", "AppVersion", "DocSecurity", "HyperlinksChanged", "LinksUpToDate", "ScaleCrop",
            "ShareDoc", "SharedDoc", "Template", "TotalTime", "Application", "viewport", "ProgId", "Originator"
        };

        private readonly Document doc;
        private readonly string baseDir;
        private readonly string embeddedRoot;
        private Section section;

        private HtmlIn(Document doc, string baseDir, string embeddedRoot)
        {
            this.doc = doc;
            this.baseDir = baseDir;
            this.embeddedRoot = embeddedRoot;
        }

        internal static void Load(Document doc, string fileName)
        {
            if (!File.Exists(fileName)) throw new FileNotFoundException("The document file was not found.", fileName);
            string full = Path.GetFullPath(fileName);
            string kind = Sniff(full);
            if (kind == "text")
            {
                Section section = NewSection(doc);
                foreach (string line in File.ReadAllLines(full))
                {
                    Paragraph paragraph = new Paragraph(doc);
                    paragraph.AppendChild(new Run(doc, line));
                    section.Body.AppendChild(paragraph);
                }
                if (!section.Body.HasChildNodes) section.Body.AppendChild(new Paragraph(doc));
                return;
            }
            if (kind == "html")
            {
                new HtmlIn(doc, Path.GetDirectoryName(full), null).Read(full);
                return;
            }
            string dir = Office.NewWorkDir();
            try
            {
                string html = Office.Convert(full, "html:HTML (StarWriter)", dir);
                new HtmlIn(doc, dir, dir).Read(html);
                int pages = StoredPageCount(full);
                if (pages > 0) doc.BuiltInDocumentProperties.Pages = pages;
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>"html", "text" or "office" (anything LibreOffice opens), from the content and then the extension.</summary>
        private static string Sniff(string path)
        {
            byte[] head = new byte[1024];
            int length;
            using (FileStream stream = File.OpenRead(path)) length = stream.Read(head, 0, head.Length);
            string start = Encoding.UTF8.GetString(head, 0, length).TrimStart('\uFEFF', ' ', '\t', '\r', '\n');
            if (start.StartsWith("{\\rtf") || (length > 1 && head[0] == 'P' && head[1] == 'K') || (length > 3 && head[0] == 0xD0 && head[1] == 0xCF && head[2] == 0x11 && head[3] == 0xE0)) return "office";
            if (start.StartsWith("%PDF")) throw new NotSupportedException("PDF files cannot be read into a document.");
            string extension = Path.GetExtension(path).ToLowerInvariant();
            if (start.StartsWith("<"))
            {
                string lower = start.ToLowerInvariant();
                return lower.Contains("<html") || lower.Contains("<!doctype html") || extension.StartsWith(".htm") ? "html" : "office";
            }
            if (Array.IndexOf(head, (byte)0, 0, length) >= 0 && extension != ".txt") return "office";
            return "text";
        }

        /// <summary>The page count a Word 2007, OpenDocument or RTF file keeps in its statistics, or 0.</summary>
        private static int StoredPageCount(string path)
        {
            Match match = Match.Empty;
            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    if (stream.ReadByte() == 'P')
                    {
                        stream.Position = 0;
                        using (System.IO.Compression.ZipArchive zip = new System.IO.Compression.ZipArchive(stream))
                        {
                            System.IO.Compression.ZipArchiveEntry entry = zip.GetEntry("docProps/app.xml") ?? zip.GetEntry("meta.xml");
                            if (entry == null) return 0;
                            using (StreamReader reader = new StreamReader(entry.Open())) match = Regex.Match(reader.ReadToEnd(), @"<Pages>(\d+)</Pages>|meta:page-count=""(\d+)""");
                        }
                    }
                    else
                    {
                        byte[] head = new byte[65536];
                        stream.Position = 0;
                        int length = stream.Read(head, 0, head.Length);
                        match = Regex.Match(Encoding.ASCII.GetString(head, 0, length), @"\\nofpages(\d+)");
                    }
                }
            }
            catch (InvalidDataException)
            {
                return 0;
            }
            return match.Success ? int.Parse(match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value, CultureInfo.InvariantCulture) : 0;
        }

        private static Section NewSection(Document doc)
        {
            Section section = new Section(doc);
            doc.AppendChild(section);
            section.AppendChild(new Body(doc));
            return section;
        }

        private void Read(string htmlFile)
        {
            HtmlDocument html = new HtmlDocument();
            html.Load(htmlFile, true);
            section = NewSection(doc);
            ReadHead(html.DocumentNode);
            HtmlNode body = html.DocumentNode.SelectSingleNode("//body") ?? html.DocumentNode;
            Blocks(body, section.Body, null, -1);
            if (section.Body.FirstParagraph == null) section.Body.AppendChild(new Paragraph(doc));
        }

        private void ReadHead(HtmlNode root)
        {
            HtmlNode title = root.SelectSingleNode("//title");
            if (title != null) doc.BuiltInDocumentProperties.Title = HtmlEntity.DeEntitize(title.InnerText).Trim();
            foreach (HtmlNode meta in root.SelectNodes("//meta[@name]") ?? Enumerable.Empty<HtmlNode>())
            {
                string name = meta.GetAttributeValue("name", "");
                string content = HtmlEntity.DeEntitize(meta.GetAttributeValue("content", ""));
                switch (name.ToLowerInvariant())
                {
                    case "author": doc.BuiltInDocumentProperties.Author = content; break;
                    case "description": doc.BuiltInDocumentProperties.Comments = content; break;
                    case "keywords": doc.BuiltInDocumentProperties.Keywords = content; break;
                    case "subject": doc.BuiltInDocumentProperties.Subject = content; break;
                    case "category": doc.BuiltInDocumentProperties.Category = content; break;
                    case "company": doc.BuiltInDocumentProperties.Company = content; break;
                    case "manager": doc.BuiltInDocumentProperties.Manager = content; break;
                    case "created":
                    case "changed":
                        if (Regex.IsMatch(content, @"^\d{4}-") && DateTime.TryParse(content, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
                        {
                            if (name.ToLowerInvariant() == "created") doc.BuiltInDocumentProperties.CreatedTime = date;
                            else doc.BuiltInDocumentProperties.LastSavedTime = date;
                        }
                        break;
                    default:
                        if (!SkippedMeta.Contains(name)) doc.CustomDocumentProperties.Add(name, content);
                        break;
                }
            }
            foreach (HtmlNode style in root.SelectNodes("//style") ?? Enumerable.Empty<HtmlNode>())
            {
                Match page = Regex.Match(style.InnerText, @"@page\s*\{([^}]*)\}");
                if (!page.Success) continue;
                PageSetup setup = section.PageSetup;
                Match size = Regex.Match(page.Groups[1].Value, @"size\s*:\s*([\d.]+\w*)\s+([\d.]+\w*)");
                if (size.Success)
                {
                    setup.PageWidth = Points(size.Groups[1].Value, setup.PageWidth);
                    setup.PageHeight = Points(size.Groups[2].Value, setup.PageHeight);
                }
                foreach (Match margin in Regex.Matches(page.Groups[1].Value, @"margin(-left|-right|-top|-bottom)?\s*:\s*([\d.]+\w*)"))
                {
                    double value = Points(margin.Groups[2].Value, -1);
                    if (value < 0) continue;
                    string side = margin.Groups[1].Value;
                    if (side == "" || side == "-top") setup.TopMargin = value;
                    if (side == "" || side == "-bottom") setup.BottomMargin = value;
                    if (side == "" || side == "-left") setup.LeftMargin = value;
                    if (side == "" || side == "-right") setup.RightMargin = value;
                }
            }
        }

        /// <summary>A CSS or HTML length in points; a bare number is taken as pixels.</summary>
        internal static double Points(string value, double fallback)
        {
            Match match = Regex.Match(value ?? "", @"^\s*([\d.]+)\s*(in|cm|mm|pt|px)?", RegexOptions.IgnoreCase);
            if (!match.Success || !double.TryParse(match.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double number)) return fallback;
            switch (match.Groups[2].Value.ToLowerInvariant())
            {
                case "in": return number * 72;
                case "cm": return number * 72 / 2.54;
                case "mm": return number * 72 / 25.4;
                case "pt": return number;
                default: return number * 0.75;
            }
        }

        private Paragraph NewParagraph(CompositeNode target, string listKind, int level)
        {
            Paragraph paragraph = new Paragraph(doc);
            if (listKind != null)
            {
                paragraph.ListKind = listKind == "ol" ? "ol" : "ul";
                paragraph.ListLevel = Math.Max(level, 0);
                paragraph.ParagraphFormat.StyleName = "List Paragraph";
            }
            target.AppendChild(paragraph);
            return paragraph;
        }

        private void Blocks(HtmlNode container, CompositeNode target, string listKind, int level)
        {
            Paragraph loose = null;
            foreach (HtmlNode child in container.ChildNodes)
            {
                if (child.NodeType == HtmlNodeType.Comment) continue;
                string name = child.Name.ToLowerInvariant();
                if (child.NodeType == HtmlNodeType.Element && BlockTags.Contains(name))
                {
                    Tidy(loose);
                    loose = null;
                    Block(child, name, target, listKind, level);
                    continue;
                }
                if (child.NodeType == HtmlNodeType.Text && loose == null && HtmlEntity.DeEntitize(child.InnerText).Trim().Length == 0) continue;
                if (loose == null) loose = NewParagraph(target, listKind, level);
                Inline(child, loose, new RunFormat());
            }
            Tidy(loose);
        }

        private void Block(HtmlNode node, string name, CompositeNode target, string listKind, int level)
        {
            switch (name)
            {
                case "p":
                case "h1":
                case "h2":
                case "h3":
                case "h4":
                case "h5":
                case "h6":
                case "address":
                case "dt":
                case "dd":
                    Paragraph paragraph = NewParagraph(target, listKind, level);
                    if (BreakBefore(node)) paragraph.AppendChild(new Run(doc, "\f"));
                    if (name[0] == 'h') paragraph.ParagraphFormat.StyleName = "Heading " + name.Substring(1);
                    string align = node.GetAttributeValue("align", "");
                    Match styleAlign = Regex.Match(node.GetAttributeValue("style", ""), @"text-align\s*:\s*(\w+)");
                    if (styleAlign.Success) align = styleAlign.Groups[1].Value;
                    if (align == "center" || align == "right" || align == "justify") paragraph.ParagraphFormat.Alignment = align;
                    Inline(node, paragraph, new RunFormat());
                    Tidy(paragraph);
                    break;
                case "pre":
                case "listing":
                case "xmp":
                    foreach (string line in HtmlEntity.DeEntitize(node.InnerText).Replace("\r\n", "\n").TrimEnd('\n').Split('\n'))
                    {
                        Paragraph pre = NewParagraph(target, listKind, level);
                        pre.ParagraphFormat.StyleName = "Plain Text";
                        if (line.Length > 0) pre.AppendChild(new Run(doc, line));
                    }
                    break;
                case "ul":
                case "ol":
                case "dir":
                case "menu":
                    Blocks(node, target, name == "ol" ? "ol" : "ul", level + 1);
                    break;
                case "li":
                    Blocks(node, target, listKind ?? "ul", Math.Max(level, 0));
                    break;
                case "table":
                    if (BreakBefore(node)) NewParagraph(target, null, -1).AppendChild(new Run(doc, "\f"));
                    ReadTable(node, target);
                    break;
                case "div":
                    string title = node.GetAttributeValue("title", "").ToLowerInvariant();
                    if ((title == "header" || title == "footer") && target is Body)
                    {
                        HeaderFooterType type = title == "header" ? HeaderFooterType.HeaderPrimary : HeaderFooterType.FooterPrimary;
                        HeaderFooter headerFooter = section.HeadersFooters[type];
                        if (headerFooter == null)
                        {
                            headerFooter = new HeaderFooter(doc, type);
                            section.HeadersFooters.Add(headerFooter);
                        }
                        Blocks(node, headerFooter, null, -1);
                    }
                    else
                    {
                        Blocks(node, target, listKind, level);
                    }
                    break;
                case "hr":
                case "script":
                case "style":
                case "head":
                case "title":
                case "noscript":
                case "template":
                    break;
                default:
                    Blocks(node, target, listKind, level);
                    break;
            }
        }

        private static bool BreakBefore(HtmlNode node)
        {
            return Regex.IsMatch(node.GetAttributeValue("style", ""), @"page-break-before\s*:\s*always", RegexOptions.IgnoreCase);
        }

        private void ReadTable(HtmlNode node, CompositeNode target)
        {
            Table table = new Table(doc);
            foreach (HtmlNode tr in node.Descendants("tr").Where(r => r.Ancestors("table").FirstOrDefault() == node))
            {
                Row row = new Row(doc);
                foreach (HtmlNode td in tr.ChildNodes.Where(c => c.Name == "td" || c.Name == "th"))
                {
                    Cell cell = new Cell(doc);
                    row.AppendChild(cell);
                    Blocks(td, cell, null, -1);
                    if (!cell.HasChildNodes) cell.AppendChild(new Paragraph(doc));
                }
                if (row.HasChildNodes) table.AppendChild(row);
            }
            if (table.HasChildNodes) target.AppendChild(table);
        }

        private class RunFormat
        {
            internal bool Bold, Italic, Underline;
            internal string Color;

            internal RunFormat With(Action<RunFormat> change)
            {
                RunFormat copy = (RunFormat)MemberwiseClone();
                change(copy);
                return copy;
            }
        }

        private void Inline(HtmlNode node, Paragraph paragraph, RunFormat format)
        {
            if (node.NodeType == HtmlNodeType.Text)
            {
                string text = Regex.Replace(HtmlEntity.DeEntitize(node.InnerText), @"[ \t\r\n\f]+", " ");
                if (paragraph.LastChild is Run last && last.Text.EndsWith("\v")) text = text.TrimStart(' ');
                if (paragraph.LastChild is Run first && first.Text == "\f") text = text.TrimStart(' ');
                if (text.Length > 0)
                {
                    paragraph.AppendChild(new Run(doc, text) { Bold = format.Bold, Italic = format.Italic, Underline = format.Underline, Color = format.Color });
                }
                return;
            }
            if (node.NodeType != HtmlNodeType.Element && node.NodeType != HtmlNodeType.Document) return;
            switch (node.Name.ToLowerInvariant())
            {
                case "b":
                case "strong":
                    format = format.With(f => f.Bold = true);
                    break;
                case "i":
                case "em":
                case "cite":
                case "var":
                case "dfn":
                    format = format.With(f => f.Italic = true);
                    break;
                case "u":
                case "ins":
                    format = format.With(f => f.Underline = true);
                    break;
                case "font":
                    string color = node.GetAttributeValue("color", "");
                    if (color.Length > 0) format = format.With(f => f.Color = color);
                    break;
                case "del":
                case "script":
                case "style":
                    return;
                case "br":
                    paragraph.AppendChild(new Run(doc, "\v"));
                    return;
                case "img":
                    paragraph.AppendChild(ReadImage(node));
                    return;
                case "a":
                    string href = node.GetAttributeValue("href", "");
                    if (href.Length > 0)
                    {
                        ReadHyperlink(node, paragraph, format, HtmlEntity.DeEntitize(href));
                        return;
                    }
                    break;
                case "span":
                case "div":
                    string id = node.GetAttributeValue("id", "");
                    if (id.StartsWith("Frame") || id.StartsWith("Text Frame") || id.StartsWith("Textbox"))
                    {
                        paragraph.AppendChild(ReadTextBox(node));
                        return;
                    }
                    break;
            }
            foreach (HtmlNode child in node.ChildNodes) Inline(child, paragraph, format);
        }

        private void ReadHyperlink(HtmlNode node, Paragraph paragraph, RunFormat format, string href)
        {
            string code = href.StartsWith("#") ? " HYPERLINK \\l \"" + href.Substring(1) + "\" " : " HYPERLINK \"" + href + "\" ";
            paragraph.AppendChild(new FieldStart(doc, FieldType.FieldHyperlink));
            paragraph.AppendChild(new Run(doc, code));
            paragraph.AppendChild(new FieldSeparator(doc, FieldType.FieldHyperlink));
            foreach (HtmlNode child in node.ChildNodes) Inline(child, paragraph, format);
            paragraph.AppendChild(new FieldEnd(doc, FieldType.FieldHyperlink));
        }

        private Shape ReadTextBox(HtmlNode node)
        {
            Shape shape = new Shape(doc, ShapeType.TextBox);
            string style = node.GetAttributeValue("style", "");
            shape.Width = Points(CssValue(style, "width"), 0);
            shape.Height = Points(CssValue(style, "height"), 0);
            string border = CssValue(style, "border");
            if (border != null && !border.StartsWith("none"))
            {
                shape.Stroked = true;
                shape.Stroke.Weight = Points(border, 0.75);
                Match color = Regex.Match(border, "#[0-9a-fA-F]{6}");
                if (color.Success) shape.StrokeColor = ColorTranslator.FromHtml(color.Value);
                if (border.Contains("dotted")) shape.Stroke.DashStyle = DashStyle.Dot;
                else if (border.Contains("dashed")) shape.Stroke.DashStyle = DashStyle.Dash;
            }
            string background = CssValue(style, "background");
            Match fill = Regex.Match(background ?? "", "#[0-9a-fA-F]{6}");
            if (fill.Success) shape.FillColor = ColorTranslator.FromHtml(fill.Value);
            Blocks(node, shape, null, -1);
            return shape;
        }

        private static string CssValue(string style, string property)
        {
            Match match = Regex.Match(style, @"(?:^|;)\s*" + property + @"\s*:\s*([^;]+)", RegexOptions.IgnoreCase);
            return match.Success ? match.Groups[1].Value.Trim() : null;
        }

        private Shape ReadImage(HtmlNode node)
        {
            Shape shape = new Shape(doc, ShapeType.Image);
            shape.AlternativeText = HtmlEntity.DeEntitize(node.GetAttributeValue("alt", ""));
            string style = node.GetAttributeValue("style", "");
            shape.Width = Points(CssValue(style, "width") ?? node.GetAttributeValue("width", ""), 0);
            shape.Height = Points(CssValue(style, "height") ?? node.GetAttributeValue("height", ""), 0);
            string src = HtmlEntity.DeEntitize(node.GetAttributeValue("src", ""));
            Match data = Regex.Match(src, @"^data:image/([\w+.-]+);base64,(.*)$", RegexOptions.Singleline);
            if (data.Success)
            {
                shape.ImageData.SetImage(Convert.FromBase64String(data.Groups[2].Value), "." + data.Groups[1].Value.Replace("jpeg", "jpg").Replace("svg+xml", "svg"));
            }
            else if (Regex.IsMatch(src, "^(https?|ftp):", RegexOptions.IgnoreCase))
            {
                shape.ImageData.SourceFullName = src;
            }
            else if (src.Length > 0)
            {
                string path = src.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(src).LocalPath : Uri.UnescapeDataString(src.Split('?', '#')[0]);
                string full = Path.GetFullPath(Path.Combine(baseDir, path));
                if (File.Exists(full)) shape.ImageData.SetImage(File.ReadAllBytes(full), Path.GetExtension(full).ToLowerInvariant());
                // An image outside the converter's output folder was linked, not held, by the source document.
                if (embeddedRoot != null && !full.StartsWith(embeddedRoot + Path.DirectorySeparatorChar)) shape.ImageData.SourceFullName = full;
                if (!File.Exists(full)) shape.ImageData.SourceFullName = full;
            }
            if ((shape.Width <= 0 || shape.Height <= 0) && shape.ImageData.HasImage)
            {
                try
                {
                    using (MemoryStream stream = new MemoryStream(shape.ImageData.bytes))
                    using (Image image = Image.FromStream(stream))
                    {
                        if (shape.Width <= 0) shape.Width = image.Width * 0.75;
                        if (shape.Height <= 0) shape.Height = image.Height * 0.75;
                    }
                }
                catch (ArgumentException)
                {
                }
            }
            return shape;
        }

        /// <summary>Drops the white space at the start and end of a paragraph and runs left empty.</summary>
        private static void Tidy(Paragraph paragraph)
        {
            if (paragraph == null) return;
            List<Run> runs = paragraph.ChildNodes.Items.OfType<Run>().ToList();
            if (runs.Count == 0) return;
            if (runs[0] == paragraph.FirstChild) runs[0].Text = runs[0].Text.TrimStart(' ');
            if (runs[runs.Count - 1] == paragraph.LastChild)
            {
                // As in a browser, a line break that ends a paragraph starts no new line.
                string last = runs[runs.Count - 1].Text.TrimEnd(' ');
                runs[runs.Count - 1].Text = last.EndsWith("\v") ? last.Substring(0, last.Length - 1) : last;
            }
            foreach (Run run in runs)
            {
                if (run.Text.Length == 0) run.Remove();
            }
        }
    }

    /// <summary>Writes the node tree as HTML.</summary>
    internal class HtmlOut
    {
        private const string Css = "body { font-family:'Times New Roman'; font-size:12pt }\n"
            + "p, li, h1, h2, h3, h4, h5, h6 { margin-top:0pt; margin-bottom:6pt }\n"
            + "table { border-collapse:collapse }\n"
            + "td { border:0.75pt solid #000000; padding:2pt 5pt; vertical-align:top }\n";

        private readonly HtmlSaveOptions options;
        private readonly string htmlDir;
        private readonly string stem;
        private readonly StringBuilder sb = new StringBuilder();
        private int imageCount;
        /// <summary>Set by a page break that the next paragraph or table starts with.</summary>
        private bool breakBefore;

        private HtmlOut(HtmlSaveOptions options, string htmlDir, string stem)
        {
            this.options = options;
            this.htmlDir = htmlDir;
            this.stem = stem;
        }

        internal static string Fragment(Node node)
        {
            HtmlOut writer = new HtmlOut(new HtmlSaveOptions(), Path.GetTempPath(), "fragment");
            writer.Any(node);
            return writer.sb.ToString();
        }

        internal static string RelativeLink(string fromDir, string path)
        {
            Uri relative = new Uri(Path.GetFullPath(fromDir) + Path.DirectorySeparatorChar).MakeRelativeUri(new Uri(Path.GetFullPath(path)));
            return relative.IsAbsoluteUri ? relative.AbsoluteUri : relative.ToString();
        }

        internal static void Save(Document doc, string fileName, HtmlSaveOptions options)
        {
            string full = Path.GetFullPath(fileName);
            HtmlOut writer = new HtmlOut(options, Path.GetDirectoryName(full), Path.GetFileNameWithoutExtension(full));
            File.WriteAllText(full, writer.Write(doc), options.Encoding);
        }

        private string Write(Document doc)
        {
            bool xhtml = options.HtmlVersion == HtmlVersion.Xhtml;
            if (xhtml && options.ExportXhtmlTransitional)
            {
                sb.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\n");
            }
            else if (!xhtml)
            {
                sb.Append("<!DOCTYPE html>\n");
            }
            sb.Append(xhtml ? "<html xmlns=\"http://www.w3.org/1999/xhtml\">\n" : "<html>\n");
            sb.Append("<head>\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=").Append(options.Encoding.WebName).Append("\" />\n");
            Properties.BuiltInDocumentProperties props = doc.BuiltInDocumentProperties;
            sb.Append("<title>").Append(Escape(props.Title)).Append("</title>\n");
            Meta("author", props.Author);
            Meta("description", props.Comments);
            Meta("keywords", props.Keywords);
            Meta("subject", props.Subject);
            Meta("category", props.Category);
            Meta("company", props.Company);
            Meta("manager", props.Manager);
            foreach (Properties.DocumentProperty property in doc.CustomDocumentProperties) Meta(property.Name, Convert.ToString(property.Value, CultureInfo.InvariantCulture));
            string css = Css;
            if (options.ForConversion && doc.FirstSection != null)
            {
                PageSetup page = doc.FirstSection.PageSetup;
                css = string.Format(CultureInfo.InvariantCulture, "@page {{ size:{0:0.##}pt {1:0.##}pt; margin-top:{2:0.##}pt; margin-right:{3:0.##}pt; margin-bottom:{4:0.##}pt; margin-left:{5:0.##}pt }}\n",
                    page.PageWidth, page.PageHeight, page.TopMargin, page.RightMargin, page.BottomMargin, page.LeftMargin) + css;
            }
            if (options.CssStyleSheetType == CssStyleSheetType.Embedded)
            {
                sb.Append("<style type=\"text/css\">\n").Append(css).Append("</style>\n");
            }
            else if (options.CssStyleSheetType == CssStyleSheetType.External)
            {
                string cssFile = string.IsNullOrEmpty(options.CssStyleSheetFileName) ? stem + ".css" : options.CssStyleSheetFileName;
                string cssPath = Path.IsPathRooted(cssFile) ? cssFile : Path.Combine(htmlDir, cssFile);
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(cssPath)));
                File.WriteAllText(cssPath, "@charset \"" + options.Encoding.WebName + "\";\n/*\n * Styles of " + stem + "\n */\n" + css, options.Encoding);
                sb.Append("<link href=\"").Append(Escape(RelativeLink(htmlDir, cssPath))).Append("\" type=\"text/css\" rel=\"stylesheet\" />\n");
            }
            sb.Append("</head>\n<body").Append(Style("body", "font-family:'Times New Roman'; font-size:12pt")).Append(">\n");
            List<Section> sections = doc.Sections.Cast<Section>().ToList();
            for (int i = 0; i < sections.Count; i++)
            {
                ExportHeadersFootersMode mode = options.ExportHeadersFootersMode;
                bool header = mode == ExportHeadersFootersMode.PerSection || mode == ExportHeadersFootersMode.FirstPageHeaderFooterPerSection || (mode == ExportHeadersFootersMode.FirstSectionHeaderLastSectionFooter && i == 0);
                bool footer = mode == ExportHeadersFootersMode.PerSection || mode == ExportHeadersFootersMode.FirstPageHeaderFooterPerSection || (mode == ExportHeadersFootersMode.FirstSectionHeaderLastSectionFooter && i == sections.Count - 1);
                breakBefore |= i > 0 && options.ForConversion;
                if (header) HeaderFooter(sections[i], true);
                if (sections[i].Body != null) Blocks(sections[i].Body);
                if (footer) HeaderFooter(sections[i], false);
            }
            sb.Append("</body>\n</html>\n");
            return sb.ToString();
        }

        private void HeaderFooter(Section section, bool header)
        {
            HeaderFooter part = section.HeadersFooters[header ? HeaderFooterType.HeaderPrimary : HeaderFooterType.FooterPrimary];
            if (part == null || !part.HasChildNodes) return;
            sb.Append("<div title=\"").Append(header ? "header" : "footer").Append("\">\n");
            Blocks(part);
            sb.Append("</div>\n");
        }

        private void Meta(string name, string content)
        {
            if (!string.IsNullOrEmpty(content)) sb.Append("<meta name=\"").Append(Escape(name)).Append("\" content=\"").Append(Escape(content)).Append("\" />\n");
        }

        private string Style(string element, string style)
        {
            return options.CssStyleSheetType == CssStyleSheetType.Inline && style.Length > 0 ? " style=\"" + style + "\"" : "";
        }

        private static string Escape(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        private void Any(Node node)
        {
            if (node is CompositeNode composite && !(node is Paragraph) && !(node is Shape) && !(node is GroupShape)) Blocks(composite);
            else if (node is Paragraph paragraph) Paragraph(paragraph, null);
            else Inlines(new[] { node });
        }

        private void Blocks(CompositeNode container)
        {
            List<string> open = new List<string>();
            int[] counters = new int[10];
            foreach (Node child in container.ChildNodes)
            {
                Paragraph paragraph = child as Paragraph;
                bool listTags = paragraph != null && paragraph.ListKind != null && options.ExportListLabels != ExportListLabels.AsInlineText;
                int depth = listTags ? paragraph.ListLevel + 1 : 0;
                while (open.Count > depth || (listTags && open.Count == depth && open[depth - 1] != paragraph.ListKind))
                {
                    sb.Append("</").Append(open[open.Count - 1]).Append(">\n");
                    open.RemoveAt(open.Count - 1);
                }
                while (open.Count < depth)
                {
                    string kind = open.Count == depth - 1 ? paragraph.ListKind : "ul";
                    sb.Append("<").Append(kind).Append(Style(kind, "margin-top:0pt; margin-bottom:0pt")).Append(">\n");
                    open.Add(kind);
                }
                if (paragraph != null && paragraph.ChildNodes.Items.All(n => n is Run run && run.Text == "\f"))
                {
                    breakBefore = paragraph.HasChildNodes;
                    if (breakBefore) continue;
                }
                if (paragraph != null)
                {
                    string label = null;
                    if (paragraph.ListKind != null && !listTags)
                    {
                        int level = Math.Min(paragraph.ListLevel, counters.Length - 1);
                        counters[level] = NextNumber(counters, level, paragraph.ListKind);
                        label = new string('\u00a0', level * 4) + (paragraph.ListKind == "ol" ? counters[level] + "." : "\u2022") + "\u00a0";
                    }
                    else if (paragraph.ListKind == null)
                    {
                        Array.Clear(counters, 0, counters.Length);
                    }
                    if (listTags) sb.Append("<li>");
                    Paragraph(paragraph, label);
                    if (listTags) sb.Append("</li>\n");
                }
                else if (child is Table table)
                {
                    Table(table);
                }
                else if (child is CompositeNode composite)
                {
                    Blocks(composite);
                }
            }
            for (int i = open.Count - 1; i >= 0; i--) sb.Append("</").Append(open[i]).Append(">\n");
        }

        /// <summary>
        /// The number of a list item at a level: counters hold the count (positive for "ol", negative for "ul"),
        /// restarting when the list kind at the level changes; deeper levels restart.
        /// </summary>
        internal static int NextNumber(int[] counters, int level, string kind)
        {
            for (int i = level + 1; i < counters.Length; i++) counters[i] = 0;
            int sign = kind == "ol" ? 1 : -1;
            return Math.Sign(counters[level]) == sign ? counters[level] + sign : sign;
        }

        private void Paragraph(Paragraph paragraph, string label)
        {
            Match heading = Regex.Match(paragraph.ParagraphFormat.StyleName ?? "", @"^Heading ([1-6])$");
            string tag = heading.Success ? "h" + heading.Groups[1].Value : "p";
            sb.Append("<").Append(tag);
            string style = tag == "p" ? "margin-top:0pt; margin-bottom:6pt" : "";
            if (options.CssStyleSheetType != CssStyleSheetType.Inline) style = "";
            if (paragraph.ParagraphFormat.Alignment != null) style += (style.Length > 0 ? "; " : "") + "text-align:" + paragraph.ParagraphFormat.Alignment;
            List<Node> inlines = paragraph.ChildNodes.Items;
            if (inlines.Count > 0 && inlines[0] is Run lead && lead.Text.StartsWith("\f"))
            {
                breakBefore = true;
                inlines[0] = new Run(paragraph.Document, lead.Text.Substring(1)) { Bold = lead.Bold, Italic = lead.Italic, Underline = lead.Underline, Color = lead.Color };
            }
            style = TakeBreak(style);
            if (style.Length > 0) sb.Append(" style=\"").Append(style).Append("\"");
            sb.Append(">");
            if (label != null) sb.Append(Escape(label));
            int length = sb.Length;
            Inlines(inlines);
            if (sb.Length == length && label == null) sb.Append("&#xa0;");
            sb.Append("</").Append(tag).Append(">\n");
        }

        private string TakeBreak(string style)
        {
            if (!breakBefore) return style;
            breakBefore = false;
            return "page-break-before:always" + (style.Length > 0 ? "; " + style : "");
        }

        private void Table(Table table)
        {
            string style = TakeBreak(options.CssStyleSheetType == CssStyleSheetType.Inline ? "border-collapse:collapse" : "");
            sb.Append("<table cellspacing=\"0\" cellpadding=\"0\" border=\"1\"").Append(style.Length > 0 ? " style=\"" + style + "\"" : "").Append(">\n");
            foreach (Row row in table.GetChildNodes(NodeType.Row, false))
            {
                sb.Append("<tr>\n");
                foreach (Cell cell in row.GetChildNodes(NodeType.Cell, false))
                {
                    sb.Append("<td").Append(Style("td", "border:0.75pt solid #000000; padding:2pt 5pt; vertical-align:top")).Append(">");
                    Blocks(cell);
                    sb.Append("</td>\n");
                }
                sb.Append("</tr>\n");
            }
            sb.Append("</table>\n");
        }

        private class FieldState
        {
            internal bool InCode = true;
            internal bool Anchor;
            internal readonly StringBuilder Code = new StringBuilder();
        }

        private void Inlines(IEnumerable<Node> nodes)
        {
            Stack<FieldState> fields = new Stack<FieldState>();
            foreach (Node node in nodes)
            {
                bool inCode = fields.Any(f => f.InCode);
                switch (node)
                {
                    case FieldStart _:
                        fields.Push(new FieldState { InCode = true });
                        break;
                    case FieldSeparator _:
                        if (fields.Count == 0) break;
                        FieldState field = fields.Peek();
                        field.InCode = false;
                        if (fields.Any(f => f.InCode)) break;
                        string href = HyperlinkTarget(field.Code.ToString());
                        if (href != null)
                        {
                            sb.Append("<a href=\"").Append(Escape(href)).Append("\">");
                            field.Anchor = true;
                        }
                        break;
                    case FieldEnd _:
                        if (fields.Count > 0 && fields.Pop().Anchor) sb.Append("</a>");
                        break;
                    case Run run:
                        if (inCode) fields.First(f => f.InCode).Code.Append(run.Text);
                        else RunText(run);
                        break;
                    case Shape shape:
                        if (!inCode) Shape(shape);
                        break;
                    case GroupShape group:
                        if (!inCode) Inlines(group.ChildNodes.Items);
                        break;
                }
            }
            foreach (FieldState open in fields)
            {
                if (open.Anchor) sb.Append("</a>");
            }
        }

        private static string HyperlinkTarget(string code)
        {
            Match match = Regex.Match(code, @"^\s*HYPERLINK\s+(?:""([^""]*)""|([^\s\\""]+))?(?:\s*\\l\s+""?([^""\s]*)""?)?", RegexOptions.IgnoreCase);
            if (!match.Success) return null;
            string url = match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value;
            return match.Groups[3].Success && match.Groups[3].Value.Length > 0 ? url + "#" + match.Groups[3].Value : url;
        }

        private void RunText(Run run)
        {
            if (run.Text.Length == 0) return;
            string text = Escape(run.Text).Replace("\v", "<br />").Replace("\f", "<br style=\"page-break-before:always\" clear=\"all\" />").Replace("\t", "&#x9;");
            text = Regex.Replace(text, "  ", " &#xa0;");
            if (run.Color != null) text = "<span style=\"color:" + Escape(run.Color) + "\">" + text + "</span>";
            if (run.Underline) text = "<u>" + text + "</u>";
            if (run.Italic) text = "<i>" + text + "</i>";
            if (run.Bold) text = "<b>" + text + "</b>";
            sb.Append(text);
        }

        private static string CssColor(Color color)
        {
            return "#" + color.R.ToString("x2") + color.G.ToString("x2") + color.B.ToString("x2");
        }

        private void Shape(Shape shape)
        {
            if (shape.IsImage)
            {
                string src = ImageSource(shape);
                if (src == null) return;
                double width = shape.Width, height = shape.Height;
                if (options.ForConversion && shape.RelativeHorizontalPosition == RelativeHorizontalPosition.Page && shape.Document is Document owner && shape.GetAncestor(NodeType.Section) is Section section)
                {
                    // A page-sized picture is kept inside the printable area so it stays on its own page.
                    PageSetup page = section.PageSetup;
                    width = Math.Min(width, page.PageWidth - page.LeftMargin - page.RightMargin - 1);
                    height = Math.Min(height, page.PageHeight - page.TopMargin - page.BottomMargin - 24);
                }
                sb.Append("<img src=\"").Append(Escape(src)).Append("\"");
                if (width > 0) sb.Append(" width=\"").Append(Math.Round(width / 0.75).ToString(CultureInfo.InvariantCulture)).Append("\"");
                if (height > 0) sb.Append(" height=\"").Append(Math.Round(height / 0.75).ToString(CultureInfo.InvariantCulture)).Append("\"");
                sb.Append(" alt=\"").Append(Escape(shape.AlternativeText)).Append("\"");
                if (!shape.ImageData.Borders.Color.IsEmpty) sb.Append(" style=\"border:1pt solid ").Append(CssColor(shape.ImageData.Borders.Color)).Append("\"");
                sb.Append(" />");
                return;
            }
            if (!string.IsNullOrEmpty(shape.TextPath.Text))
            {
                // The text is sized to the shape, and no wider than the page's text area.
                double width = shape.Width;
                if (shape.GetAncestor(NodeType.Section) is Section owner) width = Math.Min(width, owner.PageSetup.PageWidth - owner.PageSetup.LeftMargin - owner.PageSetup.RightMargin);
                double size = Math.Max(8, Math.Min(shape.Height * 0.75, width / (0.7 * Math.Max(1, shape.TextPath.Text.Length))));
                Color color = shape.Fill.ForeColor.IsEmpty ? Color.LightGray : shape.Fill.ForeColor;
                sb.Append("<span style=\"font-family:'").Append(Escape(shape.TextPath.FontFamily)).Append("'; font-size:")
                    .Append(size.ToString("0.#", CultureInfo.InvariantCulture)).Append("pt; color:").Append(CssColor(color)).Append("\">")
                    .Append(Escape(shape.TextPath.Text)).Append("</span>");
                return;
            }
            if (shape.HasChildNodes)
            {
                string style = "display:inline-block";
                if (shape.Width > 0) style += "; width:" + shape.Width.ToString("0.##", CultureInfo.InvariantCulture) + "pt";
                if (shape.Stroked) style += "; border:" + shape.Stroke.Weight.ToString("0.##", CultureInfo.InvariantCulture) + "pt solid " + CssColor(shape.StrokeColor);
                if (!shape.FillColor.IsEmpty) style += "; background:" + CssColor(shape.FillColor);
                sb.Append("<span style=\"").Append(style).Append("\" title=\"").Append(Escape(shape.AlternativeText)).Append("\">");
                Blocks(shape);
                sb.Append("</span>");
            }
        }

        /// <summary>Writes the image file and returns its link; a linked image without data keeps its source.</summary>
        private string ImageSource(Shape shape)
        {
            ImageData data = shape.ImageData;
            if (!data.HasImage) return string.IsNullOrEmpty(data.SourceFullName) ? null : data.SourceFullName;
            imageCount++;
            string path;
            if (options.ForConversion)
            {
                path = Path.Combine(htmlDir, "image" + imageCount.ToString("000") + data.extension);
            }
            else
            {
                string dir = string.IsNullOrEmpty(options.ImagesFolder) ? htmlDir : Path.GetFullPath(options.ImagesFolder);
                ImageSavingArgs args = new ImageSavingArgs(stem + "." + imageCount.ToString("000") + data.extension, shape);
                options.ImageSavingCallback?.ImageSaving(args);
                path = Path.Combine(dir, args.ImageFileName);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data.bytes);
            return RelativeLink(htmlDir, path);
        }
    }

    /// <summary>Writes the node tree as plain text.</summary>
    internal static class TextWriterOut
    {
        internal static string NodeText(Node node, TxtSaveOptions options)
        {
            StringBuilder sb = new StringBuilder();
            Write(node, options, sb, new int[10]);
            return sb.ToString();
        }

        private static void Write(Node node, TxtSaveOptions options, StringBuilder sb, int[] counters)
        {
            switch (node)
            {
                case Document doc:
                    List<HeaderFooter> atEnd = new List<HeaderFooter>();
                    foreach (Section section in doc.Sections)
                    {
                        WriteSection(section, options, sb, atEnd);
                    }
                    foreach (HeaderFooter part in atEnd) Write(part, options, sb, new int[10]);
                    break;
                case Section section:
                    WriteSection(section, options, sb, null);
                    break;
                case Paragraph paragraph:
                    if (paragraph.ListKind != null)
                    {
                        int level = Math.Min(paragraph.ListLevel, counters.Length - 1);
                        counters[level] = HtmlOut.NextNumber(counters, level, paragraph.ListKind);
                        if (options.ListIndentation.Character != '\0') sb.Append(options.ListIndentation.Character, options.ListIndentation.Count * level);
                        sb.Append(paragraph.ListKind == "ol" ? counters[level] + ". " : "\u2022 ");
                    }
                    else
                    {
                        Array.Clear(counters, 0, counters.Length);
                    }
                    sb.Append(InlineText(paragraph).Replace("\v", options.ParagraphBreak)).Append(options.ParagraphBreak);
                    break;
                case Table table:
                    foreach (Row row in table.GetChildNodes(NodeType.Row, false))
                    {
                        if (options.PreserveTableLayout)
                        {
                            List<string> cells = new List<string>();
                            foreach (Cell cell in row.GetChildNodes(NodeType.Cell, false))
                            {
                                cells.Add(Regex.Replace(NodeText(cell, options), @"\s*[\r\n]+\s*", " ").Trim());
                            }
                            sb.Append(string.Join("\t", cells)).Append(options.ParagraphBreak);
                        }
                        else
                        {
                            foreach (Cell cell in row.GetChildNodes(NodeType.Cell, false)) Write(cell, options, sb, new int[10]);
                        }
                    }
                    break;
                case CompositeNode composite when !(node is Shape) && !(node is GroupShape):
                    int[] inner = new int[10];
                    foreach (Node child in composite.ChildNodes) Write(child, options, sb, inner);
                    break;
                default:
                    sb.Append(InlineText(node));
                    break;
            }
        }

        private static void WriteSection(Section section, TxtSaveOptions options, StringBuilder sb, List<HeaderFooter> atEnd)
        {
            HeaderFooter header = section.HeadersFooters[HeaderFooterType.HeaderPrimary];
            HeaderFooter footer = section.HeadersFooters[HeaderFooterType.FooterPrimary];
            if (options.ExportHeadersFootersMode == TxtExportHeadersFootersMode.PrimaryOnly && header != null) Write(header, options, sb, new int[10]);
            if (section.Body != null) Write(section.Body, options, sb, new int[10]);
            if (options.ExportHeadersFootersMode == TxtExportHeadersFootersMode.PrimaryOnly && footer != null) Write(footer, options, sb, new int[10]);
            if (options.ExportHeadersFootersMode == TxtExportHeadersFootersMode.AllAtEnd && atEnd != null)
            {
                atEnd.AddRange(section.HeadersFooters.Cast<HeaderFooter>());
            }
        }

        /// <summary>The text of inline nodes with field codes left out and field results kept.</summary>
        private static string InlineText(Node node)
        {
            StringBuilder sb = new StringBuilder();
            List<bool> inCode = new List<bool>();
            IEnumerable<Node> nodes = node is CompositeNode composite && !(node is Shape) ? composite.ChildNodes.Items : new List<Node> { node };
            foreach (Node child in nodes)
            {
                switch (child)
                {
                    case FieldStart _: inCode.Add(true); break;
                    case FieldSeparator _: if (inCode.Count > 0) inCode[inCode.Count - 1] = false; break;
                    case FieldEnd _: if (inCode.Count > 0) inCode.RemoveAt(inCode.Count - 1); break;
                    case Run run: if (!inCode.Contains(true)) sb.Append(run.Text.Replace("\f", "")); break;
                    case Shape shape:
                        if (inCode.Contains(true)) break;
                        StringBuilder inner = new StringBuilder();
                        foreach (Node part in shape.ChildNodes) Write(part, new TxtSaveOptions(), inner, new int[10]);
                        sb.Append(inner.ToString().TrimEnd('\r', '\n'));
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
