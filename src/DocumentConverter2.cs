/*
 * Converts word-processing documents, or plain text files read line by line, into flow HTML,
 * fixed-layout HTML, per-page HTML, plain text, per-page text or per-page images with
 * Aspose.Words, driven by a DocumentConverter3 settings object. Each public Convert or Export
 * method loads a Document, runs optional in-place edits chosen by Config flags, copies built-in
 * document properties into the PageDocument passed by ref, and then saves. Within one call,
 * flow-HTML saves share a single HtmlSaveOptions object whose ImagesFolder, CSS file name and
 * ImageSavingCallback are reassigned before each save. Text boxes are swapped for placeholder runs
 * before the save and swapped back into the written HTML after it, so those two steps must bracket
 * the save. CollectNodeRange and its helpers copy the content between two marker nodes into block
 * clones that BuildDocumentFromNodes can turn into a new Document.
 */
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Layout;
using Aspose.Words.Pdf2Word;
using Aspose.Words.Properties;
using Aspose.Words.Saving;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// All members are static, so no state is kept between conversions; the nested callback classes
/// hold the only counters, and each lasts as long as the options object it is assigned to.
/// </summary>
internal class DocumentConverter2
{
    public static void ApplyLicense()
    {
        License license = new License();
        MemoryStream stream = new MemoryStream(new byte[0]);
        license.SetLicense(stream);
        stream.Close();
    }

    private static void ReferencePdfPlugin()
    {
        Action<Type> action = pluginType => { };
        Type type = typeof(PdfDocumentReaderPlugin);
        action(type);
    }

    /// <summary>
    /// Flow-HTML conversion of one file to one output. The order matters: cleanups run on the
    /// loaded tree, text boxes are replaced last before the save, properties are read just before
    /// the save, and the saved HTML and CSS are edited only after the save.
    /// </summary>
    public static void ConvertDocumentToHtml(string FileName, string SaveFileName, DocumentConverter3 Config, string imagesFolder, ref PageDocument props)
    {
        HtmlSaveOptions saveOptions = CreateHtmlSaveOptions(Config);
        // A blank or whitespace-only imagesFolder leaves ImagesFolder unset, and the empty-folder
        // cleanup after the save is skipped too.
        if (imagesFolder.Trim().Length > 0)
        {
            saveOptions.ImagesFolder = imagesFolder;
            if (!Directory.Exists(imagesFolder))
            {
                Directory.CreateDirectory(imagesFolder);
            }
        }
        // This callback instance is also used by the temporary text-box saves, so its image
        // counter keeps running across them and the final save, and image names stay distinct.
        saveOptions.ImageSavingCallback = CreateImageSavingCallback(SaveFileName, Config, null);
        Document doc = null;
        // Files that FileHelpers treats as documents are loaded by Aspose; any other file becomes
        // one paragraph per text line.
        if (FileHelpers.IsDocumentFile(FileName))
        {
            doc = new Document(FileName);
            // Marker nodes are cleared before any other step, so neither the later edits nor the
            // saved output see them.
            ClearMarkerNodes(ref doc);
            if (Config.UseSubfolders)
            {
                // Throws on the first image shape that links to an external source, so such a
                // document is never saved.
                ValidateLinkedImages(ref doc);
            }
        }
        else
        {
            // Writeln ends each line with a paragraph break, so an empty input file gives a
            // document with just the builder's initial empty paragraph.
            DocumentBuilder builder = new DocumentBuilder();
            string[] lines = File.ReadAllLines(FileName, Config.InputEncoding);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                builder.Writeln(line);
            }
            doc = builder.Document;
        }
        if (Config.ForceOverwrite)
        {
            // RemoveEmptyShapes deletes every shape and group shape, along with their paragraphs
            // when those are empty and of the matching style.
            RemoveEmptyShapes(ref doc);
        }
        if (!Config.ExportBookmarks)
        {
            // Revisions are accepted only when Config.ExportBookmarks is false; otherwise they
            // reach the HTML as they stand.
            doc.AcceptAllRevisions();
        }
        if (Config.ExportHyperlinks)
        {
            // REF fields become internal hyperlinks before runs are joined, so the join can merge
            // the runs left around them.
            ConvertFieldsToHyperlinks(ref doc);
        }
        // Joining runs first lets the pattern search in ApplyPlaceholderRewrites see text that was
        // split across runs with the same formatting as one string.
        doc.JoinRunsWithSameFormatting();
        if (Config.ShowProgress)
        {
            // Runs matching the three resource patterns are split and their matches turned into
            // hyperlinks.
            ApplyPlaceholderRewrites(ref doc);
        }
        Hashtable map = new Hashtable();
        if (Config.EnableLogging)
        {
            // Must run on the final tree: each text box with text is removed and a unique
            // placeholder run left in its paragraph, and the map records the markup that replaces
            // it after the save.
            map = ReplaceTextBoxesWithPlaceholders(SaveFileName, saveOptions, doc);
        }
        if (Config.SuppressWarnings)
        {
            // Both field kinds are removed completely, code and result, so neither reaches the
            // HTML.
            RemoveFields(doc, (FieldType)ConstantTables.GetInt(242));
            RemoveFields(doc, FieldType.FieldIf);
        }
        // Read after every edit above, so the PageDocument reflects the document as saved.
        props = ReadDocumentProperties(ref doc, FileName, SaveFileName);
        doc.Save(SaveFileName, saveOptions);
        if (Config.EnableLogging)
        {
            // Swaps each placeholder in the written HTML for the saved text-box markup; it needs
            // the same map and encoding that were used before the save.
            RestoreTextBoxMarkup(SaveFileName, saveOptions, map);
        }
        // The images folder is removed only when the save left it with no files and no subfolders.
        if ((imagesFolder.Trim().Length > 0) && (Directory.GetFiles(imagesFolder).Length == 0))
        {
            if (Directory.GetDirectories(imagesFolder).Length == 0)
            {
                Directory.Delete(imagesFolder, false);
            }
        }
        // For external CSS, the first four lines of the written style sheet are dropped; a sheet
        // of four lines or fewer stays as written.
        if ((Config.CssPlacement == WordCleaner.CSSType.CSSInSeparateCustomFile) || (Config.CssPlacement == WordCleaner.CSSType.CSSInSeparateFile))
        {
            DropLeadingLines(saveOptions.CssStyleSheetFileName);
        }
    }

    /// <summary>
    /// Builds the name prefix for saved images. Example with OutputFileName "doc", separator "_",
    /// ImageFolder set and StartIndex 3: with KeepSourceFiles and iIndex 2 the prefix is
    /// "doc_3_2_", otherwise "doc_3_". With OutputFileName null and an HTML name "out.html", it is
    /// "out_".
    /// </summary>
    private static IImageSavingCallback CreateImageSavingCallback(string strHtmlFileName, DocumentConverter3 Config, int? iIndex = null)
    {
        if (Config.OutputFileName != null)
        {
            string extSpec = Config.OutputFileName + Config.FileNameSeparator;
            if (!string.IsNullOrEmpty(Config.ImageFolder))
            {
                if (Config.KeepSourceFiles && iIndex.HasValue)
                {
                    extSpec = string.Concat(extSpec, Config.StartIndex.ToString(), Config.FileNameSeparator, iIndex.ToString(), Config.FileNameSeparator);
                }
                else
                {
                    extSpec = extSpec + Config.StartIndex.ToString() + Config.FileNameSeparator;
                }
            }
            return new ImageNameCallback(extSpec);
        }
        return new ImageNameCallback(Path.GetFileNameWithoutExtension(strHtmlFileName) + Config.FileNameSeparator);
    }

    /// <summary>
    /// Maps the Config choices onto Aspose HtmlSaveOptions. Each enum-based setting falls through
    /// to a final else, so any value not tested explicitly gets that default.
    /// </summary>
    private static HtmlSaveOptions CreateHtmlSaveOptions(DocumentConverter3 Config)
    {
        HtmlSaveOptions options = new HtmlSaveOptions((SaveFormat)ConstantTables.GetInt(87));
        options.ExportTextInputFormFieldAsText = Config.ExportNotes;
        options.ExportDropDownFormFieldAsText = Config.ExportNotes;
        options.PrettyFormat = true;
        // Plain HTML output only turns transitional XHTML off and leaves HtmlVersion at the
        // library default; XHTML sets both version and transitional; every other output type gives
        // HTML5.
        if (Config.OutputFormat == WordCleaner.OutputType.HTML)
        {
            options.ExportXhtmlTransitional = false;
        }
        else if (Config.OutputFormat == WordCleaner.OutputType.XHTML)
        {
            options.HtmlVersion = HtmlVersion.Xhtml;
            options.ExportXhtmlTransitional = true;
        }
        else
        {
            options.HtmlVersion = HtmlVersion.Html5;
            options.ExportXhtmlTransitional = false;
        }
        options.Encoding = Encoding.UTF8;
        // List labels: HTML_TAGS gives real list tags, AS_TEXT gives labels as inline text,
        // anything else lets Aspose choose.
        if (Config.ListStyle == WordCleaner.ApolloListType.HTML_TAGS)
        {
            options.ExportListLabels = ExportListLabels.ByHtmlTags;
        }
        else if (Config.ListStyle == WordCleaner.ApolloListType.AS_TEXT)
        {
            options.ExportListLabels = ExportListLabels.AsInlineText;
        }
        else
        {
            options.ExportListLabels = ExportListLabels.Auto;
        }
        options.ExportRoundtripInformation = false;
        // Office Math is written as images, as text, or as MathML for any other mode.
        if (Config.MathRendering == WordCleaner.ApolloMathMode.IMAGES)
        {
            options.OfficeMathOutputMode = HtmlOfficeMathOutputMode.Image;
        }
        else if (Config.MathRendering == WordCleaner.ApolloMathMode.TEXT)
        {
            options.OfficeMathOutputMode = HtmlOfficeMathOutputMode.Text;
        }
        else
        {
            options.OfficeMathOutputMode = HtmlOfficeMathOutputMode.MathML;
        }
        if (Config.CssPlacement == WordCleaner.CSSType.InlineCSSClassAttribute)
        {
            options.CssStyleSheetType = CssStyleSheetType.Inline;
        }
        // Inline CSS, an external sheet at Config.CssFilePath for either separate-file mode, or a
        // sheet embedded in the page for every other setting.
        if (Config.CssPlacement == WordCleaner.CSSType.InlineCSSClassAttribute)
        {
            options.CssStyleSheetType = CssStyleSheetType.Inline;
        }
        else if ((Config.CssPlacement == WordCleaner.CSSType.CSSInSeparateCustomFile) || (Config.CssPlacement == WordCleaner.CSSType.CSSInSeparateFile))
        {
            options.CssStyleSheetType = CssStyleSheetType.External;
            options.CssStyleSheetFileName = Config.CssFilePath;
        }
        else
        {
            options.CssStyleSheetType = CssStyleSheetType.Embedded;
        }
        // NONE drops headers and footers, PER_SECTION writes them for each section, and every
        // other mode keeps only the first section's header and the last section's footer.
        if (Config.HeaderFooterMode == WordCleaner.HeadersAndFootersMode.NONE)
        {
            options.ExportHeadersFootersMode = ExportHeadersFootersMode.None;
        }
        else if (Config.HeaderFooterMode == WordCleaner.HeadersAndFootersMode.PER_SECTION)
        {
            options.ExportHeadersFootersMode = ExportHeadersFootersMode.PerSection;
        }
        else
        {
            options.ExportHeadersFootersMode = ExportHeadersFootersMode.FirstSectionHeaderLastSectionFooter;
        }
        if (Config.KeepEmptyParagraphs)
        {
            options.ExportRelativeFontSize = true;
        }
        options.ExportTocPageNumbers = Config.ExportHeaders;
        // Image resolution is set from the constant table only when Config.EmbedResources is true;
        // otherwise the library default stays.
        if (Config.EmbedResources)
        {
            options.ImageResolution = ConstantTables.GetInt(327);
        }
        options.ScaleImageToShapeSize = Config.IncludeHiddenText;
        options.ImageSavingCallback = new ImageExtensionNormalizer();
        return options;
    }

    /// <summary>
    /// Second half of the text-box round trip. For each map entry, three patterns are tried in
    /// turn: the placeholder inside its enclosing block pattern, then the wrapped placeholder
    /// alone, then the raw key. The first one found in the HTML is replaced, so the text box markup
    /// takes the place of the widest match.
    /// </summary>
    private static void RestoreTextBoxMarkup(string strHtmlFileName, HtmlSaveOptions ho, Hashtable map)
    {
        string html = File.ReadAllText(strHtmlFileName, ho.Encoding);
        foreach (DictionaryEntry entry in map)
        {
            string keyPattern = ResourceLookup.GetResourceString(85579) + entry.Key.ToString() + ResourceLookup.GetResourceString(85586);
            string blockPattern = ResourceLookup.GetResourceString(85438) + keyPattern + ResourceLookup.GetResourceString(85571);
            // Both patterns come from resource strings with the key in between; the key is
            // inserted without escaping, so any regex characters in it act as pattern syntax.
            if (Regex.IsMatch(html, blockPattern))
            {
                html = Regex.Replace(html, blockPattern, entry.Value.ToString(), (RegexOptions)ConstantTables.GetInt(11));
            }
            else if (Regex.IsMatch(html, keyPattern))
            {
                html = Regex.Replace(html, keyPattern, entry.Value.ToString(), (RegexOptions)ConstantTables.GetInt(11));
            }
            else
            {
                // Used when neither wrapped form is present; if the raw key is also absent,
                // Regex.Replace leaves the HTML unchanged.
                html = Regex.Replace(html, entry.Key.ToString(), entry.Value.ToString(), (RegexOptions)ConstantTables.GetInt(11));
            }
        }
        // The file is rewritten once, after all entries, in the encoding it was read with.
        File.WriteAllText(strHtmlFileName, html, ho.Encoding);
    }

    /// <summary>
    /// First half of the text-box round trip. Each Textbox shape with non-blank text is copied into
    /// its own Document, saved to a temporary HTML file with the same options, and the body part
    /// picked out by a resource regex. That part is wrapped in markup styled from the shape's
    /// margins, bounds, stroke and fill. The shape is then removed and replaced by its alt text as
    /// a plain run. Returns alt text to replacement markup for RestoreTextBoxMarkup.
    /// </summary>
    private static Hashtable ReplaceTextBoxesWithPlaceholders(string strHtmlFileName, HtmlSaveOptions ho, Document doc)
    {
        Hashtable hashtable = new Hashtable();
        NodeCollection childNodes = doc.GetChildNodes(NodeType.Shape, true);
        int shapeIndex = 1;
        Paragraph targetPara = null;
        // Holds the alt texts of text boxes from the current paragraph keyed by their Top, so they
        // are written back top to bottom. Two text boxes in one paragraph with equal Top make
        // SortedList.Add throw.
        SortedList list = new SortedList(Comparer.Default);
        Random random = new Random();
        foreach (Shape current in childNodes)
        {
            // Shapes of other story types, and text boxes that hold only whitespace, are left in
            // place and do not advance shapeIndex.
            if ((current.StoryType != StoryType.Textbox) || (current.GetText().Trim().Length <= 0))
            {
                continue;
            }
            // The alt text joins a running shape number and a random number, so keys in the
            // returned map do not repeat within one call; Random.Next excludes its upper bound.
            string altText = string.Concat(ResourceLookup.GetResourceString(85594), shapeIndex.ToString(), ResourceLookup.GetResourceString(85623), random.Next(ConstantTables.GetInt(507), ConstantTables.GetInt(508)).ToString());
            current.AlternativeText = altText;
            // On reaching a text box in a new paragraph, the placeholders collected for the
            // previous paragraph are appended to that paragraph, and the list restarts.
            if (targetPara != current.ParentParagraph)
            {
                if ((targetPara != null) && (list.Count > 0))
                {
                    foreach (DictionaryEntry entry in list)
                    {
                        targetPara.AppendChild(new Run(doc, entry.Value.ToString()));
                    }
                }
                list = new SortedList(Comparer.Default);
                targetPara = current.ParentParagraph;
            }
            // The copy starts with an empty body, so the temporary HTML holds only the text box
            // contents, imported with their source formatting.
            Document other = new Document();
            other.FirstSection.Body.RemoveAllChildren();
            NodeImporter importer = new NodeImporter(doc, other, ImportFormatMode.KeepSourceFormatting);
            foreach (Node node in current.ChildNodes)
            {
                Node imported = importer.ImportNode(node, true);
                other.FirstSection.Body.AppendChild(imported);
            }
            string randomSuffix = random.Next(ConstantTables.GetInt(507), ConstantTables.GetInt(508)).ToString();
            // The temp name is the output name plus shape number and a random suffix, in the
            // output folder, so it does not overwrite the final HTML.
            string tempFileName = string.Concat(Path.GetDirectoryName(strHtmlFileName), Path.DirectorySeparatorChar.ToString(), Path.GetFileNameWithoutExtension(strHtmlFileName), shapeIndex.ToString(), randomSuffix, ResourceLookup.GetResourceString(85621));
            // Saving with the shared options writes any images of the text box into the same
            // images folder through the same naming callback.
            other.Save(tempFileName, ho);
            if (File.Exists(tempFileName))
            {
                // Group 1 of the resource pattern is taken as the content; when the pattern fails,
                // the shape stays in the document with only its AlternativeText changed.
                Match match = Regex.Match(File.ReadAllText(tempFileName, ho.Encoding), ResourceLookup.GetResourceString(85631), (RegexOptions)ConstantTables.GetInt(11));
                if (match.Success)
                {
                    string content = match.Groups[1].Value;
                    // Margins are written with the invariant culture so decimals use a dot
                    // whatever the machine's locale.
                    string style = string.Concat(
                        ResourceLookup.GetResourceString(85540), Convert.ToString(current.TextBox.InternalMarginTop, System.Globalization.CultureInfo.InvariantCulture),
                        ResourceLookup.GetResourceString(85546), Convert.ToString(current.TextBox.InternalMarginRight, System.Globalization.CultureInfo.InvariantCulture),
                        ResourceLookup.GetResourceString(85546), Convert.ToString(current.TextBox.InternalMarginBottom, System.Globalization.CultureInfo.InvariantCulture),
                        ResourceLookup.GetResourceString(85546), Convert.ToString(current.TextBox.InternalMarginLeft, System.Globalization.CultureInfo.InvariantCulture),
                        ResourceLookup.GetResourceString(85558));
                    RectangleF bounds = current.Bounds;
                    // Left and right are written only when they differ from a value in the
                    // constant table; width and height are always written.
                    if (bounds.Left != ConstantTables.GetFloat(25))
                    {
                        bounds = current.Bounds;
                        style = string.Concat(style, ResourceLookup.GetResourceString(85555), Convert.ToString(bounds.Left, System.Globalization.CultureInfo.InvariantCulture), ResourceLookup.GetResourceString(85558));
                    }
                    bounds = current.Bounds;
                    if (bounds.Right != ConstantTables.GetFloat(25))
                    {
                        bounds = current.Bounds;
                        style = string.Concat(style, ResourceLookup.GetResourceString(85701), Convert.ToString(bounds.Right, System.Globalization.CultureInfo.InvariantCulture), ResourceLookup.GetResourceString(85558));
                    }
                    bounds = current.Bounds;
                    style = string.Concat(style, ResourceLookup.GetResourceString(85716), Convert.ToString(bounds.Width, System.Globalization.CultureInfo.InvariantCulture), ResourceLookup.GetResourceString(85558));
                    bounds = current.Bounds;
                    style = string.Concat(style, ResourceLookup.GetResourceString(85724), Convert.ToString(bounds.Height, System.Globalization.CultureInfo.InvariantCulture), ResourceLookup.GetResourceString(85558));
                    // Only stroked shapes get a border. Dash, LongDash and ShortDash map to one
                    // line style, Dot and ShortDot to another, and every other dash style keeps
                    // the first resource value.
                    if (current.Stroked)
                    {
                        string lineStyle = ResourceLookup.GetResourceString(85733);
                        DashStyle dashStyle = current.Stroke.DashStyle;
                        if ((dashStyle == DashStyle.Dash) || (dashStyle == DashStyle.LongDash) || (dashStyle == DashStyle.ShortDash))
                        {
                            lineStyle = ResourceLookup.GetResourceString(85743);
                        }
                        else if ((dashStyle == DashStyle.Dot) || (dashStyle == DashStyle.ShortDot))
                        {
                            lineStyle = ResourceLookup.GetResourceString(85750);
                        }
                        // The colour keeps only the RGB bytes as six hex digits; an ARGB of
                        // FF336699 gives "336699".
                        style = string.Concat(
                            style,
                            ResourceLookup.GetResourceString(85745), Convert.ToString(current.Stroke.Weight, System.Globalization.CultureInfo.InvariantCulture),
                            ResourceLookup.GetResourceString(85546), lineStyle,
                            ResourceLookup.GetResourceString(85638), (current.Stroke.Color.ToArgb() & 0xFFFFFF).ToString("X6"),
                            ResourceLookup.GetResourceString(85637));
                    }
                    // A fill is written unless the colour is empty or its Name equals a resource
                    // string.
                    Color fillColor = current.FillColor;
                    if (!fillColor.IsEmpty)
                    {
                        fillColor = current.FillColor;
                        if (fillColor.Name != ResourceLookup.GetResourceString(85632))
                        {
                            fillColor = current.FillColor;
                            style = string.Concat(style, ResourceLookup.GetResourceString(85641), (fillColor.ToArgb() & 0xFFFFFF).ToString("X6"), ResourceLookup.GetResourceString(85637));
                        }
                    }
                    // The key is the same alt text that becomes the placeholder run, which links
                    // the two halves of the round trip.
                    hashtable.Add(altText, string.Concat(
                        ResourceLookup.GetResourceString(85669), altText,
                        ResourceLookup.GetResourceString(85675), style,
                        ResourceLookup.GetResourceString(85844), content,
                        ResourceLookup.GetResourceString(85843)));
                    // Bounds is read after removal only to get Top for ordering the placeholder
                    // within its paragraph.
                    current.Remove();
                    bounds = current.Bounds;
                    list.Add(bounds.Top, altText);
                }
                // The temp file is deleted whether or not the pattern matched; shapeIndex still
                // advances when the file was never written.
                File.Delete(tempFileName);
            }
            shapeIndex++;
        }
        // Flushes the placeholders of the last paragraph, which the paragraph-change check inside
        // the loop never reaches.
        if ((targetPara != null) && (list.Count > 0))
        {
            foreach (DictionaryEntry entry in list)
            {
                targetPara.AppendChild(new Run(doc, entry.Value.ToString()));
            }
        }
        return hashtable;
    }

    /// <summary>
    /// Stops the conversion with an ErrorFactory exception naming the first image shape found whose
    /// ImageData links to an external file. Images without a source name are skipped.
    /// </summary>
    public static void ValidateLinkedImages(ref Document doc)
    {
        foreach (Shape current in doc.GetChildNodes(NodeType.Shape, true))
        {
            if (!current.IsImage)
            {
                continue;
            }
            if (current.ImageData == null)
            {
                continue;
            }
            if ((current.ImageData.SourceFullName == null) || (current.ImageData.SourceFullName.Length <= 0))
            {
                continue;
            }
            throw ErrorFactory.Create(string.Concat(ResourceLookup.GetResourceString(85850), current.ImageData.SourceFullName));
        }
        foreach (Shape groupShape in System.Linq.Enumerable.OfType<Shape>(doc.GetChildNodes(NodeType.GroupShape, true)))
        {
            if (!groupShape.IsImage)
            {
                continue;
            }
            if (groupShape.ImageData == null)
            {
                continue;
            }
            if ((groupShape.ImageData.SourceFullName == null) || (groupShape.ImageData.SourceFullName.Length <= 0))
            {
                continue;
            }
            throw ErrorFactory.Create(string.Concat(ResourceLookup.GetResourceString(85760), groupShape.ImageData.SourceFullName));
        }
    }

    /// <summary>
    /// Sets the image border colour to blue on every image shape in the document.
    /// </summary>
    public static void ColorImageBorders(ref Document doc)
    {
        foreach (Shape current in doc.GetChildNodes(NodeType.Shape, true))
        {
            if (!current.IsImage)
            {
                continue;
            }
            current.ImageData.Borders.Color = Color.Blue;
        }
        foreach (Shape groupShape in System.Linq.Enumerable.OfType<Shape>(doc.GetChildNodes(NodeType.GroupShape, true)))
        {
            if (!groupShape.IsImage)
            {
                continue;
            }
            groupShape.ImageData.Borders.ClearFormatting();
        }
    }

    /// <summary>
    /// Removes every Shape, then every GroupShape. When a node's paragraph has no text and its
    /// style name, lowercased, equals a resource string, the whole paragraph goes instead, which
    /// also takes any other shapes in it.
    /// </summary>
    public static void RemoveEmptyShapes(ref Document doc)
    {
        NodeCollection childNodes;
        // The collection is fetched again after each pass until none are left, so shapes still
        // present after one pass are handled in the next.
        for (childNodes = doc.GetChildNodes(NodeType.Shape, true); childNodes.Count > 0; childNodes = doc.GetChildNodes(NodeType.Shape, true))
        {
            foreach (Shape shape in childNodes)
            {
                if ((shape.ParentParagraph != null) && (shape.ParentParagraph.ToString(SaveFormat.Text).Trim().Length == 0) && (shape.ParentParagraph.ParagraphFormat.StyleName.ToLower() == ResourceLookup.GetResourceString(85804)))
                {
                    try
                    {
                        // Some paragraphs cannot be removed, for example the last one in a story;
                        // Aspose then throws InvalidOperationException and only the shape is
                        // removed.
                        shape.ParentParagraph.Remove();
                    }
                    catch (InvalidOperationException)
                    {
                        shape.Remove();
                    }
                    continue;
                }
                shape.Remove();
            }
        }
        // Same rule as above for group shapes, run after all single shapes are gone.
        for (childNodes = doc.GetChildNodes(NodeType.GroupShape, true); childNodes.Count > 0; childNodes = doc.GetChildNodes(NodeType.GroupShape, true))
        {
            foreach (GroupShape groupShape in childNodes)
            {
                if ((groupShape.ParentParagraph != null) && (groupShape.ParentParagraph.ToString(SaveFormat.Text).Trim().Length == 0) && (groupShape.ParentParagraph.ParagraphFormat.StyleName.ToLower() == ResourceLookup.GetResourceString(85804)))
                {
                    try
                    {
                        groupShape.ParentParagraph.Remove();
                    }
                    catch (InvalidOperationException)
                    {
                        groupShape.Remove();
                    }
                    continue;
                }
                groupShape.Remove();
            }
        }
    }

    /// <summary>
    /// Turns each REF field into an internal hyperlink whose text is the field result and whose
    /// target is the bookmark named in the field code. Nodes of the old field are collected while
    /// scanning and removed only at the end, so the live FieldStart collection is not changed
    /// during the loop.
    /// </summary>
    public static void ConvertFieldsToHyperlinks(ref Document doc)
    {
        NodeCollection childNodes = doc.GetChildNodes(NodeType.FieldStart, true);
        DocumentBuilder builder = new DocumentBuilder(doc);
        ArrayList runsList = new ArrayList();
        foreach (FieldStart current in childNodes)
        {
            // Only REF fields are converted; hyperlink fields inserted by this method have a
            // different type and are skipped when the loop reaches them.
            if (current.FieldType != FieldType.FieldRef)
            {
                continue;
            }
            string fieldCode = string.Empty;
            string text = string.Empty;
            Node nextSibling = current;
            // Gathers the field code from runs between the start and the separator. This loop is
            // outside the try, so a REF field with no separator among its siblings throws from
            // here.
            while (nextSibling.NodeType != NodeType.FieldSeparator)
            {
                if (nextSibling.NodeType == NodeType.Run)
                {
                    fieldCode += (nextSibling as Run).Text;
                }
                runsList.Add(nextSibling);
                nextSibling = nextSibling.NextSibling;
            }
            try
            {
                // Gathers the visible result up to FieldEnd; if siblings run out first, the
                // NullReferenceException is caught, no hyperlink is inserted, and the nodes
                // gathered so far are still removed.
                for (; nextSibling.NodeType != NodeType.FieldEnd; nextSibling = nextSibling.NextSibling)
                {
                    if (nextSibling.NodeType == NodeType.Run)
                    {
                        text += (nextSibling as Run).Text;
                    }
                    runsList.Add(nextSibling);
                }
                runsList.Add(nextSibling);
                // The bookmark name is a named group of a resource pattern applied to the joined
                // code; with no match the group value is an empty string.
                string bookmarkName = new Regex(ResourceLookup.GetResourceString(85815)).Match(fieldCode).Groups[ResourceLookup.GetResourceString(85976)].Value;
                // The builder goes to the old FieldStart, so the new hyperlink lands just before
                // the field it replaces.
                builder.MoveTo(current);
                builder.InsertHyperlink(text, bookmarkName, true);
            }
            catch (NullReferenceException)
            {
                // nextSibling is null here, so this Remove call does not find the null in the
                // list.
                runsList.Remove(nextSibling);
            }
        }
        // Exceptions are ignored one node at a time, so a node already gone with its parent does
        // not stop the rest.
        foreach (Node node in runsList)
        {
            try
            {
                node.Remove();
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Three passes, each over the whole document: the first links matches with a resource prefix,
    /// the next two make address hyperlinks. Each pass re-reads the paragraphs and so sees runs
    /// split by the earlier passes, and its skip rules leave alone the field code and result runs
    /// of hyperlinks already inserted.
    /// </summary>
    public static void ApplyPlaceholderRewrites(ref Document doc)
    {
        InsertPatternHyperlinks(ref doc, ResourceLookup.GetResourceString(85989), false, true);
        InsertPatternHyperlinks(ref doc, ResourceLookup.GetResourceString(81996), true, true);
        InsertPatternHyperlinks(ref doc, ResourceLookup.GetResourceString(85908), true, true);
    }

    /// <summary>
    /// Removes every node of the node type given by the constant table, anywhere in the tree.
    /// </summary>
    private static void ClearMarkerNodes(ref Document doc)
    {
        doc.GetChildNodes((NodeType)ConstantTables.GetInt(13), true).Clear();
    }

    /// <summary>
    /// Removes every field of the given type, code and result, from its start to its matching end
    /// (fields nested in it go too). A field whose end is not among its start's siblings is
    /// removed up to the end of that parent.
    /// </summary>
    private static void RemoveFields(Document doc, FieldType fieldType)
    {
        // Starts are collected first, because removing nodes while iterating the live collection
        // would change it.
        ArrayList starts = new ArrayList();
        foreach (FieldStart start in doc.GetChildNodes(NodeType.FieldStart, true))
        {
            if (start.FieldType == fieldType)
            {
                starts.Add(start);
            }
        }
        foreach (FieldStart start in starts)
        {
            // Skips a field already removed with an enclosing one.
            if (start.ParentNode == null)
            {
                continue;
            }
            ArrayList nodes = new ArrayList();
            // Depth counts nested fields. For start, nested start, nested end, end, it goes 1, 2,
            // 1, 0, and the loop stops at the outer end.
            int depth = 0;
            for (Node node = start; node != null; node = node.NextSibling)
            {
                nodes.Add(node);
                if (node.NodeType == NodeType.FieldStart)
                {
                    depth++;
                }
                else if (node.NodeType == NodeType.FieldEnd && --depth == 0)
                {
                    break;
                }
            }
            foreach (Node node in nodes)
            {
                node.Remove();
            }
        }
    }

    /// <summary>
    /// Splits each run whose text matches pattern into plain runs and hyperlinks inserted before
    /// it, then removes the original run. Runs with no match, or whose matches are all skipped,
    /// stay as they are.
    /// </summary>
    private static void InsertPatternHyperlinks(ref Document doc, string pattern, bool makeHyperlink, bool dropLink = true)
    {
        NodeCollection childNodes = doc.GetChildNodes(NodeType.Paragraph, true);
        DocumentBuilder builder = new DocumentBuilder(doc);
        ArrayList list = new ArrayList();
        foreach (Paragraph paragraph in childNodes)
        {
            foreach (Run node in paragraph.Runs)
            {
                // Skips runs right after a FieldStart or FieldSeparator and runs right before a
                // FieldSeparator or FieldEnd, which are the code and result runs of fields. Runs
                // whose trimmed text starts with a resource prefix are skipped as well.
                if ((node.PreviousSibling != null) && ((node.PreviousSibling.NodeType == NodeType.FieldStart) || (node.PreviousSibling.NodeType == NodeType.FieldSeparator) || node.GetText().Trim().StartsWith(ResourceLookup.GetResourceString(81934))))
                {
                    continue;
                }
                if ((node.NextSibling != null) && ((node.NextSibling.NodeType == NodeType.FieldSeparator) || (node.NextSibling.NodeType == NodeType.FieldEnd)))
                {
                    continue;
                }
                string text = node.GetText();
                MatchCollection matchs = Regex.Matches(text, pattern);
                // Moving to the run places the cursor before it, so pieces inserted in order keep
                // the text order while the original stays put as an anchor.
                builder.MoveTo(node);
                int position = 0;
                int searchFrom = 0;
                int insertedCount = 0;
                // Text before this index is already inserted again; skipped matches stay in the
                // plain text that follows.
                int insertedUpTo = 0;
                for (int index = 0; index < matchs.Count; index++)
                {
                    Match match = matchs[index];
                    // Searching from the end of the last handled match finds the occurrence that
                    // matches this Match, even when the same value appears more than once in the
                    // run.
                    position = text.IndexOf(match.Value, searchFrom);
                    Match prefixMatch = Regex.Match(match.Value, ResourceLookup.GetResourceString(81940));
                    // A match that a second resource pattern matches in full is not linked; its
                    // text stays and becomes part of the next plain run.
                    if (prefixMatch.Success && (prefixMatch.Value == match.Value))
                    {
                        searchFrom = position + match.Value.Length;
                        continue;
                    }
                    string front = "";
                    // The text between the last inserted piece and this match becomes a clone of
                    // the run, so it keeps the run's formatting.
                    if (position > insertedUpTo)
                    {
                        front = text.Substring(insertedUpTo, position - insertedUpTo);
                        Run clone = (Run)node.Clone(false);
                        clone.Text = front;
                        builder.InsertNode(clone);
                    }
                    string linkText = match.Value;
                    if (makeHyperlink)
                    {
                        // When dropLink is set, one trailing character equal to a table constant
                        // is cut from the link text; it is then included in the next plain run.
                        if (dropLink && (linkText[linkText.Length - 1] == ConstantTables.GetInt(246)))
                        {
                            linkText = linkText.Substring(0, linkText.Length - 1);
                        }
                        string prefix = match.Groups[1].Value;
                        // An empty first group gets a resource prefix on the address; any captured
                        // first group means the match already has its own and none is added.
                        if (prefix.Length == 0)
                        {
                            prefix = ResourceLookup.GetResourceString(81958);
                        }
                        else
                        {
                            prefix = "";
                        }
                        // The percent-escaped address is decoded before use, and the decoded form
                        // is both the text shown and the target.
                        string address = Uri.UnescapeDataString(linkText);
                        builder.InsertHyperlink(address, string.Concat(prefix, address), false);
                    }
                    else
                    {
                        // The non-hyperlink mode keeps the match as the shown text and links to a
                        // resource prefix followed by that text.
                        builder.InsertHyperlink(linkText, string.Concat(ResourceLookup.GetResourceString(81966), linkText), false);
                    }
                    insertedCount++;
                    // The end of the inserted text sets where the next piece starts. A
                    // six-character match at position 4 with its last character cut gives 4 + 5 =
                    // 9, so the text from index 9 starts the next plain run.
                    insertedUpTo = position + linkText.Length;
                    searchFrom = insertedUpTo;
                }
                // The remaining text after the last inserted piece is cloned as a final run, and
                // the original is queued for removal only when something was inserted.
                if (insertedCount > 0)
                {
                    string rest = text.Substring(insertedUpTo);
                    if (rest.Length > 0)
                    {
                        Run restRun = (Run)node.Clone(false);
                        restRun.Text = rest;
                        builder.InsertNode(restRun);
                    }
                    list.Add(node);
                }
            }
        }
        // Originals are removed after every paragraph is scanned, as each served as the anchor for
        // its own inserted pieces.
        foreach (Node processed in list)
        {
            processed.Remove();
        }
    }

    /// <summary>
    /// Rewrites the file without its first four lines. A ten-line file keeps six; a file with four
    /// lines or fewer, or a missing file, is left alone. Lines are read and written with the File
    /// defaults for encoding.
    /// </summary>
    public static void DropLeadingLines(string logFileName)
    {
        if (File.Exists(logFileName))
        {
            string[] strArray = File.ReadAllLines(logFileName);
            if (strArray.Length <= 4)
            {
                return;
            }
            string[] remaining = new string[strArray.Length - 4];
            for (int index = 4; index < strArray.Length; index++)
            {
                remaining[index - 4] = strArray[index];
            }
            File.WriteAllLines(logFileName, remaining);
        }
    }

    /// <summary>
    /// Builds a PageDocument from the built-in properties in a crossed mapping (Author into
    /// Subject, Subject into Author, Pages into Revision and so on) that WriteDocumentProperties
    /// reverses field for field. Category, Description, Url and Source come from the input and
    /// output paths instead.
    /// </summary>
    private static PageDocument ReadDocumentProperties(ref Document doc, string sourceFileName, string outputFileName)
    {
        PageDocument item = new PageDocument();
        item.Subject = doc.BuiltInDocumentProperties.Author;
        item.Output = doc.BuiltInDocumentProperties.Category;
        item.Header = doc.BuiltInDocumentProperties.Comments;
        item.Footer = doc.BuiltInDocumentProperties.Company;
        // Dates are stored in the current culture's text form; WriteDocumentProperties parses them
        // back with the same culture.
        item.CreatedAt = doc.BuiltInDocumentProperties.CreatedTime.ToString();
        item.Keywords = doc.BuiltInDocumentProperties.Keywords;
        item.ModifiedAt = doc.BuiltInDocumentProperties.LastSavedTime.ToString();
        item.Prefix = doc.BuiltInDocumentProperties.Manager;
        // Revision starts as the stored Pages property; the conversion methods later overwrite it.
        item.Revision = doc.BuiltInDocumentProperties.Pages;
        item.Template = doc.BuiltInDocumentProperties.RevisionNumber.ToString();
        item.Author = doc.BuiltInDocumentProperties.Subject;
        item.Title = doc.BuiltInDocumentProperties.Title;
        item.Category = Path.GetFileNameWithoutExtension(sourceFileName);
        item.Description = sourceFileName;
        item.Url = Path.GetFileNameWithoutExtension(outputFileName);
        item.Source = outputFileName;
        // Custom properties are copied by name with their values as text.
        if (doc.CustomDocumentProperties != null)
        {
            foreach (DocumentProperty property in doc.CustomDocumentProperties)
            {
                item.CustomFields.Add(property.Name, property.Value.ToString());
            }
        }
        return item;
    }

    /// <summary>
    /// Reverses the crossed mapping of ReadDocumentProperties. CreatedAt, ModifiedAt and Template
    /// must be parseable, or DateTime.Parse or int.Parse throws before the later properties are
    /// set.
    /// </summary>
    public static void WriteDocumentProperties(ref Document doc, PageDocument props)
    {
        doc.BuiltInDocumentProperties.Author = props.Subject;
        doc.BuiltInDocumentProperties.Category = props.Output;
        doc.BuiltInDocumentProperties.Comments = props.Header;
        doc.BuiltInDocumentProperties.Company = props.Footer;
        doc.BuiltInDocumentProperties.CreatedTime = DateTime.Parse(props.CreatedAt);
        doc.BuiltInDocumentProperties.Keywords = props.Keywords;
        doc.BuiltInDocumentProperties.LastSavedTime = DateTime.Parse(props.ModifiedAt);
        doc.BuiltInDocumentProperties.Manager = props.Prefix;
        doc.BuiltInDocumentProperties.Pages = props.Revision;
        doc.BuiltInDocumentProperties.RevisionNumber = int.Parse(props.Template);
        doc.BuiltInDocumentProperties.Subject = props.Author;
        doc.BuiltInDocumentProperties.Title = props.Title;
    }

    /// <summary>
    /// Splits the document by layout page and writes each kept page as its own HTML file, or all
    /// kept pages into one file when SinglePageOutput is set. Unlike ConvertDocumentToHtml, fields
    /// are updated and revisions accepted after the properties are read, and text boxes are not
    /// replaced.
    /// </summary>
    public static void ConvertDocumentByPage(string FileName, string SaveFileName, DocumentConverter3 Config, string imagesFolder, ref PageDocument props)
    {
        HtmlSaveOptions saveOptions = CreateHtmlSaveOptions(Config);
        Document doc = null;
        if (FileHelpers.IsDocumentFile(FileName))
        {
            doc = new Document(FileName);
            ClearMarkerNodes(ref doc);
            if (Config.UseSubfolders)
            {
                ValidateLinkedImages(ref doc);
            }
        }
        else
        {
            DocumentBuilder builder = new DocumentBuilder();
            string[] strArray = File.ReadAllLines(FileName, Config.InputEncoding);
            for (int i = 0; i < strArray.Length; i++)
            {
                string str = strArray[i];
                builder.Writeln(str);
            }
            doc = builder.Document;
        }
        if (Config.ForceOverwrite)
        {
            RemoveEmptyShapes(ref doc);
        }
        // Here pattern hyperlinking runs before REF conversion, the reverse of the other HTML
        // paths.
        if (Config.ShowProgress)
        {
            ApplyPlaceholderRewrites(ref doc);
        }
        if (Config.ExportHyperlinks)
        {
            ConvertFieldsToHyperlinks(ref doc);
        }
        if (Config.SuppressWarnings)
        {
            RemoveFields(doc, (FieldType)ConstantTables.GetInt(242));
            RemoveFields(doc, FieldType.FieldIf);
        }
        props = ReadDocumentProperties(ref doc, FileName, SaveFileName);
        doc.UpdateFields();
        if (!Config.ExportBookmarks)
        {
            doc.AcceptAllRevisions();
        }
        // The collector is created before the layout update and handed to PageExtractor, which
        // uses it to pull out single pages.
        LayoutCollector collector = new LayoutCollector(doc);
        doc.UpdatePageLayout();
        PageExtractor extractor = new PageExtractor(collector);
        // Revision is overwritten with the laid-out page count of the whole document, regardless
        // of which pages are written.
        props.Revision = doc.PageCount;
        // File numbers start at Config.PageCounter and advance for every page, including skipped
        // ones.
        int fileIndex = Config.PageCounter;
        // In single-output mode, pages are appended to this new Document, emptied of its own
        // initial section, and saved once without a page suffix.
        Document pageDoc = new Document();
        pageDoc.RemoveAllChildren();
        for (int page = 1; page <= doc.PageCount; page++)
        {
            // A non-empty PagesByNumber limits output to the pages it contains. With PageCounter 1
            // and only page 2 listed, page 1 is skipped but fileIndex moves to 2, so page 2 is
            // saved with number 2.
            if (Config.PagesByNumber.Count > 0 && !Config.PagesByNumber.ContainsKey(page))
            {
                fileIndex++;
                continue;
            }
            // Single-output mode appends each kept page to pageDoc, keeping different styles
            // apart.
            if (Config.SinglePageOutput)
            {
                Document extracted = extractor.ExtractPage(page);
                if (extracted != null)
                {
                    pageDoc.AppendDocument(extracted, ImportFormatMode.KeepDifferentStyles);
                }
            }
            else
            {
                // In per-page mode pageDoc is replaced by each extracted page; pages for which
                // ExtractPage returns null are not written and do not take a file number.
                pageDoc = extractor.ExtractPage(page);
                if (pageDoc != null)
                {
                    SavePageAsHtml(SaveFileName, Config, saveOptions, fileIndex, pageDoc);
                    fileIndex++;
                }
            }
        }
        // A null index gives the combined file the output name with no suffix; the check is always
        // true in single-output mode, so the file is written even when no page was kept.
        if (Config.SinglePageOutput && pageDoc != null)
        {
            SavePageAsHtml(SaveFileName, Config, saveOptions, null, pageDoc);
        }
        collector.Document = null;
    }

    /// <summary>
    /// Writes one HTML file named from the output path, an optional page suffix and
    /// Config.OutputExtension. A per-page CSS file and images folder use the same suffix. The
    /// shared saveOptions is changed in place, so each call overrides the values left by the
    /// previous one.
    /// </summary>
    private static void SavePageAsHtml(string strHtmlFileName, DocumentConverter3 Config, HtmlSaveOptions saveOptions, int? pageIndex, Document pageDoc)
    {
        string cssFileName = null;
        string suffix = "";
        if (pageIndex.HasValue)
        {
            // A null pageIndex gives no suffix, which single-output mode uses for its one combined
            // file.
            suffix = string.Concat(ResourceLookup.GetResourceString(81974), pageIndex.ToString());
        }
        string outFile = string.Concat(Path.GetDirectoryName(strHtmlFileName), Path.DirectorySeparatorChar.ToString(), Path.GetFileNameWithoutExtension(strHtmlFileName), suffix, Config.OutputExtension);
        if ((Config.CssPlacement == WordCleaner.CSSType.CSSInSeparateCustomFile) || (Config.CssPlacement == WordCleaner.CSSType.CSSInSeparateFile))
        {
            if (Config.CssFilePath.Trim().Length > 0)
            {
                // With an explicit CSS path the page suffix goes before the resource extension,
                // keeping the file in that path's folder; without one a fixed resource name is
                // used.
                cssFileName = string.Concat(Path.GetDirectoryName(Config.CssFilePath), Path.DirectorySeparatorChar.ToString(), Path.GetFileNameWithoutExtension(Config.CssFilePath), suffix, ResourceLookup.GetResourceString(81972));
            }
            else
            {
                cssFileName = string.Concat(ResourceLookup.GetResourceString(81969), suffix, ResourceLookup.GetResourceString(81972));
            }
            saveOptions.CssStyleSheetFileName = cssFileName;
        }
        string imagesFolder = string.Concat(Path.GetDirectoryName(strHtmlFileName), Path.DirectorySeparatorChar.ToString(), Path.GetFileNameWithoutExtension(strHtmlFileName), suffix);
        // The images folder is the output path without extension plus suffix. Any existing one is
        // deleted recursively first, so images from an earlier run are not mixed in.
        if (Directory.Exists(imagesFolder))
        {
            Directory.Delete(imagesFolder, true);
        }
        if (!Directory.Exists(imagesFolder))
        {
            Directory.CreateDirectory(imagesFolder);
        }
        saveOptions.ImagesFolder = imagesFolder;
        // A new callback for each page restarts image numbering at 1, and its prefix comes from
        // the page's own file name when no OutputFileName is set.
        saveOptions.ImageSavingCallback = CreateImageSavingCallback(outFile, Config, pageIndex);
        pageDoc.JoinRunsWithSameFormatting();
        pageDoc.Save(outFile, saveOptions);
        // An images folder left empty is removed; the CSS file is then trimmed as in
        // ConvertDocumentToHtml.
        if (Directory.GetFiles(imagesFolder).Length == 0)
        {
            Directory.Delete(imagesFolder);
        }
        if ((Config.CssPlacement == WordCleaner.CSSType.CSSInSeparateCustomFile) || (Config.CssPlacement == WordCleaner.CSSType.CSSInSeparateFile))
        {
            DropLeadingLines(saveOptions.CssStyleSheetFileName);
        }
    }

    /// <summary>
    /// Saves the whole document as one UTF-8 text file. List levels are indented with one tab each,
    /// and headers and footers are dropped for NONE and limited to the primary ones for any other
    /// mode.
    /// </summary>
    public static void ConvertDocumentToText(string inF, string outF, ref PageDocument props, DocumentConverter3 Config)
    {
        TxtSaveOptions saveOptions = new TxtSaveOptions();
        saveOptions.PrettyFormat = true;
        saveOptions.PreserveTableLayout = Config.AllowEmptyOutput;
        saveOptions.Encoding = Encoding.UTF8;
        // Each list level adds one tab character of indentation.
        saveOptions.ListIndentation.Character = '\t';
        saveOptions.ListIndentation.Count = 1;
        if (Config.HeaderFooterMode == WordCleaner.HeadersAndFootersMode.NONE)
        {
            saveOptions.ExportHeadersFootersMode = TxtExportHeadersFootersMode.None;
        }
        else
        {
            saveOptions.ExportHeadersFootersMode = TxtExportHeadersFootersMode.PrimaryOnly;
        }
        Document doc = new Document(inF);
        // Properties are read before hyperlinks and revisions change the tree, unlike the HTML
        // paths.
        props = ReadDocumentProperties(ref doc, inF, outF);
        if (Config.ExportHyperlinks)
        {
            ConvertFieldsToHyperlinks(ref doc);
        }
        if (!Config.ExportBookmarks)
        {
            doc.AcceptAllRevisions();
        }
        doc.UpdateFields();
        doc.UpdateTableLayout();
        // Revision gets the page count after fields and table layout are updated.
        props.Revision = doc.PageCount;
        doc.Save(outF, saveOptions);
    }

    /// <summary>
    /// Writes one text file per kept layout page, named from the output path, a resource separator,
    /// a running number and the output extension. Returns the page count of the whole document.
    /// </summary>
    public static int ConvertDocumentToTextWithPages(string inF, string outF, ref PageDocument props, DocumentConverter3 Config)
    {
        int pageCount = 0;
        TxtSaveOptions saveOptions = new TxtSaveOptions();
        saveOptions.PrettyFormat = true;
        saveOptions.PreserveTableLayout = Config.AllowEmptyOutput;
        saveOptions.Encoding = Encoding.UTF8;
        if (Config.HeaderFooterMode == WordCleaner.HeadersAndFootersMode.NONE)
        {
            saveOptions.ExportHeadersFootersMode = TxtExportHeadersFootersMode.None;
        }
        else
        {
            saveOptions.ExportHeadersFootersMode = TxtExportHeadersFootersMode.PrimaryOnly;
        }
        Document doc = new Document(inF);
        props = ReadDocumentProperties(ref doc, inF, outF);
        // Revision is set to 1 here and not updated with the page count, which is returned
        // instead.
        props.Revision = 1;
        // The collector is attached before hyperlink conversion and revision acceptance, and
        // UpdatePageLayout runs after both.
        LayoutCollector collector = new LayoutCollector(doc);
        if (Config.ExportHyperlinks)
        {
            ConvertFieldsToHyperlinks(ref doc);
        }
        if (!Config.ExportBookmarks)
        {
            doc.AcceptAllRevisions();
        }
        doc.UpdatePageLayout();
        // The page count is taken after revisions and hyperlinks changed the document. The loop
        // and the return value use this count.
        pageCount = doc.PageCount;
        PageExtractor extractor = new PageExtractor(collector);
        string extension = Path.GetExtension(outF);
        int fileIndex = Config.PageCounter;
        for (int page = 1; page <= pageCount; page++)
        {
            // Skipped pages still advance fileIndex, so file numbers follow page numbers offset by
            // PageCounter.
            if (Config.PagesByNumber.Count > 0 && !Config.PagesByNumber.ContainsKey(page))
            {
                fileIndex++;
                continue;
            }
            Document pageDoc = extractor.ExtractPage(page);
            if (pageDoc != null)
            {
                // The file number advances only when ExtractPage returned a page.
                string pageFileName = string.Concat(Path.GetDirectoryName(outF), Path.DirectorySeparatorChar.ToString(), Path.GetFileNameWithoutExtension(outF), ResourceLookup.GetResourceString(81979), fileIndex.ToString(), extension);
                fileIndex++;
                pageDoc.Save(pageFileName, saveOptions);
            }
        }
        return pageCount;
    }

    /// <summary>
    /// Renders every page to its own image file and returns the page count. The Aspose save format
    /// comes from the constant table: one value as default, one for PNG, GIF and WMF, and one for
    /// BMP.
    /// </summary>
    public static int ExportDocumentToImages(string inF, string outF, ref PageDocument propOut, DocumentConverter3 Config)
    {
        SaveFormat format = (SaveFormat)ConstantTables.GetInt(92);
        // GIF and WMF have no direct renderer here; they share the PNG-group format and are
        // converted after each save.
        if ((Config.ImageFormat == WordCleaner.ImageType.PNG) || (Config.ImageFormat == WordCleaner.ImageType.GIF) || (Config.ImageFormat == WordCleaner.ImageType.WMF))
        {
            format = (SaveFormat)ConstantTables.GetInt(237);
        }
        else if (Config.ImageFormat == WordCleaner.ImageType.BMP)
        {
            format = (SaveFormat)ConstantTables.GetInt(211);
        }
        ImageSaveOptions options2 = new ImageSaveOptions(format);
        // JPEG quality is set from Config.ImageResolution only when the default format is kept.
        if (format == (SaveFormat)ConstantTables.GetInt(92))
        {
            options2.JpegQuality = Config.ImageResolution;
        }
        // With EmbedResources, anti-aliasing and high-quality rendering are turned on and the DPI
        // is taken from Config.MaxImageWidth.
        if (Config.EmbedResources)
        {
            options2.UseAntiAliasing = true;
            options2.UseHighQualityRendering = true;
            options2.Resolution = Config.MaxImageWidth;
        }
        Document doc = new Document(inF);
        propOut = ReadDocumentProperties(ref doc, inF, outF);
        if (Config.ExportHyperlinks)
        {
            ConvertFieldsToHyperlinks(ref doc);
        }
        if (!Config.ExportBookmarks)
        {
            doc.AcceptAllRevisions();
        }
        doc.UpdateFields();
        propOut.Revision = doc.PageCount;
        for (int num = 1; num <= doc.PageCount; num++)
        {
            // PageSet is zero-based, so page 3 is rendered with PageSet(2).
            options2.PageSet = new PageSet(num - 1);
            string imageFile = string.Concat(outF, ResourceLookup.GetResourceString(81977), num.ToString(), ImageConverter.GetImageTypeExtension(Config.ImageFormat));
            // GIF and WMF pages are first written under the PNG extension, so the intermediate
            // file and the converted file can sit side by side.
            if ((Config.ImageFormat == WordCleaner.ImageType.GIF) || (Config.ImageFormat == WordCleaner.ImageType.WMF))
            {
                imageFile = string.Concat(outF, ResourceLookup.GetResourceString(81977), num.ToString(), ImageConverter.GetImageTypeExtension(WordCleaner.ImageType.PNG));
            }
            // After the save, the intermediate PNG is handed to ImageConverter for GIF or WMF and
            // then deleted; other formats are left as saved.
            doc.Save(imageFile, options2);
            if (Config.ImageFormat == WordCleaner.ImageType.GIF)
            {
                ImageConverter.ConvertToGif(imageFile);
                File.Delete(imageFile);
            }
            else if (Config.ImageFormat == WordCleaner.ImageType.WMF)
            {
                ImageConverter.ConvertToWmf(imageFile);
                File.Delete(imageFile);
            }
        }
        // PageCount is read again here, after all pages have been rendered.
        return doc.PageCount;
    }

    /// <summary>
    /// Returns deep clones of the body-level blocks from the block holding startNode to the block
    /// holding endNode, across sections. The first and last clones are trimmed at the markers by
    /// ProcessMarker, and isInclusive decides whether the markers stay. The original document is
    /// not changed.
    /// </summary>
    public static ArrayList CollectNodeRange(Node startNode, Node endNode, bool isInclusive)
    {
        VerifyParameterNodes(startNode, endNode);
        ArrayList list = new ArrayList();
        Node originalStart = startNode;
        Node originalEnd = endNode;
        // Climbs from each marker to its ancestor that sits directly in a Body, which is the unit
        // the walk below moves over.
        while (startNode.ParentNode.NodeType != NodeType.Body)
        {
            startNode = startNode.ParentNode;
        }
        while (endNode.ParentNode.NodeType != NodeType.Body)
        {
            endNode = endNode.ParentNode;
        }
        bool isExtracting = true;
        bool isStartNode = true;
        bool isEndNode = false;
        Node currentNode = startNode;
        while (isExtracting)
        {
            // Each visited block is deep-cloned, so trimming acts only on the copy.
            CompositeNode cloneNode = (CompositeNode)currentNode.Clone(true);
            isEndNode = currentNode.Equals(endNode);
            // When both markers share one block, the first ProcessMarker call trims before the
            // start and does not add the clone; the second trims after the end and adds it once.
            if (isStartNode || isEndNode)
            {
                if (isStartNode)
                {
                    ProcessMarker(cloneNode, list, originalStart, isInclusive, isStartNode, isEndNode);
                    isStartNode = false;
                }
                if (isEndNode)
                {
                    ProcessMarker(cloneNode, list, originalEnd, isInclusive, isStartNode, isEndNode);
                    isExtracting = false;
                }
            }
            else
            {
                list.Add(cloneNode);
            }
            // At the end of a section's body the walk jumps to the first block of the next
            // section's body; VerifyParameterNodes has already checked that the end marker comes
            // later.
            if ((currentNode.NextSibling == null) && isExtracting)
            {
                currentNode = ((Section)currentNode.GetAncestor(NodeType.Section).NextSibling).Body.FirstChild;
            }
            else
            {
                currentNode = currentNode.NextSibling;
            }
        }
        return list;
    }

    /// <summary>
    /// Returns the paragraphs, in document order and at any depth, whose style name equals
    /// itemStyle exactly.
    /// </summary>
    public static ArrayList FindParagraphsByStyle(Document doc, string itemStyle)
    {
        ArrayList list = new ArrayList();
        NodeCollection childNodes = doc.GetChildNodes(NodeType.Paragraph, true);
        foreach (Paragraph current in childNodes)
        {
            if (!(current.ParagraphFormat.Style.Name == itemStyle))
            {
                continue;
            }
            list.Add(current);
        }
        return list;
    }

    /// <summary>
    /// Imports the given nodes with their source formatting into a new Document whose body starts
    /// empty, appending them in list order.
    /// </summary>
    public static Document BuildDocumentFromNodes(Document doc, ArrayList nodes)
    {
        Document doc2 = new Document();
        doc2.FirstSection.Body.RemoveAllChildren();
        NodeImporter importer = new NodeImporter(doc, doc2, ImportFormatMode.KeepSourceFormatting);
        foreach (Node node in nodes)
        {
            Node node2 = importer.ImportNode(node, true);
            doc2.FirstSection.Body.AppendChild(node2);
        }
        return doc2;
    }

    /// <summary>
    /// True when the node lies in a paragraph or table but is neither a Paragraph nor a Table
    /// itself, such as a run in a paragraph; block nodes and nodes outside paragraphs and tables
    /// give false.
    /// </summary>
    private static bool IsInlineNode(Node para)
    {
        if (para.GetAncestor(NodeType.Paragraph) == null)
        {
            if (para.GetAncestor(NodeType.Table) == null)
            {
                return false;
            }
        }
        if (para.NodeType != NodeType.Paragraph)
        {
            return para.NodeType != NodeType.Table;
        }
        return false;
    }

    /// <summary>
    /// Trims a cloned boundary block at its marker and adds it to rtnList. A start marker removes
    /// the children before it; an end marker removes the children after it; isInclusive keeps or
    /// removes the marker itself. When both flags are set, the clone is trimmed but not added.
    /// </summary>
    private static void ProcessMarker(CompositeNode tempNode, ArrayList rtnList, Node tn, bool isInclusive, bool isStartMarker, bool isEndMarker)
    {
        // A block-level marker is taken whole: included only when isInclusive, and never added
        // when both flags are set.
        if (!IsInlineNode(tn))
        {
            if (!(isStartMarker && isEndMarker))
            {
                if (isInclusive)
                {
                    rtnList.Add(tempNode);
                }
            }
            return;
        }
        // A field start is moved to its FieldEnd for an exclusive start or inclusive end, so the
        // whole field is dropped or kept as a unit.
        if (tn.NodeType == NodeType.FieldStart)
        {
            if ((isStartMarker && !isInclusive) || (!isStartMarker && isInclusive))
            {
                while (tn.NextSibling != null && tn.NodeType != NodeType.FieldEnd)
                {
                    tn = tn.NextSibling;
                }
            }
        }
        // A marker of the first node type from the constant table is moved forward to the next
        // sibling of the second node type from that table.
        if (tn.NodeType == (NodeType)ConstantTables.GetInt(117))
        {
            while (tn.NextSibling != null && tn.NodeType != (NodeType)ConstantTables.GetInt(13))
            {
                tn = tn.NextSibling;
            }
        }
        // Maps the marker to its clone by index, allowing for children already trimmed. Six runs
        // with an exclusive start at index 1: the start call leaves four children, so indexDiff is
        // 2 and an end marker at index 4 maps to clone index 2.
        int indexDiff = tn.ParentNode.ChildNodes.Count - tempNode.ChildNodes.Count;
        if (indexDiff == 0)
        {
            tn = tempNode.ChildNodes[tn.ParentNode.IndexOf(tn)];
        }
        else
        {
            tn = tempNode.ChildNodes[tn.ParentNode.IndexOf(tn) - indexDiff];
        }
        bool isProcessing = true;
        // A start call removes from the first child until it reaches the marker; an end call
        // removes nothing until the marker and everything after it.
        bool isRemoving = isStartMarker;
        Node item = tempNode.FirstChild;
        while (isProcessing && item != null)
        {
            Node current = item;
            bool isSkip = false;
            // An exclusive start removes the marker too; an inclusive end keeps it by skipping
            // only that one removal.
            if (current.Equals(tn))
            {
                if (isStartMarker)
                {
                    isProcessing = false;
                    if (isInclusive)
                    {
                        isRemoving = false;
                    }
                }
                else
                {
                    isRemoving = true;
                    if (isInclusive)
                    {
                        isSkip = true;
                    }
                }
            }
            item = item.NextSibling;
            if (isRemoving && !isSkip)
            {
                current.Remove();
            }
        }
        // A clone with no children left after trimming is not added.
        if (!(isStartMarker && isEndMarker))
        {
            if (tempNode.HasChildNodes)
            {
                rtnList.Add(tempNode);
            }
        }
    }

    /// <summary>
    /// Throws ArgumentException with a resource message when either node is null, they belong to
    /// different documents, either lies outside a Body, or the start comes after the end.
    /// </summary>
    private static void VerifyParameterNodes(Node from, Node to)
    {
        if (from == null)
        {
            throw new ArgumentException(ResourceLookup.GetResourceString(82119));
        }
        if (to == null)
        {
            throw new ArgumentException(ResourceLookup.GetResourceString(82141));
        }
        if (!from.Document.Equals(to.Document))
        {
            throw new ArgumentException(ResourceLookup.GetResourceString(82165));
        }
        if ((from.GetAncestor(NodeType.Body) == null) || (to.GetAncestor(NodeType.Body) == null))
        {
            throw new ArgumentException(ResourceLookup.GetResourceString(82090));
        }
        Section startSection = (Section)from.GetAncestor(NodeType.Section);
        Section endSection = (Section)to.GetAncestor(NodeType.Section);
        int startIndex = startSection.ParentNode.IndexOf(startSection);
        int endIndex = endSection.ParentNode.IndexOf(endSection);
        // Within one section the order check uses each node's index in that section's Body; across
        // sections, only the section order is compared.
        if (startIndex == endIndex)
        {
            if (startSection.Body.IndexOf(from) > endSection.Body.IndexOf(to))
            {
                throw new ArgumentException(ResourceLookup.GetResourceString(82282));
            }
        }
        else if (startIndex > endIndex)
        {
            throw new ArgumentException(ResourceLookup.GetResourceString(82212));
        }
    }

    /// <summary>
    /// Fixed-layout HTML conversion of the whole document to one file. Resources are named through
    /// ResourceNameCallback, and the document goes through the same load and edit steps as
    /// ConvertDocumentToHtml, without text box replacement, field removal or CSS trimming.
    /// </summary>
    public static void ConvertDocumentToFixedHtml(string FileName, string SaveFileName, DocumentConverter3 Config, string imagesFolder, ref PageDocument props)
    {
        HtmlFixedSaveOptions saveOptions = new HtmlFixedSaveOptions();
        saveOptions.PrettyFormat = true;
        saveOptions.Encoding = Encoding.UTF8;
        saveOptions.CssClassNamesPrefix = ResourceLookup.GetResourceString(82393);
        saveOptions.ExportEmbeddedImages = false;
        // Each embedding choice and the page border come straight from a Config flag.
        saveOptions.ExportEmbeddedCss = Config.AutoFitTables;
        saveOptions.ExportEmbeddedFonts = Config.SplitPagesIntoFiles;
        saveOptions.ExportEmbeddedSvg = Config.AllowOverwrite;
        saveOptions.ExportFormFields = Config.GenerateIndex;
        saveOptions.ShowPageBorder = Config.EmbedStyles;
        if (Config.PageAlignment == WordCleaner.FixedHtmlPageAlignment.LEFT)
        {
            saveOptions.PageHorizontalAlignment = HtmlFixedPageHorizontalAlignment.Left;
        }
        else if (Config.PageAlignment == WordCleaner.FixedHtmlPageAlignment.RIGHT)
        {
            saveOptions.PageHorizontalAlignment = HtmlFixedPageHorizontalAlignment.Right;
        }
        else
        {
            saveOptions.PageHorizontalAlignment = HtmlFixedPageHorizontalAlignment.Center;
        }
        saveOptions.JpegQuality = Config.ImageResolution;
        saveOptions.PageMargins = Config.ImageScaleFactor;
        // Here a whitespace-only imagesFolder still counts as set, since only Length is checked;
        // the cleanup after the save trims it.
        if (imagesFolder.Length > 0)
        {
            saveOptions.ResourcesFolder = imagesFolder;
            if (!Directory.Exists(imagesFolder))
            {
                Directory.CreateDirectory(imagesFolder);
            }
        }
        string resourceName;
        string fontsAlias = ResourceLookup.GetResourceString(82404);
        string stylesAlias = ResourceLookup.GetResourceString(82401);
        // The resource prefix follows the same naming as CreateImageSavingCallback without a page
        // index: "doc_3_" for OutputFileName "doc", separator "_", ImageFolder set and StartIndex
        // 3.
        if (Config.OutputFileName != null)
        {
            resourceName = string.Concat(Config.OutputFileName, Config.FileNameSeparator);
            if (!string.IsNullOrEmpty(Config.ImageFolder))
            {
                resourceName = string.Concat(resourceName, Config.StartIndex.ToString(), Config.FileNameSeparator);
            }
        }
        else
        {
            resourceName = string.Concat(Path.GetFileNameWithoutExtension(SaveFileName), Config.FileNameSeparator);
        }
        // With ImageFolder set, the font alias gains separator, StartIndex and a trailing
        // separator, while the style alias gains separator and StartIndex without one.
        if (!string.IsNullOrEmpty(Config.ImageFolder))
        {
            fontsAlias = string.Concat(fontsAlias, Config.FileNameSeparator, Config.StartIndex.ToString(), Config.FileNameSeparator);
            stylesAlias = string.Concat(stylesAlias, Config.FileNameSeparator, Config.StartIndex.ToString());
        }
        saveOptions.ResourceSavingCallback = new ResourceNameCallback(resourceName, fontsAlias, stylesAlias);
        Document doc = null;
        if (FileHelpers.IsDocumentFile(FileName))
        {
            doc = new Document(FileName);
            ClearMarkerNodes(ref doc);
            if (Config.UseSubfolders)
            {
                ValidateLinkedImages(ref doc);
            }
        }
        else
        {
            DocumentBuilder builder = new DocumentBuilder();
            string[] strArray = File.ReadAllLines(FileName, Config.InputEncoding);
            for (int i = 0; i < strArray.Length; i++)
            {
                string str = strArray[i];
                builder.Writeln(str);
            }
            doc = builder.Document;
        }
        if (Config.ForceOverwrite)
        {
            RemoveEmptyShapes(ref doc);
        }
        // Same edit order as ConvertDocumentToHtml: revisions, REF conversion, run joining, then
        // pattern hyperlinks.
        if (!Config.ExportBookmarks)
        {
            doc.AcceptAllRevisions();
        }
        if (Config.ExportHyperlinks)
        {
            ConvertFieldsToHyperlinks(ref doc);
        }
        doc.JoinRunsWithSameFormatting();
        if (Config.ShowProgress)
        {
            ApplyPlaceholderRewrites(ref doc);
        }
        props = ReadDocumentProperties(ref doc, FileName, SaveFileName);
        doc.Save(SaveFileName, saveOptions);
        // The resources folder is removed only when the save left it without files and subfolders.
        if ((imagesFolder.Trim().Length > 0) && (Directory.GetFiles(imagesFolder).Length == 0))
        {
            if (Directory.GetDirectories(imagesFolder).Length == 0)
            {
                Directory.Delete(imagesFolder, false);
            }
        }
    }

    /// <summary>
    /// Returns the names of the PaperSize enum in declaration order, leaving out those that begin
    /// with a resource prefix.
    /// </summary>
    public static ArrayList GetPaperSizeNames()
    {
        ArrayList list = new ArrayList();
        string[] names = Enum.GetNames(typeof(PaperSize));
        for (int i = 0; i < names.Length; i++)
        {
            string name = names[i];
            if (!name.StartsWith(ResourceLookup.GetResourceString(82408)))
            {
                list.Add(name);
            }
        }
        return list;
    }

    /// <summary>
    /// Renames each image saved by one HTML save to the prefix, a counter and the original
    /// extension through a resource format string. The counter starts at 1 for each new instance.
    /// </summary>
    public class ImageNameCallback : IImageSavingCallback
    {
        private int imageCount;
        private readonly string imagesFile;

        public ImageNameCallback(string imagesFile)
        {
            this.imagesFile = imagesFile;
        }

        void IImageSavingCallback.ImageSaving(ImageSavingArgs args)
        {
            imageCount++;
            // Only the extension of the name Aspose proposes is kept; the rest comes from the
            // prefix and counter.
            args.ImageFileName = string.Format(ResourceLookup.GetResourceString(82419), imagesFile, imageCount, Path.GetExtension(args.ImageFileName));
        }
    }

    /// <summary>
    /// Renames fixed-HTML resources into three groups by the prefix of the name Aspose proposes:
    /// two prefixes share one counter and resourceName, one prefix uses a separate font counter and
    /// fontAlias, and one maps to styleAlias plus its extension with no counter. Names matching no
    /// prefix are kept.
    /// </summary>
    public class ResourceNameCallback : IResourceSavingCallback
    {
        private int resourceCount;
        private int fontCount;
        private readonly string resourceName;
        private readonly string fontAlias;
        private readonly string styleAlias;

        public ResourceNameCallback(string strCSSFolderName, string strCSSFilesAlias = "font", string strCSSClassesAlias = "styles")
        {
            this.resourceName = strCSSFolderName;
            this.fontAlias = strCSSFilesAlias;
            this.styleAlias = strCSSClassesAlias;
        }

        void IResourceSavingCallback.ResourceSaving(ResourceSavingArgs args)
        {
            // Both prefixes advance the same counter, so their files are numbered in one sequence.
            if (args.ResourceFileName.StartsWith(ResourceLookup.GetResourceString(82425)) || args.ResourceFileName.StartsWith(ResourceLookup.GetResourceString(82307)))
            {
                resourceCount++;
                args.ResourceFileName = string.Format(ResourceLookup.GetResourceString(82319), resourceName, resourceCount, Path.GetExtension(args.ResourceFileName));
                return;
            }
            // Fonts get their own numbering from 1 under the font alias.
            if (args.ResourceFileName.StartsWith(ResourceLookup.GetResourceString(82325)))
            {
                fontCount++;
                args.ResourceFileName = string.Format(ResourceLookup.GetResourceString(82319), fontAlias, fontCount, Path.GetExtension(args.ResourceFileName));
                return;
            }
            // Every match here gets the same name, so more than one such resource in one save
            // would share a file name.
            if (args.ResourceFileName.StartsWith(ResourceLookup.GetResourceString(82334)))
            {
                args.ResourceFileName = styleAlias + Path.GetExtension(args.ResourceFileName);
            }
        }
    }

    /// <summary>
    /// Swaps one resource extension string for another in proposed image file names.
    /// </summary>
    public class ImageExtensionNormalizer : IImageSavingCallback
    {
        void IImageSavingCallback.ImageSaving(ImageSavingArgs args)
        {
            if (args.ImageFileName.EndsWith(ResourceLookup.GetResourceString(82329)))
            {
                // String.Replace changes every occurrence in the name, not only the one at the end
                // that the EndsWith check looked at.
                args.ImageFileName = args.ImageFileName.Replace(ResourceLookup.GetResourceString(82329), ResourceLookup.GetResourceString(82339));
            }
        }
    }
}
