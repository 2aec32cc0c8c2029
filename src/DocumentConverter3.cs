/*
 * Turns one input document into HTML-like output, or, through the Aspose.Words methods at the end,
 * into PDF, DOC, DOCX, RTF, ODT and other saved formats, all steered by the public option fields
 * of one instance. The HTML paths follow one pattern. DocumentConverter2 writes an intermediate
 * file beside the output, a TextCleaner cleans it and rewrites its links, and ImageConverter moves
 * the page images. UpdateDocumentInfo then sends the text to a file, the clipboard, a CSV row or a
 * set of split pages. CurrentInfo is replaced at the start of each conversion and read later by
 * the CSV and section-title code, so one document's calls must finish before the next begins on
 * the same instance. The private lists of written pages and shape owners carry state between the
 * page-writing loop and the fix-up passes that rewrite shape references across pages.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using NUglify;
using NUglify.Html;
using WordCleaner;

/// <summary>
/// Holds every option as a public field that callers set before calling an export method. The
/// private fields below carry state between calls on the same instance, so one instance should not
/// convert two documents at once.
/// </summary>
public class DocumentConverter3 : ICloneable
{
    public int StartIndex = 1;
    public bool UseDirectLinks;
    public string TempFolderPrefix = "";
    public string LastOutputFile = "";
    public bool KeepSourceFiles;
    /// <summary>
    /// Marker text that SplitIntoPages looks for after a fixed resource prefix to cut the output
    /// into pages. UpdateDocumentInfo may replace it with another resource value when it is a
    /// two-character level form such as a letter followed by a digit.
    /// </summary>
    public string PageNumberToken = ResourceLookup.GetResourceString(96730);
    public bool CreateSupportFiles;
    /// <summary>
    /// Number given to the first page that SplitIntoPages writes. Later pages count up from it, and
    /// blank pages are skipped without using up a number.
    /// </summary>
    public int PageCounter = 1;
    /// <summary>
    /// When it holds any entries, ExportPages and ExportSections export only the page or section
    /// numbers present as keys. Keys are looked up as boxed ints, so keys stored as strings would
    /// match nothing.
    /// </summary>
    public Hashtable PagesByNumber = new Hashtable();
    /// <summary>
    /// In ExportPages this drops the per-page suffix from the file name and stops the loop after
    /// the first page that passes the PagesByNumber filter.
    /// </summary>
    public bool SinglePageOutput;
    public ExportSettings ExportTemplate;
    public string OutputExtension = ResourceLookup.GetResourceString(96750);
    public OutputType OutputFormat;
    public ImageType ImageFormat;
    /// <summary>
    /// Passed to ImageConverter as the image resolution, and also reused by SavePdf as the JPEG
    /// quality when ImageFormat is JPG.
    /// </summary>
    public int ImageResolution = ConstantTables.GetInt(274);
    public bool EmbedResources;
    public int MaxImageWidth = ConstantTables.GetInt(240);
    /// <summary>
    /// When false, the cleaned text goes through CollapseSpacing. When true, that step runs only
    /// together with image inlining, and only if EmbedResources is also set.
    /// </summary>
    public bool CleanupTempFolder = true;
    public string OutputFolder;
    public string ImageFolder;
    public string OutputFileName;
    public bool UseSubfolders;
    public string CustomCss = string.Empty;
    public CSSType CssPlacement = CSSType.NormalCSS;
    public string CssFileName = string.Empty;
    public string CssFilePath = string.Empty;
    /// <summary>
    /// Encoding used to read the html argument. FinalizeHtml also uses it as the source encoding
    /// when converting the finished text to OutputEncoding.
    /// </summary>
    public Encoding InputEncoding = Encoding.UTF8;
    /// <summary>
    /// UTF-8 without a byte order mark. When the output code page is UTF-8, WriteOutputFile uses
    /// UseBom rather than this object's own preamble setting.
    /// </summary>
    public Encoding OutputEncoding = new UTF8Encoding(false);
    public bool PreserveLayout = true;
    public bool ExportImages = true;
    public bool EmbedImages;
    public bool MinifyHtml;
    public bool PrettyPrintOutput;
    /// <summary>
    /// Indent string handed to NUglify when PrettyPrintOutput is set.
    /// </summary>
    public string IndentString = ResourceLookup.GetResourceString(96744);
    /// <summary>
    /// Template for the title inserted into each split page. One of the resource keys inside it is
    /// replaced with the page title, the page file name or CurrentInfo.Title.
    /// </summary>
    public string SectionTemplate = string.Empty;
    public bool OptimizeImages;
    public bool EnableScripts = true;
    public bool BackupOriginals = true;
    /// <summary>
    /// Makes FinalizeHtml keep only the body content for every OutputFormat except 3, and makes
    /// NUglify treat the input as a fragment.
    /// </summary>
    public bool MinifyContent;
    public bool KeepHtmlComments;
    /// <summary>
    /// Also makes NUglify treat the input as a fragment, and makes UpdateDocumentInfo fill
    /// CurrentInfo with the input file's times and the input and output names, which the CSV
    /// columns can then read.
    /// </summary>
    public bool FragmentOnly;
    public string Title = string.Empty;
    public bool UseCustomFileNames;
    public HtmlEntityEncoder.ENTITY_TYPE EntityEncoding;
    public EndlineType LineEndingStyle;
    /// <summary>
    /// When not empty, this is treated as the path of a CSV file. WriteOutputFile appends one
    /// record per output to it instead of writing the page, except when LicenseStatusSource reports
    /// app type 2.
    /// </summary>
    public string FileNameTemplate = "";
    /// <summary>
    /// Text placed between CSV fields, both in the header row and in data rows.
    /// </summary>
    public string ListSeparator = ResourceLookup.GetResourceString(96758);
    /// <summary>
    /// Text placed around each CSV field and header name. FormatCsvValue escapes it inside values
    /// with CodeMarker.
    /// </summary>
    public string QuoteMark = ResourceLookup.GetResourceString(96756);
    public string CodeMarker = ResourceLookup.GetResourceString(96754);
    /// <summary>
    /// In BuildCsvRecord this decides whether a header row is put in front of the first record
    /// written to a CSV file that does not exist yet.
    /// </summary>
    public bool ReplaceIllegalChars;
    public bool EnableCache;
    /// <summary>
    /// Column specification parsed by BuildCsvRecord. Each column names a header and a field, and
    /// can add a format type name for FormatCsvValue.
    /// </summary>
    public string SplitPattern = ResourceLookup.GetResourceString(96752);
    /// <summary>
    /// Metadata of the document being converted. It is filled by DocumentConverter2 through a ref
    /// argument and read by the CSV column lookup and the section titles.
    /// </summary>
    public PageDocument CurrentInfo = new PageDocument();
    public bool ShowProgress;
    /// <summary>
    /// Maps a format type name to the instance DynamicCode created for it, so FormatCsvValue builds
    /// each formatter once unless DisableCache is set.
    /// </summary>
    private Hashtable templateCache = new Hashtable();
    /// <summary>
    /// Type name of an object whose string method ApplyOutputTemplate runs over each split page.
    /// Blank text turns that step off.
    /// </summary>
    public string SourceRoot = "";
    /// <summary>
    /// Turns off both the formatter cache in FormatCsvValue and the reuse of the page template
    /// object in ApplyOutputTemplate, so a new instance is created per call.
    /// </summary>
    public bool DisableCache;
    public bool UseBom;
    public bool AllowEmptyOutput = true;
    public bool SuppressWarnings;
    public bool EnableLogging;
    public bool KeepEmptyParagraphs;
    public bool ExportHeaders;
    public ApolloListType ListStyle;
    public bool ExportNotes;
    public bool IncludeHiddenText = true;
    public bool ExportBookmarks;
    public bool ExportHyperlinks;
    public ApolloMathMode MathRendering;
    public PdfConversionMode PdfMode = PdfConversionMode.CONTINOUS;
    public PropertyState MetadataState = PropertyState.AUTO;
    public PdfCompliance PdfComplianceLevel = PdfCompliance.PDF17;
    public PdfFontEmbeddingMode PdfFontEmbedding = PdfFontEmbeddingMode.NON_STANDARD;
    public bool EmbedFullFonts;
    public bool PreserveFormFields;
    public bool ExportStructure;
    public bool CustomMargins;
    public double LeftMarginMm;
    public double TopMarginMm;
    public double BottomMarginMm;
    public double RightMarginMm;
    /// <summary>
    /// A negative value keeps the loaded document's paper size. Other values are cast straight to
    /// Aspose.Words.PaperSize.
    /// </summary>
    public int PaperSizeCode = -1;
    public PageOrientation PageOrientationSetting;
    public bool AutoFitTables = true;
    public bool SplitPagesIntoFiles = true;
    public bool MinifyCssOption = true;
    public bool AllowOverwrite = true;
    public bool GenerateIndex;
    public FixedHtmlPageAlignment PageAlignment = FixedHtmlPageAlignment.CENTER;
    public bool EmbedStyles = true;
    public double ImageScaleFactor = ConstantTables.GetDouble(8);
    public bool ScaleImages = true;
    public double ImageSpacing = ConstantTables.GetDouble(15);
    public bool ConvertSymbols;
    public bool SkipMinify;
    public bool WriteToConsole;
    public ImagesSaveType ImageSaveMode;
    public string ImageUrlPrefix = "";
    public string HeaderText = string.Empty;
    public string FooterText = string.Empty;
    public bool ShowWatermark;
    public HeadersAndFootersMode HeaderFooterMode = HeadersAndFootersMode.FIRST_SECTION_HEADER_LAST_SECTION_FOOTER;
    public bool ApplyFileNameFilter = true;
    public string FileNameSeparator = ResourceLookup.GetResourceString(96760);
    /// <summary>
    /// When set, ComputeOutputPath hands its result to GetUniqueOutputPath, which adds a counter
    /// until the path is free.
    /// </summary>
    public bool UseTempFile;
    /// <summary>
    /// ApplyFileNameRules lower-cases output names when the numeric value is 1, upper-cases them
    /// when it is 2, and leaves them alone when it is 0.
    /// </summary>
    public FileNameCase FileNameCaseMode = FileNameCase.LOWER_CASE;
    public bool ForceOverwrite;
    public string ConvertMessages = "";
    /// <summary>
    /// Exclusive upper bound for random.Next(1, watermarkRange) in ScrambleMatch, so a match is
    /// changed with probability 1/(watermarkRange-1). The starting 7 gives 1 in 6. ApplyWatermark
    /// lowers it for small match counts and leaves the previous value when no band applies.
    /// </summary>
    private int watermarkRange = 7;
    /// <summary>
    /// Seeded from the current millisecond, so two instances created in the same millisecond
    /// produce the same sequence.
    /// </summary>
    private Random random = new Random(DateTime.Now.Millisecond);
    /// <summary>
    /// Path of the index page for a split run. SplitIntoPages computes it only while it is empty,
    /// and UpdateDocumentInfo clears it before each new split.
    /// </summary>
    private string indexFilePath = string.Empty;
    /// <summary>
    /// Index page text built up across all pages of one split run, including recursive sub-splits,
    /// and written once when the run finishes.
    /// </summary>
    private string indexContent = string.Empty;
    /// <summary>
    /// Deepest nested split level, taken from the digit of a two-character PageNumberToken. A value
    /// of 1 turns off nested splitting.
    /// </summary>
    private int maxPageLevel = 1;
    /// <summary>
    /// Current nesting depth while SplitIntoPages calls itself. It is raised before a nested split
    /// and lowered after it.
    /// </summary>
    private int pageLevel = 1;
    /// <summary>
    /// Written page files whose text contains the ContainsVmlMarkup marker. Only these are
    /// rewritten by FixSplitShapeReferences.
    /// </summary>
    private ArrayList vmlPages = new ArrayList();
    /// <summary>
    /// Maps a shape id to the file name of the first written page that defines it. Each fix-up pass
    /// rebuilds it from scratch.
    /// </summary>
    private Hashtable shapeOwners = new Hashtable();
    /// <summary>
    /// Every page file written in the current split or page export, in write order. The fix-up
    /// passes read these files back from disk.
    /// </summary>
    private ArrayList writtenPages = new ArrayList();

    /// <summary>
    /// Loads the html argument through the cleaner with InputEncoding and passes the text on as the
    /// cleaning input for ConvertDocumentPage.
    /// </summary>
    public void SaveHtmlDocument(string inputFile, string outputFile, string html, TextCleaner cleaner, ref AppSettings settings)
    {
        string cleaned = cleaner.ReadTextFile(html, InputEncoding);
        ConvertDocumentPage(inputFile, outputFile, cleaned, cleaner, ref settings);
    }

    /// <summary>
    /// Sets CssFilePath, and for placement 3 also CssFileName, for the output being produced.
    /// Placement 4 puts the file under the output folder, using CssFileName as a folder prefix when
    /// it has no file part. Placement 3 names the file after the output. Other placements change
    /// nothing.
    /// </summary>
    private void PrepareCssFile(string outputFile, string baseName)
    {
        string cssFolder;
        if ((int)CssPlacement == 4)
        {
            // A CssFileName with no file part, such as "styles\" or empty text, gets the base name
            // and the resource suffix appended. For output C:\out\doc.htm and "styles\", the path
            // becomes C:\out\styles\doc plus the suffix.
            if (Path.GetFileName(CssFileName) == "")
            {
                CssFilePath = string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), CssFileName, baseName, ResourceLookup.GetResourceString(68745));
            }
            else
            {
                CssFilePath = string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), CssFileName);
            }
            cssFolder = Path.GetDirectoryName(CssFilePath);
            // The folder that will hold the stylesheet is created here, so later writes to
            // CssFilePath do not fail on a missing folder.
            if (!Directory.Exists(cssFolder))
            {
                Directory.CreateDirectory(cssFolder);
                return;
            }
        }
        else if ((int)CssPlacement == 3)
        {
            // Both fields are overwritten on every call, so with placement 3 each output gets a
            // stylesheet named after its own base name, such as doc plus the suffix for doc.htm.
            CssFileName = baseName + ResourceLookup.GetResourceString(68745);
            CssFilePath = string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), baseName, ResourceLookup.GetResourceString(68745));
        }
    }

    /// <summary>
    /// Runs the full flow for one flowing HTML document. It converts to an intermediate file,
    /// cleans it against the html text, handles images either in ImageFolder or in a folder named
    /// after the output, removes the intermediate file and hands the result to UpdateDocumentInfo.
    /// The order matters because each image step rewrites links that the previous steps produced.
    /// </summary>
    public void ConvertDocumentPage(string inputFile, string outputFile, string html, TextCleaner cleaner, ref AppSettings settings)
    {
        string baseName = Path.GetFileNameWithoutExtension(outputFile);
        // Honours OutputFolder, so the intermediate file and image folder land there rather than
        // next to outputFile when that field is set.
        string basePath = GetOutputBasePath(outputFile);
        string htmlFile = string.Concat(basePath, OutputExtension);
        string tempFolder = basePath;
        // Runs before conversion because this instance, with its CssFilePath already set, is
        // passed into DocumentConverter2.
        PrepareCssFile(outputFile, baseName);
        // A fresh object is needed because DocumentConverter2 fills it by reference. Metadata left
        // over from the previous document would otherwise leak into CSV columns and titles.
        CurrentInfo = new PageDocument();
        bool converted = false;
        // The suffix that, appended to the base path, gives the folder the converter writes
        // images into.
        string suffix = "";
        DocumentConverter2.ConvertDocumentToHtml(inputFile, htmlFile, this, basePath + suffix, ref CurrentInfo);
        tempFolder += suffix;
        if (converted && EmbedResources && settings != null)
        {
            settings.Messages.Add(ResourceLookup.GetResourceString(68754));
        }
        // The cleaner gets both the intermediate file's text and the html text loaded earlier, and
        // CurrentInfo is passed along with them.
        string result = cleaner.CleanWithRules(cleaner.ReadSourceFile(htmlFile), html, EmbedImages, CurrentInfo);
        ImageType imageType = ImageFormat;
        int resolution = ImageResolution;
        ArrayList images = new ArrayList();
        // Only when resources are embedded are image sizes collected and their markup stripped, so
        // ReplaceImageLinks can restore the sizes after inlining.
        if (EmbedResources)
        {
            images = ExtractImageInfos(ref result);
        }
        // With an image folder configured, images are moved out of the temporary folder into
        // ImageFolder, and the links are rewritten to the URL that GetImageUrl builds.
        if (ImageFolder != null)
        {
            string imageName = string.Concat(baseName, suffix);
            ImageConverter.QueueImageConversionWithList(tempFolder, ImageFolder, baseName, imageType, resolution, MaxImageWidth, EmbedResources, settings.ConsoleOutput, images);
            string imageUrl = GetImageUrl(baseName);
            result = cleaner.RewriteImagePaths(result, imageName, imageUrl, imageType);
            if (Directory.Exists(tempFolder))
            {
                // Directory.Delete with recursive set to false only removes an empty folder. If
                // image files are still in the temporary folder, the call throws IOException.
                Directory.Delete(tempFolder, false);
            }
            if (!CleanupTempFolder)
            {
                result = cleaner.CollapseSpacing(result);
            }
            else if (EmbedResources)
            {
                result = cleaner.CollapseSpacing(result);
                string imageFolderPath = ImageFolder;
                // A rooted ImageFolder is read as it is. A relative one is resolved against the
                // parent of the temporary folder after a character replacement taken from
                // resources.
                if (Path.IsPathRooted(ImageFolder))
                {
                    result = cleaner.InlineImagesFromFolder(result, imageFolderPath, baseName);
                }
                else
                {
                    imageFolderPath = string.Concat(Path.GetDirectoryName(tempFolder), Path.DirectorySeparatorChar.ToString(), ImageFolder.Replace(ResourceLookup.GetResourceString(68889), ResourceLookup.GetResourceString(68903)));
                    result = cleaner.InlineImagesFromFolder(result, imageFolderPath, baseName);
                }
                // Restores the collected width and height on images after inlining, matching each
                // file against the sizes that ExtractImageInfos gathered.
                if (images.Count > 0)
                {
                    result = ReplaceImageLinks(result, imageFolderPath, baseName, images);
                }
            }
        }
        else
        {
            // Without ImageFolder the images stay in the folder named after the output, and both
            // the source and target folders passed to ImageConverter are that folder.
            ImageConverter.QueueImageConversionWithList(tempFolder, tempFolder, baseName, imageType, resolution, MaxImageWidth, EmbedResources, settings.ConsoleOutput, images);
            string imageName = string.Concat(baseName, suffix);
            result = cleaner.RewriteImageUrls(result, imageName, imageType);
            if (!CleanupTempFolder)
            {
                result = cleaner.CollapseSpacing(result);
            }
            else if (EmbedResources)
            {
                result = cleaner.CollapseSpacing(result);
                // Inlining here uses a fixed resource name instead of baseName as the file name
                // prefix, which differs from the ImageFolder branch above.
                result = cleaner.InlineImagesFromFolder(result, tempFolder, ResourceLookup.GetResourceString(68901));
                if (images.Count > 0)
                {
                    result = ReplaceImageLinks(result, tempFolder, ResourceLookup.GetResourceString(68901), images);
                }
            }
            // OptimizeImages asks the cleaner to set image dimensions from the files in the
            // temporary folder. This only happens in the branch without ImageFolder.
            if (OptimizeImages)
            {
                result = cleaner.SetImageDimensions(result, tempFolder, imageName);
            }
        }
        // The intermediate file is kept only in output mode 2. Every other mode deletes it before
        // the result is written.
        if (File.Exists(htmlFile) && (int)settings.OutputMode != 2)
        {
            File.Delete(htmlFile);
        }
        // The format conversion runs last, on the text whose image links were already rewritten,
        // and before the metadata and watermark step in UpdateDocumentInfo.
        result = cleaner.ConvertDocument(result, OutputFormat);
        UpdateDocumentInfo(result, inputFile, outputFile, ref settings);
    }

    /// <summary>
    /// Collects image sizes from two resource patterns and then removes that markup from html
    /// through the ref parameter. The first pattern captures path, height and width in groups 1, 2
    /// and 3, and the second uses the same order. int.Parse throws FormatException if a size group
    /// is not a plain integer.
    /// </summary>
    private ArrayList ExtractImageInfos(ref string html)
    {
        MatchCollection links = Regex.Matches(html, ResourceLookup.GetResourceString(68911), (RegexOptions)ConstantTables.GetInt(11));
        ArrayList images = new ArrayList();
        foreach (Match link in links)
        {
            ImageInfo info = new ImageInfo();
            info.Width = int.Parse(link.Groups[3].Value);
            info.Height = int.Parse(link.Groups[2].Value);
            info.Name = Path.GetFileName(link.Groups[1].Value);
            images.Add(info);
        }
        foreach (Match cell in Regex.Matches(html, ResourceLookup.GetResourceString(69096), (RegexOptions)ConstantTables.GetInt(11)))
        {
            ImageInfo info = new ImageInfo();
            info.Name = Path.GetFileName(cell.Groups[1].Value);
            info.Height = int.Parse(cell.Groups[2].Value);
            info.Width = int.Parse(cell.Groups[3].Value);
            images.Add(info);
        }
        // These two replacements run after both scans, so the sizes are read before the markup
        // holding them is rewritten and removed.
        html = Regex.Replace(html, ResourceLookup.GetResourceString(69044), ResourceLookup.GetResourceString(69202));
        html = Regex.Replace(html, ResourceLookup.GetResourceString(69223), "");
        return images;
    }

    /// <summary>
    /// For each file in folder whose name starts with baseName plus the resource pattern and whose
    /// extension ImageConverter supports, this applies the height and width of every ImageInfo
    /// whose name starts with the file's name without extension. A missing folder returns html
    /// unchanged.
    /// </summary>
    private string ReplaceImageLinks(string html, string folder, string baseName, ArrayList images)
    {
        if (Directory.Exists(folder))
        {
            string[] files = Directory.GetFiles(folder, baseName + ResourceLookup.GetResourceString(69232));
            for (int i = 0; i < files.Length; i++)
            {
                string file = files[i];
                if (ImageConverter.IsSupportedImageFile(Path.GetExtension(file)))
                {
                    foreach (ImageInfo info in images)
                    {
                        // The test is a prefix match, so an entry named doc_10.png also matches
                        // the file doc_1.png. Several entries can be applied to one file in list
                        // order.
                        if (!info.Name.StartsWith(Path.GetFileNameWithoutExtension(file)))
                        {
                            continue;
                        }
                        // The height goes into the first pattern built around the file name and
                        // the width into the second. Both patterns come from resources and include
                        // the escaped file name.
                        html = Regex.Replace(html, ResourceLookup.GetResourceString(69244) + Path.GetFileName(file) + ResourceLookup.GetResourceString(69136), ResourceLookup.GetResourceString(69162) + info.Height.ToString(), (RegexOptions)ConstantTables.GetInt(11));
                        html = Regex.Replace(html, ResourceLookup.GetResourceString(69244) + Path.GetFileName(file) + ResourceLookup.GetResourceString(69174), ResourceLookup.GetResourceString(69162) + info.Width.ToString(), (RegexOptions)ConstantTables.GetInt(11));
                    }
                }
            }
        }
        return html;
    }

    /// <summary>
    /// Loads the html argument with InputEncoding and passes the text to SaveFileWithStyle, which
    /// does no image handling.
    /// </summary>
    public void SaveFormattedPage(string inputFile, string outputFile, string html, TextCleaner cleaner, ref AppSettings settings)
    {
        string cleaned = cleaner.ReadTextFile(html, InputEncoding);
        SaveFileWithStyle(inputFile, outputFile, cleaned, cleaner, ref settings);
    }

    /// <summary>
    /// Converts to the intermediate file with an empty image folder argument, cleans it, deletes
    /// the intermediate file unless output mode is 2, and passes the text to UpdateDocumentInfo. No
    /// images are moved or rewritten.
    /// </summary>
    public void SaveFileWithStyle(string inputFile, string outputFile, string html, TextCleaner cleaner, ref AppSettings settings)
    {
        string htmlFile = GetOutputBasePath(outputFile) + OutputExtension;
        CurrentInfo = new PageDocument();
        DocumentConverter2.ConvertDocumentToHtml(inputFile, htmlFile, this, "", ref CurrentInfo);
        string result = cleaner.CleanWithRules(cleaner.ReadSourceFile(htmlFile), html, EmbedImages, CurrentInfo);
        if (File.Exists(htmlFile) && (int)settings.OutputMode != 2)
        {
            File.Delete(htmlFile);
        }
        UpdateDocumentInfo(result, inputFile, outputFile, ref settings);
    }

    /// <summary>
    /// Loads the html argument with InputEncoding and passes the text to ExportSections, which
    /// writes one output per section.
    /// </summary>
    public void SaveSinglePage(string inputFile, string outputFile, string html, TextCleaner cleaner, ref AppSettings settings)
    {
        string cleaned = cleaner.ReadTextFile(html, InputEncoding);
        ExportSections(inputFile, outputFile, cleaned, cleaner, ref settings);
    }

    /// <summary>
    /// This method and the five Export methods after it all call SaveByExtension. The saved format
    /// comes from outputFile's extension, and option decides whether the watermark and protection
    /// are added.
    /// </summary>
    public void ExportPlainText(string inputFile, string outputFile, bool option)
    {
        SaveByExtension(inputFile, outputFile, option);
    }

    public void ExportMarkdown(string inputFile, string outputFile, bool option)
    {
        SaveByExtension(inputFile, outputFile, option);
    }

    public void ExportXml(string inputFile, string outputFile, bool option)
    {
        SaveByExtension(inputFile, outputFile, option);
    }

    public void ExportRichText(string inputFile, string outputFile, bool option)
    {
        SaveByExtension(inputFile, outputFile, option);
    }

    public void ExportEpub(string inputFile, string outputFile, bool option)
    {
        SaveByExtension(inputFile, outputFile, option);
    }

    public void ExportChm(string inputFile, string outputFile, bool option)
    {
        SaveByExtension(inputFile, outputFile, option);
    }

    /// <summary>
    /// Filter of the open-file dialog: the document types the converters read, then all files.
    /// </summary>
    public static string GetDialogFilters()
    {
        return "Documents|*.doc;*.docx;*.docm;*.dot;*.dotx;*.dotm;*.rtf;*.odt;*.txt;*.htm;*.html;*.xml;*.wpd;*.pdf|All files|*.*";
    }

    /// <summary>
    /// MemberwiseClone makes a shallow copy. The clone shares CurrentInfo, PagesByNumber, the
    /// template cache, the page lists and the encodings with the original, so changing one of those
    /// objects affects both.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }

    /// <summary>
    /// Returns imageFolder when it is relative. A rooted or null imageFolder falls back to the last
    /// segment of folder. The result then has a resource replacement applied, so it can be used as
    /// a link component.
    /// </summary>
    public string GetFolderName(string folder, string imageFolder)
    {
        string name = "";
        if (imageFolder != null)
        {
            name = imageFolder;
            if (Path.IsPathRooted(imageFolder))
            {
                name = new DirectoryInfo(folder).Name;
            }
        }
        else
        {
            name = new DirectoryInfo(folder).Name;
        }
        return name.Replace(ResourceLookup.GetResourceString(69426), ResourceLookup.GetResourceString(69424));
    }

    /// <summary>
    /// Drops the first three characters of the full path, which removes a drive root such as "C:\".
    /// For example C:\img\pics becomes img\pics before the resource replacement. A path of three
    /// characters or fewer gives empty text, and a relative path is returned unchanged.
    /// </summary>
    public string GetRelativePath(string path)
    {
        if (Path.IsPathRooted(path))
        {
            string fullPath = Path.GetFullPath(path);
            string relative = "";
            if (fullPath.Length > 3)
            {
                relative = fullPath.Substring(3, fullPath.Length - 3);
            }
            return relative.Replace(ResourceLookup.GetResourceString(69438), ResourceLookup.GetResourceString(69436));
        }
        return path;
    }

    /// <summary>
    /// Every written page goes through FinalizeHtml first. The output then goes to exactly one
    /// place: a CSV record (when FileNameTemplate is set and the app type is not 2), the console,
    /// or the file at path.
    /// </summary>
    private void WriteOutputFile(string path, string content)
    {
        string result = FinalizeHtml(content, InputEncoding, OutputEncoding);
        if (FileNameTemplate != null && FileNameTemplate.Length > 0)
        {
            if ((int)LicenseStatusSource.GetAppType() != 2)
            {
                // In CSV mode the path argument is not used. Each page turns into one appended CSV
                // record instead of a file.
                AppendToCsv(result);
                return;
            }
        }
        if (WriteToConsole)
        {
            Console.Out.WriteLine(result);
            return;
        }
        // A non-UTF-8 target uses OutputEncoding directly. UTF-8 output is written with a new
        // UTF8Encoding whose BOM follows UseBom.
        if (OutputEncoding.CodePage != Encoding.UTF8.CodePage)
        {
            File.WriteAllText(path, result, OutputEncoding);
            return;
        }
        File.WriteAllText(path, result, new UTF8Encoding(UseBom));
    }

    /// <summary>
    /// Appends one record built by BuildCsvRecord to the file named by FileNameTemplate, resolved
    /// to a full path. UTF-8 records are written without a BOM whatever UseBom says.
    /// </summary>
    private void AppendToCsv(string content)
    {
        string record = BuildCsvRecord(content);
        string csvPath = Path.GetFullPath(FileNameTemplate);
        if (OutputEncoding.CodePage != Encoding.UTF8.CodePage)
        {
            File.AppendAllText(csvPath, record, OutputEncoding);
            return;
        }
        File.AppendAllText(csvPath, record, new UTF8Encoding(false));
    }

    /// <summary>
    /// Splits SplitPattern into columns with a resource-built regex and makes two passes over them.
    /// The first builds the quoted header row from the text before a separator character in each
    /// column. The second builds the data row. Blank columns are skipped in both passes, so header
    /// and data fields stay aligned.
    /// </summary>
    private string BuildCsvRecord(string content)
    {
        string[] columns = Regex.Split(SplitPattern, ResourceLookup.GetResourceString(69434) + Regex.Escape(ResourceLookup.GetResourceString(69573)) + ResourceLookup.GetResourceString(69571), (RegexOptions)ConstantTables.GetInt(14));
        string header = "";
        for (int i = 0; i < columns.Length; i++)
        {
            string column = columns[i];
            if (column.Trim().Length != 0)
            {
                if (header.Length > 0)
                {
                    header += ListSeparator;
                }
                // The header name is the text before the first separator character in the column,
                // wrapped in QuoteMark.
                string[] parts = column.Split((char)ConstantTables.GetInt(308));
                if (parts.Length == 0)
                {
                    throw ErrorFactory.Create(ResourceLookup.GetResourceString(69583) + column);
                }
                header = header + QuoteMark + parts[0] + QuoteMark;
            }
        }
        header += Environment.NewLine;
        string record = "";
        for (int i = 0; i < columns.Length; i++)
        {
            string column = columns[i];
            if (column.Trim().Length != 0)
            {
                if (record.Length > 0)
                {
                    record += ListSeparator;
                }
                // Each column is split again with a second pattern, and blank parts are dropped.
                // parts[1] is the field name and parts[2] is an optional format type name with
                // surrounding quotes trimmed. A column that splits into only one part ends up with
                // an empty field and no format.
                string[] parts = Regex.Split(column, ResourceLookup.GetResourceString(69434) + Regex.Escape(ResourceLookup.GetResourceString(69573)) + ResourceLookup.GetResourceString(69592), (RegexOptions)ConstantTables.GetInt(14));
                parts = RemoveBlankEntries(parts);
                if (parts.Length < 1)
                {
                    throw ErrorFactory.Create(ResourceLookup.GetResourceString(69583) + column);
                }
                string field = "";
                if (parts.Length >= 2)
                {
                    field = parts[1];
                }
                string format = "";
                if (parts.Length >= 3)
                {
                    format = parts[2].Trim().Trim('"', '\'');
                }
                // A field equal, after upper-casing, to one resource keyword means the page
                // content itself. Other fields are looked up in CurrentInfo. A field that names no
                // metadata is written as its own literal text with quotes trimmed.
                if (field.Trim().ToUpper() == ResourceLookup.GetResourceString(69604))
                {
                    record += FormatCsvValue(content, format);
                }
                else
                {
                    string value = GetMetadataValue(field);
                    if (value != null)
                    {
                        record += FormatCsvValue(value, format);
                    }
                    else
                    {
                        record += FormatCsvValue(field.Trim().Trim('"', '\''), format);
                    }
                }
            }
        }
        record += Environment.NewLine;
        // A header is put in front only when the CSV file does not exist yet and
        // ReplaceIllegalChars is set. For example, the first record of a new file gets the header
        // line followed by the data line.
        if (!File.Exists(Path.GetFullPath(FileNameTemplate)) && ReplaceIllegalChars)
        {
            record = header + record;
        }
        return record;
    }

    /// <summary>
    /// Returns the items that are not blank, in their original order. For example ["a", " ", "b"]
    /// gives ["a", "b"].
    /// </summary>
    private string[] RemoveBlankEntries(string[] items)
    {
        ArrayList kept = new ArrayList();
        for (int i = 0; i < items.Length; i++)
        {
            string item = items[i];
            if (item.Trim().Length > 0)
            {
                kept.Add(item);
            }
        }
        string[] result = new string[kept.Count];
        int index = 0;
        foreach (string item in kept)
        {
            result[index] = item;
            index++;
        }
        return result;
    }

    /// <summary>
    /// Upper-cases key and compares it with resource names, returning the matching CurrentInfo
    /// property. Unknown keys return null, which tells BuildCsvRecord to use the key as literal
    /// text. Revision is the one numeric property and is returned with ToString.
    /// </summary>
    private string GetMetadataValue(string key)
    {
        string name = key.ToUpper();
        if (name == ResourceLookup.GetResourceString(65601)) return CurrentInfo.Url;
        if (name == ResourceLookup.GetResourceString(69625)) return CurrentInfo.Keywords;
        if (name == ResourceLookup.GetResourceString(69538)) return CurrentInfo.ModifiedAt;
        if (name == ResourceLookup.GetResourceString(65551)) return CurrentInfo.Prefix;
        if (name == ResourceLookup.GetResourceString(69622)) return CurrentInfo.Author;
        if (name == ResourceLookup.GetResourceString(69518)) return CurrentInfo.Template;
        if (name == ResourceLookup.GetResourceString(65647)) return CurrentInfo.Revision.ToString();
        if (name == ResourceLookup.GetResourceString(65543)) return CurrentInfo.Footer;
        if (name == ResourceLookup.GetResourceString(65616)) return CurrentInfo.Source;
        if (name == ResourceLookup.GetResourceString(69559)) return CurrentInfo.Category;
        if (name == ResourceLookup.GetResourceString(69564)) return CurrentInfo.Description;
        if (name == ResourceLookup.GetResourceString(69521)) return CurrentInfo.CreatedAt;
        if (name == ResourceLookup.GetResourceString(65662)) return CurrentInfo.Header;
        if (name == ResourceLookup.GetResourceString(69630)) return CurrentInfo.Subject;
        if (name == ResourceLookup.GetResourceString(69612)) return CurrentInfo.Title;
        if (name == ResourceLookup.GetResourceString(65641)) return CurrentInfo.Output;
        return null;
    }

    /// <summary>
    /// A non-blank format names a type that DynamicCode creates, and its string method transforms
    /// value. The value is then escaped and wrapped in QuoteMark. For example, with a double quote
    /// as QuoteMark, a quote inside the value is prefixed by CodeMarker before the whole value is
    /// quoted.
    /// </summary>
    private string FormatCsvValue(string value, string format)
    {
        if (format.Trim().Length > 0)
        {
            // The cache is only read when DisableCache is off, and only written after a miss, so
            // Hashtable.Add never sees a duplicate format key.
            if (templateCache.Contains(format) && !DisableCache)
            {
                value = DynamicCode.InvokeStringMethod(templateCache[format], value);
            }
            else
            {
                object template = DynamicCode.CreateInstanceByName(format);
                if (!DisableCache)
                {
                    templateCache.Add(format, template);
                }
                value = DynamicCode.InvokeStringMethod(template, value);
            }
        }
        // Rewrites each occurrence of the escaped marker-and-quote sequence into the replacement
        // made of CodeMarker and a resource suffix, so quotes inside the value cannot end the
        // field early.
        string result = Regex.Replace(value, ResourceLookup.GetResourceString(65559) + Regex.Escape(CodeMarker + QuoteMark) + ResourceLookup.GetResourceString(65554), CodeMarker + ResourceLookup.GetResourceString(65553), (RegexOptions)ConstantTables.GetInt(11));
        result = QuoteMark + result + QuoteMark;
        return result;
    }

    /// <summary>
    /// Applies the final text steps in a fixed order: body extraction, optional removal of some
    /// markup, line-ending symbol and entity conversion, line-ending normalisation, charset
    /// declaration, encoding conversion, and finally NUglify. The charset is rewritten before
    /// NUglify runs, so pretty printing or minifying keeps the updated declaration.
    /// </summary>
    private string FinalizeHtml(string html, Encoding sourceEncoding, Encoding targetEncoding)
    {
        if (MinifyContent && (int)OutputFormat != 3)
        {
            html = ExtractBodyContent(html);
        }
        if (SkipMinify)
        {
            // With SkipMinify set, two resource patterns are removed for OutputFormat values 0 and
            // 1 and the one stored at ConstantTables entry 88. Other formats keep them.
            if ((int)OutputFormat == 1 || (int)OutputFormat == 0 || (int)OutputFormat == ConstantTables.GetInt(88))
            {
                html = Regex.Replace(html, ResourceLookup.GetResourceString(65564), "", (RegexOptions)ConstantTables.GetInt(14));
                html = Regex.Replace(html, ResourceLookup.GetResourceString(65755), "", (RegexOptions)ConstantTables.GetInt(14));
            }
        }
        if (ConvertSymbols)
        {
            // The replacement line ending depends on LineEndingStyle: value 1 and value 2 pick
            // their own resource strings, and anything else keeps the default one.
            string lineEnd = ResourceLookup.GetResourceString(65671);
            if ((int)LineEndingStyle == 1)
            {
                lineEnd = ResourceLookup.GetResourceString(65666);
            }
            else if ((int)LineEndingStyle == 2)
            {
                lineEnd = ResourceLookup.GetResourceString(65664);
            }
            html = Regex.Replace(html, ResourceLookup.GetResourceString(65678), lineEnd, (RegexOptions)ConstantTables.GetInt(14));
        }
        // Value 0 leaves characters as they are. Values 1 and 2 run HtmlEntityEncoder with the
        // matching entity type.
        if ((int)EntityEncoding != 0)
        {
            HtmlEntityEncoder encoder = new HtmlEntityEncoder();
            if ((int)EntityEncoding == 1)
            {
                html = encoder.ConvertWithEntityType(html, (HtmlEntityEncoder.ENTITY_TYPE)1);
            }
            if ((int)EntityEncoding == 2)
            {
                html = encoder.ConvertWithEntityType(html, (HtmlEntityEncoder.ENTITY_TYPE)2);
            }
        }
        // Normalises line endings after entity encoding by replacing the default resource line
        // ending with the style chosen by LineEndingStyle. Style 0 leaves the text unchanged.
        if ((int)LineEndingStyle == 1)
        {
            html = Regex.Replace(html, ResourceLookup.GetResourceString(65671), ResourceLookup.GetResourceString(65666), (RegexOptions)ConstantTables.GetInt(14));
        }
        else if ((int)LineEndingStyle == 2)
        {
            html = Regex.Replace(html, ResourceLookup.GetResourceString(65671), ResourceLookup.GetResourceString(65664), (RegexOptions)ConstantTables.GetInt(14));
        }
        // For a non-UTF-8 target, an existing charset declaration is replaced with
        // OutputEncoding.WebName. If none matches, a declaration is inserted at another resource
        // anchor.
        if (targetEncoding.CodePage != Encoding.UTF8.CodePage)
        {
            if (Regex.IsMatch(html, ResourceLookup.GetResourceString(65680), RegexOptions.IgnoreCase))
            {
                html = Regex.Replace(html, ResourceLookup.GetResourceString(65699), string.Concat(ResourceLookup.GetResourceString(65862), OutputEncoding.WebName, ResourceLookup.GetResourceString(65861)), (RegexOptions)ConstantTables.GetInt(11));
            }
            else
            {
                html = Regex.Replace(html, ResourceLookup.GetResourceString(65859), string.Concat(ResourceLookup.GetResourceString(65862), OutputEncoding.WebName, ResourceLookup.GetResourceString(65903)), (RegexOptions)ConstantTables.GetInt(11));
            }
        }
        // Compares the encoding objects by reference, not by code page. The defaults Encoding.UTF8
        // and new UTF8Encoding(false) are different objects, so this UTF-8 round trip runs by
        // default and leaves the text unchanged. Characters the target encoding cannot hold come
        // out as its replacement fallback.
        if ((object)sourceEncoding != (object)targetEncoding)
        {
            byte[] sourceBytes = sourceEncoding.GetBytes(html);
            byte[] targetBytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceBytes);
            html = targetEncoding.GetString(targetBytes);
        }
        // PrettyPrintOutput takes priority. MinifyHtml is only used when pretty printing is off,
        // and both modes minify embedded CSS and scripts.
        if (PrettyPrintOutput)
        {
            HtmlSettings settings = HtmlSettings.Pretty();
            settings.Indent = IndentString;
            settings.OutputTextNodesOnNewLine = false;
            settings.PrettyPrint = true;
            if (MinifyContent || FragmentOnly)
            {
                settings.IsFragmentOnly = true;
            }
            settings.MinifyCss = true;
            settings.MinifyJs = true;
            UglifyResult result = Uglify.Html(html, settings, (string)null);
            html = result.Code;
        }
        else if (MinifyHtml)
        {
            // Minifying starts from the pretty preset and then turns off pretty printing, removes
            // attribute quotes where possible, and sets the JS and CSS output modes to enum value
            // 0.
            HtmlSettings settings = HtmlSettings.Pretty();
            settings.PrettyPrint = false;
            settings.RemoveAttributeQuotes = true;
            settings.MinifyJs = true;
            settings.JsSettings.OutputMode = (OutputMode)0;
            settings.MinifyCss = true;
            settings.CssSettings.OutputMode = (OutputMode)0;
            if (MinifyContent || FragmentOnly)
            {
                settings.IsFragmentOnly = true;
            }
            UglifyResult result = Uglify.Html(html, settings, (string)null);
            html = result.Code;
        }
        return html;
    }

    /// <summary>
    /// Keeps only the content of the body element, so the output is a fragment. Text without a
    /// body element is returned unchanged.
    /// </summary>
    private static string ExtractBodyContent(string html)
    {
        HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
        document.LoadHtml(html);
        HtmlAgilityPack.HtmlNode body = document.DocumentNode.SelectSingleNode("//body");
        return body == null ? html : body.InnerHtml;
    }

    /// <summary>
    /// Clamps ratio to a lower bound from ConstantTables and returns the whole text at or above an
    /// upper bound. Otherwise it starts at Length × ratio and moves forward to the first separator
    /// character, keeping that character. For a 100-character text and a ratio of 0.3 the scan
    /// starts at index 30. With no separator after that point, the whole text comes back.
    /// </summary>
    private string TruncateAtSeparator(string text, double ratio)
    {
        if (ratio < ConstantTables.GetDouble(7))
        {
            ratio = ConstantTables.GetDouble(7);
        }
        if (ratio >= ConstantTables.GetDouble(5))
        {
            return text;
        }
        int index = Convert.ToInt32(text.Length * ratio);
        while (text[index] != ConstantTables.GetInt(163) && index < text.Length - 1)
        {
            index++;
        }
        if (index < text.Length)
        {
            index++;
        }
        return text.Substring(0, index);
    }

    /// <summary>
    /// Replaces a match with its group 1 cut near the ConstantTables ratio, wrapped in two resource
    /// strings.
    /// </summary>
    private string TruncateMatch(Match match)
    {
        string value = match.Groups[1].Value;
        return ResourceLookup.GetResourceString(65898) + TruncateAtSeparator(value, ConstantTables.GetDouble(11)) + ResourceLookup.GetResourceString(65908);
    }

    /// <summary>
    /// Keeps the opening text in group 1, scrambles the inner text in group 2 through
    /// ApplyWatermark, and appends a resource closing string. The result only rewrites the region
    /// the caller's pattern matched.
    /// </summary>
    private string WatermarkMatch(Match match)
    {
        string value = match.Groups[2].Value;
        return match.Groups[1].Value + ApplyWatermark(value) + ResourceLookup.GetResourceString(65916);
    }

    /// <summary>
    /// Chooses the match pattern by OutputFormat, where value 3 has its own, and sets
    /// watermarkRange from the number of matches before scrambling each match. Bands bounded by
    /// ConstantTables entries 73, 87, 97 and 86 give ranges 2 to 5. With 0 matches, or a count past
    /// the last band, the field keeps its previous value.
    /// </summary>
    private string ApplyWatermark(string html)
    {
        string pattern = ResourceLookup.GetResourceString(65796);
        if ((int)OutputFormat == 3)
        {
            pattern = ResourceLookup.GetResourceString(65803);
        }
        MatchCollection matches = Regex.Matches(html, pattern);
        if (matches.Count > 0 && matches.Count < ConstantTables.GetInt(73))
        {
            // A range of 2 makes random.Next(1, 2) return 1 every time, so each eligible match in
            // a small document is changed. Range 5 changes about one in four.
            watermarkRange = 2;
        }
        else if (matches.Count >= ConstantTables.GetInt(73) && matches.Count < ConstantTables.GetInt(87))
        {
            watermarkRange = 3;
        }
        else if (matches.Count >= ConstantTables.GetInt(87) && matches.Count < ConstantTables.GetInt(97))
        {
            watermarkRange = 4;
        }
        else if (matches.Count >= ConstantTables.GetInt(97) && matches.Count < ConstantTables.GetInt(86))
        {
            watermarkRange = 5;
        }
        MatchEvaluator evaluator = new MatchEvaluator(ScrambleMatch);
        return Regex.Replace(html, pattern, evaluator, (RegexOptions)ConstantTables.GetInt(11));
    }

    /// <summary>
    /// Leaves a match unchanged when its group 1 has three words or fewer, or when the random draw
    /// is not 1. Otherwise it rebuilds the words with a trailing separator after each one and
    /// replaces one word of at least four characters with a mark.
    /// </summary>
    private string ScrambleMatch(Match match)
    {
        string text = match.Groups[1].Value;
        string[] words = text.Split((char)ConstantTables.GetInt(51));
        int chance = random.Next(1, watermarkRange);
        if (words.Length <= 3)
        {
            return match.Value;
        }
        if (chance != 1)
        {
            return match.Value;
        }
        string result = "";
        bool inserted = false;
        // skip is 0, 1 or 2, so the mark replaces the first, second or third word of four or more
        // characters. With fewer such words than skip + 1, no mark is placed but the text is still
        // rebuilt.
        int skip = random.Next(0, 3);
        for (int i = 0; i < words.Length; i++)
        {
            string word = words[i];
            if (word.Length >= 4 && !inserted)
            {
                if (skip == 0)
                {
                    string mark = ResourceLookup.GetResourceString(65818);
                    // The mark follows the replaced word's case: an all-upper-case word gets one
                    // resource form, a word with a capital first letter another, and anything else
                    // the default.
                    if (word == word.ToUpper())
                    {
                        mark = ResourceLookup.GetResourceString(65828);
                    }
                    else if (word[0].ToString() == word[0].ToString().ToUpper())
                    {
                        mark = ResourceLookup.GetResourceString(65838);
                    }
                    // In OutputFormat 3 the mark is plain text followed by the separator. Other
                    // formats get it wrapped by WrapWatermarkText and the whole result wrapped in
                    // two resource strings.
                    if ((int)OutputFormat == 3)
                    {
                        result = result + mark + ResourceLookup.GetResourceString(65832);
                    }
                    else
                    {
                        result += WrapWatermarkText(mark);
                    }
                    inserted = true;
                }
                else
                {
                    result = result + word + ResourceLookup.GetResourceString(65832);
                    skip--;
                }
            }
            else
            {
                result = result + word + ResourceLookup.GetResourceString(65832);
            }
        }
        if ((int)OutputFormat == 3)
        {
            return result;
        }
        return ResourceLookup.GetResourceString(65846) + result + ResourceLookup.GetResourceString(65844);
    }

    /// <summary>
    /// Does nothing for empty html. Otherwise it adds the metadata comment and possible scrambling,
    /// injects CustomCss, fills file metadata when FragmentOnly is set, and then routes the output
    /// by settings.OutputMode. Mode 1 copies to the clipboard and records the file. Mode 0 writes a
    /// file. Mode 2 does both the clipboard copy and the write, and may split into pages instead.
    /// </summary>
    public void UpdateDocumentInfo(string html, string inputFile, string outputFile, ref AppSettings settings)
    {
        if (html != string.Empty)
        {
            html = WrapWithMetadata(html, settings);
            if ((int)OutputFormat != 3)
            {
                // CustomCss is inserted through a resource anchor, except when OptimizeImages is
                // set or OutputFormat is 3.
                if (!OptimizeImages && CustomCss.Trim().Length > 0)
                {
                    html = Regex.Replace(html, ResourceLookup.GetResourceString(65842), ResourceLookup.GetResourceString(66007) + CustomCss + ResourceLookup.GetResourceString(66002), (RegexOptions)ConstantTables.GetInt(11));
                }
            }
            if (FragmentOnly)
            {
                // These fill the CurrentInfo fields that GetMetadataValue exposes to CSV columns,
                // using the input's creation and last-write times formatted with the current
                // culture.
                CurrentInfo.CreatedAt = File.GetCreationTime(inputFile).ToString();
                CurrentInfo.ModifiedAt = File.GetLastWriteTime(inputFile).ToString();
                CurrentInfo.Category = Path.GetFileNameWithoutExtension(inputFile);
                CurrentInfo.Description = inputFile;
                CurrentInfo.Url = Path.GetFileNameWithoutExtension(outputFile);
                CurrentInfo.Source = outputFile;
            }
            if (CreateSupportFiles && !KeepSourceFiles)
            {
                AppendToFileList(outputFile);
            }
            if ((int)settings.OutputMode == 1 || (int)settings.OutputMode == 2)
            {
                CopyToClipboard(html);
            }
            if ((int)settings.OutputMode == 1)
            {
                settings.OutputFiles.Add(outputFile);
            }
            if ((int)settings.OutputMode == 0 || (int)settings.OutputMode == 2)
            {
                // Splitting needs a PageNumberToken that differs from one resource value,
                // KeepSourceFiles set, and an OutputFormat other than 3. In every other case one
                // file is written.
                if (PageNumberToken != ResourceLookup.GetResourceString(66001))
                {
                    if (KeepSourceFiles && (int)OutputFormat != 3)
                    {
                        // Resets the state from any earlier split on this instance, so shape
                        // fix-ups and the index only cover pages from this document.
                        vmlPages = new ArrayList();
                        shapeOwners = new Hashtable();
                        writtenPages = new ArrayList();
                        indexFilePath = string.Empty;
                        indexContent = string.Empty;
                        pageLevel = 1;
                        // A two-character token whose first character, lower-cased, equals the
                        // ConstantTables code and whose second is a digit sets the nesting depth.
                        // For example a token ending in 2 allows one nested split level. The token
                        // is then replaced in the field, so later documents on this instance use
                        // the replacement.
                        if (PageNumberToken.Length == 2 && PageNumberToken.ToLower()[0] == ConstantTables.GetInt(92) && char.IsDigit(PageNumberToken[1]))
                        {
                            maxPageLevel = Convert.ToInt16(PageNumberToken[1].ToString());
                            PageNumberToken = ResourceLookup.GetResourceString(66021);
                        }
                        SplitIntoPages(outputFile, html, ref settings);
                        return;
                    }
                }
                WriteOutputFile(outputFile, html);
                // Output files are only recorded when CSV mode is off, because in CSV mode
                // outputFile is not written.
                if (FileNameTemplate.Length == 0)
                {
                    settings.OutputFiles.Add(outputFile);
                }
            }
        }
    }

    /// <summary>
    /// Appends one line for outputFile to a list file with a resource name in the same folder. The
    /// file name appears twice in the line, between resource fragments. The file is created on
    /// first use.
    /// </summary>
    private void AppendToFileList(string outputFile)
    {
        string listFile = string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), ResourceLookup.GetResourceString(66016));
        string line = string.Concat(ResourceLookup.GetResourceString(66039), Path.GetFileName(outputFile), ResourceLookup.GetResourceString(66045), Path.GetFileName(outputFile), ResourceLookup.GetResourceString(66040), Environment.NewLine);
        File.AppendAllText(listFile, line, OutputEncoding);
    }

    /// <summary>
    /// Wraps the mark between resource fragments, with a random number between ConstantTables
    /// entries 507 and 508 (upper bound exclusive) in the middle. A process name containing either
    /// of two resource strings selects a different middle fragment.
    /// </summary>
    private string WrapWatermarkText(string text)
    {
        Random numbers = new Random();
        string result = string.Concat(ResourceLookup.GetResourceString(65931), numbers.Next(ConstantTables.GetInt(507), ConstantTables.GetInt(508)).ToString(), ResourceLookup.GetResourceString(65948), text, ResourceLookup.GetResourceString(66164));
        string processName = Process.GetCurrentProcess().ProcessName;
        if (processName.ToLower().Contains(ResourceLookup.GetResourceString(65934)) || processName.ToLower().Contains(ResourceLookup.GetResourceString(66174)))
        {
            result = string.Concat(ResourceLookup.GetResourceString(65931), numbers.Next(ConstantTables.GetInt(507), ConstantTables.GetInt(508)).ToString(), ResourceLookup.GetResourceString(66052), text, ResourceLookup.GetResourceString(66164));
        }
        return result;
    }

    /// <summary>
    /// Joins resource fragments, with the link part and version part optional, and ends with
    /// Environment.NewLine so the comment sits on its own line.
    /// </summary>
    public static string BuildGeneratorComment(bool includeLink = true, bool includeVersion = true)
    {
        string comment = ResourceLookup.GetResourceString(66266) + (includeLink ? ResourceLookup.GetResourceString(66196) : "") + ResourceLookup.GetResourceString(66237);
        if (includeVersion)
        {
            comment = comment + ResourceLookup.GetResourceString(66235) + GetVersionLabel();
        }
        comment += Environment.NewLine;
        return comment;
    }

    /// <summary>
    /// Returns one of two resource labels depending on IsTestProcess, so the label comes from the
    /// running process name.
    /// </summary>
    public static string GetVersionLabel()
    {
        if (IsTestProcess())
        {
            return ResourceLookup.GetResourceString(66413);
        }
        return ResourceLookup.GetResourceString(66327);
    }

    /// <summary>
    /// True when the lower-cased current process name contains either of two resource strings.
    /// </summary>
    public static bool IsTestProcess()
    {
        string processName = Process.GetCurrentProcess().ProcessName;
        if (!processName.ToLower().Contains(ResourceLookup.GetResourceString(66354)))
        {
            if (!processName.ToLower().Contains(ResourceLookup.GetResourceString(66367)))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Builds the comment from the version label, with a separate tail for IsTestProcess and the
    /// generator comment for OutputFormat 3. It may scramble the text, and unless ConsoleOutput is
    /// set it puts the comment near both the start and the end of the html.
    /// </summary>
    public string WrapWithMetadata(string html, AppSettings settings)
    {
        string version = GetVersionLabel();
        string comment = string.Concat(ResourceLookup.GetResourceString(66501), version, ResourceLookup.GetResourceString(66516));
        if (IsTestProcess())
        {
            comment = string.Concat(ResourceLookup.GetResourceString(66501), version, ResourceLookup.GetResourceString(66622));
        }
        if ((int)OutputFormat == 3)
        {
            comment = BuildGeneratorComment(true, true);
        }
        // Scrambling only runs for SourceKind 0 or 4. When the html matches the first resource
        // pattern, only the regions captured by WatermarkMatch's pattern are scrambled. Otherwise
        // the whole text goes through ApplyWatermark.
        if ((int)settings.SourceKind == 0 || (int)settings.SourceKind == 4)
        {
            if (Regex.IsMatch(html, ResourceLookup.GetResourceString(66828), RegexOptions.IgnoreCase))
            {
                MatchEvaluator evaluator = new MatchEvaluator(WatermarkMatch);
                html = Regex.Replace(html, ResourceLookup.GetResourceString(66838), evaluator, (RegexOptions)ConstantTables.GetInt(11));
            }
            else
            {
                html = ApplyWatermark(html);
            }
        }
        if (!settings.ConsoleOutput)
        {
            if (Regex.IsMatch(html, ResourceLookup.GetResourceString(66828), RegexOptions.IgnoreCase))
            {
                // OutputFormat with ConstantTables entry 88 and a match on a further pattern uses
                // another anchor. Regex.Replace rewrites every match of the anchor, so each one
                // gets the comment.
                if ((int)OutputFormat == ConstantTables.GetInt(88) && Regex.IsMatch(html, ResourceLookup.GetResourceString(66860), RegexOptions.IgnoreCase))
                {
                    html = Regex.Replace(html, ResourceLookup.GetResourceString(67010), string.Concat(ResourceLookup.GetResourceString(67040), comment), (RegexOptions)ConstantTables.GetInt(11));
                }
                else
                {
                    html = Regex.Replace(html, ResourceLookup.GetResourceString(67055), string.Concat(ResourceLookup.GetResourceString(67040), comment), (RegexOptions)ConstantTables.GetInt(11));
                }
            }
            else
            {
                html = string.Concat(comment, html);
            }
            // The closing copy goes before every match of the resource pattern, or at the very end
            // when there is none.
            if (Regex.IsMatch(html, ResourceLookup.GetResourceString(67070), RegexOptions.IgnoreCase))
            {
                html = Regex.Replace(html, ResourceLookup.GetResourceString(67070), string.Concat(comment, ResourceLookup.GetResourceString(67070)), RegexOptions.IgnoreCase);
            }
            else
            {
                html += comment;
            }
        }
        return html;
    }

    /// <summary>
    /// Copies the source to a backup name only when BackupOriginals is set and both paths are equal
    /// ignoring case, meaning the output would overwrite the input. For C:\a\doc.html the backup is
    /// C:\a\doc plus a resource suffix plus .html, replacing any earlier backup. No path
    /// normalisation is done, so a relative and an absolute form of one file count as different.
    /// </summary>
    public void CopyBackupFile(string sourceFile, string targetFile)
    {
        if (BackupOriginals)
        {
            if (sourceFile.Equals(targetFile, StringComparison.OrdinalIgnoreCase))
            {
                string backupFile = string.Concat(Path.GetDirectoryName(sourceFile), Path.DirectorySeparatorChar.ToString(), Path.GetFileNameWithoutExtension(sourceFile), ResourceLookup.GetResourceString(66950), Path.GetExtension(sourceFile));
                File.Copy(sourceFile, backupFile, true);
            }
        }
    }

    /// <summary>
    /// Applies the same FinalizeHtml steps as file output and turns the text into a CSV record
    /// whenever FileNameTemplate is set, without the app-type check used by WriteOutputFile.
    /// Windows Forms clipboard access needs the calling thread to be STA.
    /// </summary>
    private void CopyToClipboard(string content)
    {
        string result = FinalizeHtml(content, InputEncoding, OutputEncoding);
        if (FileNameTemplate != null && FileNameTemplate.Length > 0)
        {
            result = BuildCsvRecord(result);
        }
        System.Windows.Forms.Clipboard.SetText(result);
    }

    /// <summary>
    /// Cuts html into page files at each marker made of a resource prefix plus PageNumberToken.
    /// Every page reuses the same header (text up to the end of the opening body tag) and footer
    /// (text from the closing body tag on). Pages can be split again recursively for nested tokens.
    /// Shape references are fixed after all pages are on disk.
    /// </summary>
    private void SplitIntoPages(string outputFile, string html, ref AppSettings settings)
    {
        string header = "";
        string footer = "";
        int bodyStart = html.IndexOf(ResourceLookup.GetResourceString(66958), 0, StringComparison.CurrentCultureIgnoreCase);
        int contentStart = 0;
        if (bodyStart > 0)
        {
            contentStart = html.IndexOf(ResourceLookup.GetResourceString(66952), bodyStart);
            if (contentStart > bodyStart)
            {
                // Moves past the found character so it ends up in the header. Otherwise each page
                // would start with a broken opening tag.
                contentStart++;
                header = html.Substring(0, contentStart);
            }
        }
        else
        {
            bodyStart = 0;
        }
        // The closing tag search starts at the body start, or at 0 when no body was found. A
        // missing closing tag leaves the footer empty.
        int bodyEnd = html.IndexOf(ResourceLookup.GetResourceString(66966), bodyStart, StringComparison.CurrentCultureIgnoreCase);
        if (bodyEnd > 0)
        {
            footer = html.Substring(bodyEnd, html.Length - bodyEnd);
        }
        if (indexFilePath == string.Empty)
        {
            // Set only when empty, so recursive calls for nested pages add their entries to the
            // index of the top-level split.
            indexFilePath = string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), Path.GetFileNameWithoutExtension(outputFile), ResourceLookup.GetResourceString(66974), OutputExtension);
        }
        object template = null;
        if (contentStart >= 0)
        {
            int pageStart = html.IndexOf(ResourceLookup.GetResourceString(66969) + PageNumberToken, contentStart, StringComparison.CurrentCultureIgnoreCase);
            if (pageStart > 0)
            {
                int pageNumber = PageCounter;
                int nextStart = contentStart;
                // The first page is the text between the header end and the first marker. Later
                // pages start at their marker and run up to the next one.
                string pageBody = html.Substring(contentStart, pageStart - contentStart).Trim();
                while (pageStart >= 0)
                {
                    string page = header + pageBody + footer;
                    // Pages left empty after removing a resource pattern are skipped, and
                    // pageNumber is not increased for them. For example, a blank first page with
                    // PageCounter 1 makes the next page file number 1.
                    if (Regex.Replace(pageBody, ResourceLookup.GetResourceString(66983), "", (RegexOptions)ConstantTables.GetInt(14)).Trim().Length > 0)
                    {
                        string shortTitle = "";
                        string pageTitle = "";
                        // The title is taken from markup between two occurrences of the page
                        // token, then cleaned of a resource pattern and a resource string. Only
                        // the first ConstantTables entry 79 characters are used in the file name.
                        Match titleMatch = Regex.Match(pageBody, string.Concat(ResourceLookup.GetResourceString(66969), PageNumberToken, ResourceLookup.GetResourceString(66988), PageNumberToken, ResourceLookup.GetResourceString(67006)), (RegexOptions)ConstantTables.GetInt(11));
                        if (titleMatch.Success)
                        {
                            pageTitle = Regex.Replace(titleMatch.Value, ResourceLookup.GetResourceString(67141), "", (RegexOptions)ConstantTables.GetInt(11)).Trim().Replace(ResourceLookup.GetResourceString(67149), "");
                            shortTitle = pageTitle;
                            if (FileNameTemplate.Length > 0)
                            {
                                CurrentInfo.Title = pageTitle;
                            }
                            if (pageTitle.Length > ConstantTables.GetInt(79))
                            {
                                shortTitle = pageTitle.Substring(0, ConstantTables.GetInt(79));
                            }
                        }
                        string pagePath;
                        if (shortTitle.Length > 0 && !UseCustomFileNames)
                        {
                            // With a title and UseCustomFileNames off, the page file is named from
                            // the output base name, a resource separator and the title, with
                            // invalid file name characters replaced by FileNameSeparator. A title
                            // that already exists on disk is renamed through ComputeOutputPath.
                            pagePath = string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), Path.GetFileNameWithoutExtension(outputFile), ResourceLookup.GetResourceString(67156), ReplaceInvalidFileNameChars(shortTitle, FileNameSeparator), OutputExtension);
                            if (File.Exists(pagePath))
                            {
                                pagePath = ComputeOutputPath(pagePath, settings, "");
                            }
                            if (FileNameTemplate.Length > 0)
                            {
                                CurrentInfo.Title = pageTitle;
                                CurrentInfo.Category = Path.GetFileName(pagePath);
                                CurrentInfo.Description = pagePath;
                            }
                        }
                        else
                        {
                            // Without a title, or with UseCustomFileNames set, the running page
                            // number is used, as in the output base name followed by the separator
                            // and 3.
                            pagePath = string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), Path.GetFileNameWithoutExtension(outputFile), ResourceLookup.GetResourceString(67156), pageNumber.ToString(), OutputExtension);
                            if (FileNameTemplate.Length > 0)
                            {
                                CurrentInfo.Category = Path.GetFileName(pagePath);
                                CurrentInfo.Description = pagePath;
                            }
                        }
                        // SectionTemplate selects the title source: a page title key, a file name
                        // key, or any other template, which uses CurrentInfo.Title.
                        // InsertSectionTitle may change header for this and all later pages.
                        if (SectionTemplate.Length > 0)
                        {
                            if (SectionTemplate == ResourceLookup.GetResourceString(67154))
                            {
                                InsertSectionTitle(ref header, footer, pageBody, ref page, pageTitle, ResourceLookup.GetResourceString(67154));
                            }
                            else if (SectionTemplate == ResourceLookup.GetResourceString(67169))
                            {
                                InsertSectionTitle(ref header, footer, pageBody, ref page, Path.GetFileNameWithoutExtension(pagePath), ResourceLookup.GetResourceString(67169));
                            }
                            else
                            {
                                InsertSectionTitle(ref header, footer, pageBody, ref page, CurrentInfo.Title, ResourceLookup.GetResourceString(67188));
                            }
                        }
                        if (CreateSupportFiles)
                        {
                            indexContent = string.Concat(indexContent, ResourceLookup.GetResourceString(67196), Path.GetFileName(pagePath), ResourceLookup.GetResourceString(67074), Path.GetFileNameWithoutExtension(pagePath), ResourceLookup.GetResourceString(67073), Environment.NewLine);
                        }
                        // Nested splitting swaps in the next level's token for the duration of the
                        // check. If this page contains that marker, the text from the first nested
                        // marker onward is split into files named after pagePath, and this page
                        // keeps only the part before it.
                        if (PageNumberToken.Length == 2 && PageNumberToken.ToLower()[0] == ConstantTables.GetInt(92))
                        {
                            if (char.IsDigit(PageNumberToken[1]))
                            {
                                pageLevel++;
                                if (pageLevel <= maxPageLevel)
                                {
                                    string savedToken = PageNumberToken;
                                    PageNumberToken = ResourceLookup.GetResourceString(67095) + pageLevel.ToString();
                                    if (page.Contains(ResourceLookup.GetResourceString(66969) + PageNumberToken))
                                    {
                                        int subStart = pageBody.IndexOf(ResourceLookup.GetResourceString(66969) + PageNumberToken);
                                        string subPage = header + pageBody.Substring(subStart) + footer;
                                        SplitIntoPages(pagePath, subPage, ref settings);
                                        page = header + pageBody.Substring(0, subStart) + footer;
                                    }
                                    // Putting back the saved token matters because the outer loop
                                    // keeps searching html with PageNumberToken after this page.
                                    PageNumberToken = savedToken;
                                }
                                pageLevel--;
                            }
                        }
                        ApplyOutputTemplate(settings, ref template, ref page);
                        // Passing the page through HtmlAgilityPack and taking OuterHtml gives
                        // well-formed markup for each page, even though it was cut out of a larger
                        // document.
                        HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
                        document.LoadHtml(page);
                        page = document.DocumentNode.OuterHtml;
                        WriteOutputFile(pagePath, page);
                        pageNumber++;
                        // Both lists are filled only after the page is written, because the fix-up
                        // passes read the files back from disk.
                        if (ContainsVmlMarkup(page))
                        {
                            vmlPages.Add(pagePath);
                        }
                        writtenPages.Add(pagePath);
                    }
                    // nextStart below 0 means the last page was just handled. Searching from it
                    // would start at a negative index.
                    if (nextStart < 0)
                    {
                        break;
                    }
                    pageStart = html.IndexOf(ResourceLookup.GetResourceString(66969) + PageNumberToken, nextStart, StringComparison.CurrentCultureIgnoreCase);
                    if (pageStart < 0)
                    {
                        break;
                    }
                    // Searching from pageStart + 3 skips the marker that starts the current page,
                    // so it is not found again. The page then runs to the next marker, to the
                    // closing body tag, or to the end of the text.
                    nextStart = html.IndexOf(ResourceLookup.GetResourceString(66969) + PageNumberToken, pageStart + 3, StringComparison.CurrentCultureIgnoreCase);
                    if (nextStart > pageStart)
                    {
                        pageBody = html.Substring(pageStart, nextStart - pageStart);
                    }
                    else if (bodyEnd > pageStart)
                    {
                        pageBody = html.Substring(pageStart, bodyEnd - pageStart);
                    }
                    else
                    {
                        pageBody = html.Substring(pageStart, html.Length - pageStart);
                    }
                }
                // The index is written only for top-level and nested runs where both flags are
                // set, through WriteOutputFile, so it gets the same finalisation and CSV routing
                // as the pages.
                if (KeepSourceFiles && CreateSupportFiles)
                {
                    WriteOutputFile(indexFilePath, indexContent);
                }
                // Runs after the loop so that a reference to a shape defined on a later page can
                // still be resolved to that page's file.
                FixVmlShapeReferences();
                FixSplitShapeReferences();
                return;
            }
            // No marker after the header means no splitting: the whole text goes to outputFile.
            WriteOutputFile(outputFile, html);
            return;
        }
        WriteOutputFile(outputFile, html);
    }

    /// <summary>
    /// Runs the SourceRoot object's string method over a page unless SourceRoot is blank or
    /// settings.SourceKind is 2. The caller's template variable keeps the instance for the rest of
    /// the split run, and DisableCache creates a new one for every page.
    /// </summary>
    private void ApplyOutputTemplate(AppSettings settings, ref object template, ref string html)
    {
        if (SourceRoot.Trim().Length > 0 && (int)settings.SourceKind != 2)
        {
            if (template == null || DisableCache)
            {
                template = DynamicCode.CreateInstanceByName(SourceRoot);
            }
            html = DynamicCode.InvokeStringMethod(template, html);
        }
    }

    /// <summary>
    /// A plain, case-sensitive substring test for one resource marker.
    /// </summary>
    private bool ContainsVmlMarkup(string html)
    {
        if (html.Contains(ResourceLookup.GetResourceString(67093)))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Rebuilds shapeOwners from every written page with one pattern, where group 2 is the id and
    /// the first page wins. It then rewrites the references in pages that match a second pattern.
    /// Collecting from all pages before rewriting lets any page point to a shape defined on a page
    /// written after it.
    /// </summary>
    private void FixVmlShapeReferences()
    {
        if (writtenPages.Count > 0)
        {
            shapeOwners = new Hashtable();
            ArrayList pagesWithShapes = new ArrayList();
            foreach (string page in writtenPages)
            {
                if (!File.Exists(page))
                {
                    continue;
                }
                string content = File.ReadAllText(page);
                CollectShapeIds(page, content, ResourceLookup.GetResourceString(67097));
                if (!Regex.IsMatch(content, ResourceLookup.GetResourceString(67121), (RegexOptions)ConstantTables.GetInt(11)))
                {
                    continue;
                }
                pagesWithShapes.Add(page);
            }
            foreach (string page in pagesWithShapes)
            {
                ReplaceShapeReferences(page, ResourceLookup.GetResourceString(67121));
            }
        }
    }

    /// <summary>
    /// Adds each id in group 2 with the file name only, not the full path, so a rewritten reference
    /// stays relative to the page folder. Later duplicates keep the first owner.
    /// </summary>
    private void CollectShapeIds(string file, string content, string pattern)
    {
        foreach (Match match in Regex.Matches(content, pattern, (RegexOptions)ConstantTables.GetInt(11)))
        {
            if (shapeOwners.ContainsKey(match.Groups[2].Value))
            {
                continue;
            }
            shapeOwners.Add(match.Groups[2].Value, Path.GetFileName(file));
        }
    }

    /// <summary>
    /// Rewrites the file in place with BuildShapeReference for every match, saving it in
    /// OutputEncoding. A file that has disappeared is skipped.
    /// </summary>
    private void ReplaceShapeReferences(string file, string pattern)
    {
        if (File.Exists(file))
        {
            string content = File.ReadAllText(file);
            MatchEvaluator evaluator = new MatchEvaluator(BuildShapeReference);
            string result = Regex.Replace(content, pattern, evaluator, (RegexOptions)ConstantTables.GetInt(11));
            File.WriteAllText(file, result, OutputEncoding);
        }
    }

    /// <summary>
    /// A second pass that only runs when some written page contains the VML marker. It rebuilds
    /// shapeOwners with its own pattern, so owners from the first pass do not mix in, and rewrites
    /// only the pages in vmlPages.
    /// </summary>
    private void FixSplitShapeReferences()
    {
        if (vmlPages.Count > 0)
        {
            if (writtenPages.Count > 0)
            {
                shapeOwners = new Hashtable();
                foreach (string page in writtenPages)
                {
                    if (!File.Exists(page))
                    {
                        continue;
                    }
                    string content = File.ReadAllText(page);
                    CollectShapeIds(page, content, ResourceLookup.GetResourceString(67277));
                }
                foreach (string page in vmlPages)
                {
                    ReplaceShapeReferences(page, ResourceLookup.GetResourceString(67298));
                }
            }
        }
    }

    /// <summary>
    /// Builds a reference to the shape id in group 1 that includes the owning page's file name when
    /// the id is known. An unknown id gets the reference without a file name, so it points inside
    /// the same page.
    /// </summary>
    private string BuildShapeReference(Match match)
    {
        string shapeId = match.Groups[1].Value;
        string owner = "";
        if (shapeOwners.ContainsKey(shapeId))
        {
            owner = shapeOwners[shapeId].ToString();
            return string.Concat(ResourceLookup.GetResourceString(67327), owner, ResourceLookup.GetResourceString(67206), shapeId, ResourceLookup.GetResourceString(67204));
        }
        return ResourceLookup.GetResourceString(67202) + shapeId + ResourceLookup.GetResourceString(67204);
    }

    /// <summary>
    /// Only acts when the upper-cased SectionTemplate contains key. The key is then replaced with
    /// value using a case-sensitive Replace, so the key must appear exactly as given for the
    /// substitution to happen. The title goes into an existing header element, or a new one is
    /// added before a resource anchor, and page is rebuilt.
    /// </summary>
    private void InsertSectionTitle(ref string header, string footer, string body, ref string page, string value, string key)
    {
        if (SectionTemplate.ToUpper().Contains(key))
        {
            value = SectionTemplate.Replace(key, value);
            if (header.ToUpper().Contains(ResourceLookup.GetResourceString(67210)))
            {
                header = Regex.Replace(header, ResourceLookup.GetResourceString(67218), ResourceLookup.GetResourceString(67244) + value + ResourceLookup.GetResourceString(67252), (RegexOptions)ConstantTables.GetInt(11));
            }
            else
            {
                header = Regex.Replace(header, ResourceLookup.GetResourceString(67261), string.Concat(ResourceLookup.GetResourceString(67244), value, ResourceLookup.GetResourceString(67252), Environment.NewLine, ResourceLookup.GetResourceString(67261)), (RegexOptions)ConstantTables.GetInt(11));
            }
            // header is passed by reference, so the changed header is the one the caller uses for
            // every following page.
            page = header + body + footer;
        }
    }

    /// <summary>
    /// Turns platform separators into forward slashes and escapes the result with
    /// Uri.EscapeUriString, which encodes spaces but leaves reserved characters such as '#' and '?'
    /// as they are.
    /// </summary>
    private string EscapeUrl(string path)
    {
        return Uri.EscapeUriString(path.Replace(Path.DirectorySeparatorChar, '/'));
    }

    /// <summary>
    /// Works out the output path for an input file. It strips a variant suffix, applies the naming
    /// rules, mirrors the subfolder of sourceRoot under OutputFolder (creating it if needed), and
    /// optionally picks a free name. It also records on settings whether the input was a variant
    /// and its original path.
    /// </summary>
    public string ComputeOutputPath(string inputFile, AppSettings settings, string sourceRoot = "")
    {
        settings.IsVariantFile = Regex.IsMatch(Path.GetFileNameWithoutExtension(inputFile), ResourceLookup.GetResourceString(67397));
        if (settings.IsVariantFile)
        {
            settings.VariantPath = inputFile;
            string name = Path.GetFileNameWithoutExtension(inputFile);
            // For a variant, the last ConstantTables entry 36 characters of the name are cut off,
            // so the output is named after the base document and not the variant.
            inputFile = string.Concat(Path.GetDirectoryName(inputFile), Path.DirectorySeparatorChar.ToString(), name.Substring(0, name.Length - ConstantTables.GetInt(36)), Path.GetExtension(inputFile));
        }
        string fileName = Path.GetFileNameWithoutExtension(inputFile) + OutputExtension;
        fileName = ApplyFileNameRules(fileName);
        string outputPath = "";
        if (OutputFolder != null)
        {
            outputPath = string.Concat(Path.GetFullPath(OutputFolder), Path.DirectorySeparatorChar.ToString());
            if (sourceRoot != "")
            {
                string inputFolder = Path.GetDirectoryName(inputFile);
                // The separator checks make sure sourceRoot is a whole folder prefix. For example
                // C:\in matches C:\in\a but not C:\input\a.
                if (inputFolder.StartsWith(sourceRoot) && (inputFolder.Length == sourceRoot.Length || inputFolder[sourceRoot.Length] == Path.DirectorySeparatorChar || sourceRoot.EndsWith(Path.DirectorySeparatorChar.ToString())))
                {
                    if (sourceRoot != inputFolder)
                    {
                        // For sourceRoot C:\in, input C:\in\a\b\x.doc and OutputFolder C:\out, the
                        // subfolder is a\b and the result is C:\out\a\b\x plus OutputExtension.
                        // The leading separator is removed when sourceRoot did not end with one.
                        string subFolder = inputFolder.Substring(sourceRoot.Length);
                        if (subFolder[0] == Path.DirectorySeparatorChar)
                        {
                            subFolder = subFolder.Substring(1);
                        }
                        outputPath = string.Concat(outputPath, subFolder, Path.DirectorySeparatorChar.ToString());
                        if (!Directory.Exists(outputPath))
                        {
                            Directory.CreateDirectory(outputPath);
                        }
                    }
                }
            }
            outputPath += fileName;
        }
        else
        {
            // Without OutputFolder the output sits next to the input, which can be the input
            // itself when the extensions match. CopyBackupFile covers that case.
            outputPath = string.Concat(Path.GetDirectoryName(inputFile), Path.DirectorySeparatorChar.ToString(), fileName);
        }
        if (UseTempFile)
        {
            return GetUniqueOutputPath(fileName, inputFile, outputPath, settings);
        }
        return outputPath;
    }

    /// <summary>
    /// Invalid characters are replaced first and the case is changed afterwards. The case change
    /// applies to the whole name including OutputExtension, so for example Report.HTML becomes
    /// report.html in lower-case mode.
    /// </summary>
    private string ApplyFileNameRules(string fileName)
    {
        if (ApplyFileNameFilter)
        {
            fileName = ReplaceInvalidFileNameChars(fileName, FileNameSeparator);
        }
        if ((int)FileNameCaseMode != 0)
        {
            if ((int)FileNameCaseMode == 1)
            {
                fileName = fileName.ToLower();
            }
            else if ((int)FileNameCaseMode == 2)
            {
                fileName = fileName.ToUpper();
            }
        }
        return fileName;
    }

    /// <summary>
    /// Replaces each character that a file name cannot hold with the separator.
    /// </summary>
    private static string ReplaceInvalidFileNameChars(string name, string separator)
    {
        foreach (char c in Path.GetInvalidFileNameChars())
        {
            name = name.Replace(c.ToString(), separator);
        }
        return name;
    }

    /// <summary>
    /// Tries the input's base name plus a resource separator and a counter starting at 1, in the
    /// folder of the first candidate, until the path is free on disk, absent from
    /// settings.ReservedPaths and without a lock file. For example, if x.html exists the next try
    /// is x, the separator, 1, then 2.
    /// </summary>
    private string GetUniqueOutputPath(string fileName, string inputFile, string outputPath, AppSettings settings)
    {
        int counter = 1;
        while (File.Exists(outputPath) || settings.ReservedPaths.ContainsKey(outputPath) || HasLockFile(outputPath))
        {
            fileName = Path.GetFileNameWithoutExtension(inputFile) + ResourceLookup.GetResourceString(67420) + counter.ToString() + OutputExtension;
            fileName = ApplyFileNameRules(fileName);
            outputPath = string.Concat(Path.GetDirectoryName(outputPath), Path.DirectorySeparatorChar.ToString(), fileName);
            counter++;
        }
        return outputPath;
    }

    /// <summary>
    /// A lock file is the same folder and base name with a resource suffix in place of the
    /// extension.
    /// </summary>
    private bool HasLockFile(string path)
    {
        string folder = Path.GetDirectoryName(path);
        return File.Exists(string.Concat(folder, Path.DirectorySeparatorChar.ToString(), Path.GetFileNameWithoutExtension(path), ResourceLookup.GetResourceString(67418)));
    }

    /// <summary>
    /// Prints only when Verbose is set and Quiet is not.
    /// </summary>
    public void LogMessage(string message, AppSettings settings)
    {
        if (settings.Verbose && !settings.Quiet)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Gives the output path without its extension. OutputFolder, when set, replaces the output's
    /// own folder. For example C:\o\doc.html gives C:\o\doc, with OutputFolder D:\x it gives
    /// D:\x\doc, and a bare doc.html gives doc.
    /// </summary>
    private string GetOutputBasePath(string outputFile)
    {
        string name = Path.GetFileNameWithoutExtension(outputFile);
        string basePath = name;
        if (Path.GetDirectoryName(outputFile).Length > 0)
        {
            basePath = string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), name);
        }
        if (OutputFolder != null)
        {
            basePath = string.Concat(OutputFolder, Path.DirectorySeparatorChar.ToString(), name);
        }
        return basePath;
    }

    /// <summary>
    /// Builds the image link prefix from ImageFolder. A rooted folder becomes a resource-prefixed
    /// relative path with its first three characters dropped by GetRelativePath. A relative folder
    /// gets its separators replaced and a separator added when missing, and loses its first
    /// character when it starts with a resource string.
    /// </summary>
    private string GetImageUrl(string fileName)
    {
        string url = ImageFolder.Replace(ResourceLookup.GetResourceString(67431), ResourceLookup.GetResourceString(67429)) + fileName;
        if (Path.IsPathRooted(ImageFolder))
        {
            string relative = GetRelativePath(ImageFolder);
            if (relative.EndsWith(ResourceLookup.GetResourceString(67429)))
            {
                url = ResourceLookup.GetResourceString(67429) + relative + fileName;
            }
            else
            {
                url = ResourceLookup.GetResourceString(67429) + relative + ResourceLookup.GetResourceString(67429) + fileName;
            }
        }
        else
        {
            if (!ImageFolder.EndsWith(ResourceLookup.GetResourceString(67431)) && ImageFolder != ResourceLookup.GetResourceString(67427))
            {
                url = ImageFolder.Replace(ResourceLookup.GetResourceString(67431), ResourceLookup.GetResourceString(67429)) + ResourceLookup.GetResourceString(67429) + fileName;
            }
            if (ImageFolder.StartsWith(ResourceLookup.GetResourceString(67427)))
            {
                url = url.Substring(1, url.Length - 1);
            }
        }
        return url;
    }

    public void ExportWithFormatting(string inputFile, string outputFile, string html, TextCleaner cleaner, ref AppSettings settings)
    {
        string cleaned = cleaner.ReadTextFile(html, InputEncoding);
        ConvertImageDocument(inputFile, outputFile, cleaned, cleaner, ref settings);
    }

    /// <summary>
    /// Follows the same placement rules as PrepareCssFile, but generated names end with this
    /// method's own resource suffix. ExportPages calls it once per page so each page can get its
    /// own stylesheet.
    /// </summary>
    private void PrepareStylesheetFile(string outputFile, string baseName)
    {
        string cssFolder;
        if ((int)CssPlacement == 4)
        {
            if (Path.GetFileName(CssFileName) == "")
            {
                CssFilePath = string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), CssFileName, baseName, ResourceLookup.GetResourceString(67425));
            }
            else
            {
                CssFilePath = string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), CssFileName);
            }
            cssFolder = Path.GetDirectoryName(CssFilePath);
            if (!Directory.Exists(cssFolder))
            {
                Directory.CreateDirectory(cssFolder);
                return;
            }
        }
        else if ((int)CssPlacement == 3)
        {
            CssFileName = baseName + ResourceLookup.GetResourceString(67425);
            CssFilePath = string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), baseName, ResourceLookup.GetResourceString(67425));
        }
    }

    /// <summary>
    /// Like ConvertDocumentPage, but it moves images with QueueImageConversion and rewrites
    /// hyperlinks and file links instead of inlining. Inputs with the resource extension, or with
    /// UseDirectLinks set, take a branch where embedding is turned off for images, and where the
    /// image folder can become just the base name.
    /// </summary>
    public void ConvertImageDocument(string inputFile, string outputFile, string html, TextCleaner cleaner, ref AppSettings settings)
    {
        string baseName = Path.GetFileNameWithoutExtension(outputFile);
        string basePath = GetOutputBasePath(outputFile);
        string htmlFile = string.Concat(basePath, OutputExtension);
        string imagesFolder = basePath;
        PrepareStylesheetFile(outputFile, baseName);
        CurrentInfo = new PageDocument();
        if (Path.GetExtension(inputFile).ToLower() != ResourceLookup.GetResourceString(67434) && !UseDirectLinks)
        {
            DocumentConverter2.ConvertDocumentToHtml(inputFile, htmlFile, this, imagesFolder, ref CurrentInfo);
        }
        else
        {
            // With an OutputFolder that has a parent folder and no ImageFolder, images are kept in
            // a folder named just baseName, relative to the current directory.
            if (OutputFolder != null && Path.GetDirectoryName(Path.GetFullPath(OutputFolder)) != null && ImageFolder == null)
            {
                imagesFolder = baseName;
            }
            DocumentConverter2.ConvertDocumentToHtml(inputFile, htmlFile, this, imagesFolder, ref CurrentInfo);
            // Set before cleaning, so CleanWithRules below runs in conservative mode for these
            // inputs.
            cleaner.IsConservative = true;
        }
        string result = cleaner.CleanWithRules(cleaner.ReadSourceFile(htmlFile), html, EmbedImages, CurrentInfo);
        ImageType imageType = ImageFormat;
        int resolution = ImageResolution;
        // The default is stored in the field only for this document; the configured value is put
        // back before the output is written.
        string configuredName = OutputFileName;
        if (OutputFileName == null)
        {
            OutputFileName = baseName;
        }
        // With ImageFolder, images go there and links point to GetImageUrl. The resource extension
        // gets file-link rewriting, while other inputs get hyperlink rewriting with
        // EncodeImageName.
        if (ImageFolder != null)
        {
            string imageUrl = GetImageUrl(OutputFileName);
            if (Path.GetExtension(inputFile).ToLower() != ResourceLookup.GetResourceString(67434))
            {
                ImageConverter.QueueImageConversion(imagesFolder, ImageFolder, OutputFileName, imageType, resolution, MaxImageWidth, EmbedResources, settings.ConsoleOutput);
                result = cleaner.RewriteHyperlinks(result, EncodeImageName(OutputFileName), imageUrl, imageType, FileNameSeparator);
            }
            else
            {
                ImageConverter.QueueImageConversion(imagesFolder, ImageFolder, OutputFileName, imageType, resolution, MaxImageWidth, false, settings.ConsoleOutput);
                result = cleaner.RewriteFileLinks(result, OutputFileName, imageUrl, imageType, FileNameSeparator);
            }
            if (Directory.Exists(imagesFolder))
            {
                Directory.Delete(imagesFolder, false);
            }
            if (!CleanupTempFolder)
            {
                result = cleaner.CollapseSpacing(result);
            }
        }
        else
        {
            // Without ImageFolder, links point to the URL-path-encoded base name. For example an
            // output named my doc gives a folder link of my%20doc.
            string encodedName = HttpUtility.UrlPathEncode(baseName);
            if (Path.GetExtension(inputFile).ToLower() != ResourceLookup.GetResourceString(67434))
            {
                ImageConverter.QueueImageConversion(imagesFolder, imagesFolder, OutputFileName, imageType, resolution, MaxImageWidth, EmbedResources, settings.ConsoleOutput);
                result = cleaner.RewriteDocumentLinks(result, OutputFileName, encodedName, imageType, FileNameSeparator, OutputFormat);
            }
            else
            {
                ImageConverter.QueueImageConversion(imagesFolder, imagesFolder, OutputFileName, imageType, resolution, MaxImageWidth, false, settings.ConsoleOutput);
                result = cleaner.RewriteFileLinks(result, OutputFileName, string.Concat(encodedName, ResourceLookup.GetResourceString(67447), OutputFileName), imageType, FileNameSeparator);
            }
            if (!CleanupTempFolder)
            {
                result = cleaner.CollapseSpacing(result);
            }
            if (OptimizeImages)
            {
                result = cleaner.CleanupFolder(result, imagesFolder, baseName, baseName, OutputFormat);
            }
        }
        // Puts back the configured name so the baseName default does not carry over to the next
        // document converted by this instance.
        OutputFileName = configuredName;
        if (File.Exists(htmlFile) && (int)settings.OutputMode != 2)
        {
            File.Delete(htmlFile);
        }
        UpdateDocumentInfo(result, inputFile, outputFile, ref settings);
    }

    /// <summary>
    /// OutputFormat 0 gets URL path encoding. Other formats get one resource character replacement
    /// instead.
    /// </summary>
    private string EncodeImageName(string name)
    {
        string result = name;
        if ((int)OutputFormat == 0)
        {
            result = HttpUtility.UrlPathEncode(result);
        }
        else
        {
            result = result.Replace(ResourceLookup.GetResourceString(67445), ResourceLookup.GetResourceString(67443));
        }
        return result;
    }

    public void ExportAsWebPage(string inputFile, string outputFile, string html, TextCleaner cleaner, ref AppSettings settings)
    {
        string cleaned = cleaner.ReadTextFile(html, InputEncoding);
        ExportWithTemplate(inputFile, outputFile, cleaned, cleaner, ref settings);
    }

    /// <summary>
    /// Produces fixed-layout HTML. A relative ImageFolder is resolved beside the base path, and a
    /// rooted one is rejected with an exception. Images are converted with ImageType.AUTO. The
    /// cleaner receives false for embedding, and MinifyCssOption decides whether CleanupFolder
    /// runs.
    /// </summary>
    public void ExportWithTemplate(string inputFile, string outputFile, string html, TextCleaner cleaner, ref AppSettings settings)
    {
        string baseName = Path.GetFileNameWithoutExtension(outputFile);
        string basePath = GetOutputBasePath(outputFile);
        string htmlFile = string.Concat(basePath, OutputExtension);
        string imagesFolder = basePath;
        if (ImageFolder != null && ImageFolder.Trim().Length > 0)
        {
            if (!Path.IsPathRooted(ImageFolder))
            {
                imagesFolder = Path.Combine(Path.GetDirectoryName(basePath), ImageFolder);
            }
            else
            {
                throw ErrorFactory.Create(ResourceLookup.GetResourceString(67453));
            }
        }
        PrepareStylesheetFile(outputFile, baseName);
        CurrentInfo = new PageDocument();
        if (Path.GetExtension(inputFile).ToLower() != ResourceLookup.GetResourceString(67390) && !UseDirectLinks)
        {
            DocumentConverter2.ConvertDocumentToFixedHtml(inputFile, htmlFile, this, imagesFolder, ref CurrentInfo);
        }
        else
        {
            if (OutputFolder != null && Path.GetDirectoryName(Path.GetFullPath(OutputFolder)) != null && ImageFolder == null)
            {
                imagesFolder = baseName;
            }
            DocumentConverter2.ConvertDocumentToFixedHtml(inputFile, htmlFile, this, imagesFolder, ref CurrentInfo);
            cleaner.IsConservative = true;
        }
        string result = cleaner.CleanWithRules(cleaner.ReadSourceFile(htmlFile), html, false, CurrentInfo);
        string configuredName = OutputFileName;
        if (OutputFileName == null)
        {
            OutputFileName = baseName;
        }
        ImageConverter.QueueImageConversion(imagesFolder, imagesFolder, OutputFileName, ImageType.AUTO, ImageResolution, MaxImageWidth, EmbedResources, settings.ConsoleOutput);
        // Links are rewritten against the image folder's parent path with a separator at the end,
        // so they become relative to the folder that holds the page.
        result = cleaner.ReplaceWithEvaluator(result, string.Concat(Path.GetDirectoryName(imagesFolder), Path.DirectorySeparatorChar.ToString()));
        if (MinifyCssOption)
        {
            result = cleaner.CleanupFolder(result, imagesFolder, baseName, OutputFileName, OutputFormat);
        }
        OutputFileName = configuredName;
        if (File.Exists(htmlFile) && (int)settings.OutputMode != 2)
        {
            File.Delete(htmlFile);
        }
        UpdateDocumentInfo(result, inputFile, outputFile, ref settings);
    }

    /// <summary>
    /// Rejects inputs with one resource extension by throwing, then loads the html argument and
    /// passes it to ExportPages.
    /// </summary>
    public void ExportArchive(string inputFile, string outputFile, string html, TextCleaner cleaner, ref AppSettings settings)
    {
        if (Path.GetExtension(inputFile).ToLower() == ResourceLookup.GetResourceString(67387))
        {
            throw ErrorFactory.Create(ResourceLookup.GetResourceString(67524));
        }
        string cleaned = cleaner.ReadTextFile(html, InputEncoding);
        ExportPages(inputFile, outputFile, cleaned, cleaner, ref settings);
    }

    /// <summary>
    /// DocumentConverter2 writes one file per page, and CurrentInfo.Revision is used as the page
    /// count for the loop. Each page file is read, cleaned and has its own image folder handled. It
    /// is then passed to UpdateDocumentInfo under the same name, so in file output modes the
    /// intermediate page is overwritten by the finished page.
    /// </summary>
    private void ExportPages(string inputFile, string outputFile, string html, TextCleaner cleaner, ref AppSettings settings)
    {
        string basePath = GetOutputBasePath(outputFile);
        string htmlFile = string.Concat(basePath, OutputExtension);
        string imagesFolder = basePath;
        CurrentInfo = new PageDocument();
        // Category is set before conversion and passed by reference, so the converter sees the
        // input's base name and may replace it.
        CurrentInfo.Category = Path.GetFileNameWithoutExtension(inputFile);
        DocumentConverter2.ConvertDocumentByPage(inputFile, htmlFile, this, imagesFolder, ref CurrentInfo);
        string index = "";
        for (int page = 1; page <= CurrentInfo.Revision; page++)
        {
            if (PagesByNumber.Count > 0 && !PagesByNumber.ContainsKey(page))
            {
                continue;
            }
            string pageSuffix = string.Concat(ResourceLookup.GetResourceString(67574), page.ToString());
            if (SinglePageOutput)
            {
                pageSuffix = "";
            }
            // For basePath C:\o\doc and page 3, the page file is C:\o\doc plus a resource suffix,
            // 3 and OutputExtension. Its images use the same path without the extension as their
            // folder.
            string pageFile = string.Concat(basePath, pageSuffix, OutputExtension);
            string pageName = Path.GetFileNameWithoutExtension(pageFile);
            PrepareStylesheetFile(outputFile, pageName);
            LogMessage(string.Concat(ResourceLookup.GetResourceString(67572), pageFile), settings);
            if (CreateSupportFiles)
            {
                index = string.Concat(index, ResourceLookup.GetResourceString(67470), Path.GetFileName(pageFile), ResourceLookup.GetResourceString(67476), pageName, ResourceLookup.GetResourceString(67475));
            }
            string result = cleaner.CleanWithRules(cleaner.ReadSourceFile(pageFile), html, EmbedImages, CurrentInfo);
            ImageType imageType = ImageFormat;
            int resolution = ImageResolution;
            imagesFolder = string.Concat(basePath, pageSuffix);
            // A configured OutputFileName replaces the page name for all pages, so every page's
            // images share that name prefix.
            string imageName = pageName;
            if (OutputFileName != null)
            {
                imageName = OutputFileName;
            }
            if (ImageFolder != null)
            {
                ImageConverter.QueueImageConversion(imagesFolder, ImageFolder, imageName, imageType, resolution, MaxImageWidth, EmbedResources, settings.ConsoleOutput);
                string imageUrl = GetImageUrl(imageName);
                result = cleaner.RewriteHyperlinks(result, EncodeImageName(imageName), imageUrl, imageType, FileNameSeparator);
                if (Directory.Exists(imagesFolder))
                {
                    Directory.Delete(imagesFolder, false);
                }
                if (!CleanupTempFolder)
                {
                    result = cleaner.CollapseSpacing(result);
                }
            }
            else
            {
                ImageConverter.QueueImageConversion(imagesFolder, imagesFolder, imageName, imageType, resolution, MaxImageWidth, EmbedResources, settings.ConsoleOutput);
                string encodedName = HttpUtility.UrlPathEncode(pageName);
                result = cleaner.RewriteDocumentLinks(result, imageName, encodedName, imageType, FileNameSeparator, OutputFormat);
                if (!CleanupTempFolder)
                {
                    result = cleaner.CollapseSpacing(result);
                }
                if (OptimizeImages)
                {
                    result = cleaner.CleanupFolder(result, imagesFolder, pageName, pageName, OutputFormat);
                }
            }
            UpdateDocumentInfo(result, inputFile, pageFile, ref settings);
            if (ContainsVmlMarkup(result))
            {
                vmlPages.Add(pageFile);
            }
            writtenPages.Add(pageFile);
            // With SinglePageOutput only the first page that passes the filter is written, under
            // the output's own name, since the suffix was cleared.
            if (SinglePageOutput)
            {
                break;
            }
        }
        if (CreateSupportFiles)
        {
            // The index is written with File.WriteAllText's default UTF-8, not OutputEncoding, and
            // without going through FinalizeHtml.
            File.WriteAllText(string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), Path.GetFileNameWithoutExtension(outputFile), ResourceLookup.GetResourceString(67481), OutputExtension), index);
        }
        // Shape references are fixed after all pages exist, in the same two passes SplitIntoPages
        // uses.
        FixVmlShapeReferences();
        FixSplitShapeReferences();
    }

    public void ExportCompressed(string inputFile, string outputFile, string html, TextCleaner cleaner, ref AppSettings settings)
    {
        string cleaned = cleaner.ReadTextFile(html, InputEncoding);
        SaveTextFile(inputFile, outputFile, cleaned, cleaner, ref settings);
    }

    /// <summary>
    /// Converts to text through DocumentConverter2.ConvertDocumentToText, cleans the result,
    /// deletes the intermediate file unless output mode is 2, and passes the text to
    /// UpdateDocumentInfo.
    /// </summary>
    public void SaveTextFile(string inputFile, string outputFile, string html, TextCleaner cleaner, ref AppSettings settings)
    {
        string htmlFile = GetOutputBasePath(outputFile) + OutputExtension;
        CurrentInfo = new PageDocument();
        DocumentConverter2.ConvertDocumentToText(inputFile, htmlFile, ref CurrentInfo, this);
        string result = cleaner.CleanWithRules(cleaner.ReadSourceFile(htmlFile), html, EmbedImages, CurrentInfo);
        if (File.Exists(htmlFile) && (int)settings.OutputMode != 2)
        {
            File.Delete(htmlFile);
        }
        UpdateDocumentInfo(result, inputFile, outputFile, ref settings);
    }

    /// <summary>
    /// The converter returns the number of sections and writes one file per section, named from the
    /// base path, a resource suffix and the section number. Each file is cleaned with embedding off
    /// and goes through UpdateDocumentInfo under its own name.
    /// </summary>
    public void ExportSections(string inputFile, string outputFile, string html, TextCleaner cleaner, ref AppSettings settings)
    {
        string basePath = GetOutputBasePath(outputFile);
        string htmlFile = string.Concat(basePath, OutputExtension);
        CurrentInfo = new PageDocument();
        int sectionCount = DocumentConverter2.ConvertDocumentToTextWithPages(inputFile, htmlFile, ref CurrentInfo, this);
        string index = "";
        for (int section = 1; section <= sectionCount; section++)
        {
            if (PagesByNumber.Count > 0 && !PagesByNumber.ContainsKey(section))
            {
                continue;
            }
            string sectionSuffix = string.Concat(ResourceLookup.GetResourceString(67488), section.ToString());
            string sectionFile = string.Concat(basePath, sectionSuffix, OutputExtension);
            LogMessage(string.Concat(ResourceLookup.GetResourceString(67502), sectionFile), settings);
            if (CreateSupportFiles)
            {
                // Index entries are just the section file names joined by a resource string. The
                // index is written with default UTF-8 after the loop.
                index = string.Concat(index, Path.GetFileName(sectionFile), ResourceLookup.GetResourceString(67512));
            }
            string result = cleaner.CleanWithRules(cleaner.ReadSourceFile(sectionFile), html, false, CurrentInfo);
            UpdateDocumentInfo(result, inputFile, sectionFile, ref settings);
        }
        if (CreateSupportFiles)
        {
            File.WriteAllText(string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), Path.GetFileNameWithoutExtension(outputFile), ResourceLookup.GetResourceString(96327), OutputExtension), index);
        }
    }

    /// <summary>
    /// Renders each page to an image through ExportDocumentToImages with the imagePath prefix, then
    /// builds HTML from a resource template that links the images. ImageSaveMode 1 gives one page
    /// listing all images, ImageSaveMode 2 gives one page per image, and any other mode writes only
    /// the images.
    /// </summary>
    public void ExportFolderStructure(string inputFile, string outputFile, ref AppSettings settings)
    {
        string page = ResourceLookup.GetResourceString(96334) + Environment.NewLine;
        string baseName = Path.GetFileNameWithoutExtension(outputFile);
        string folder = string.Concat(baseName, Path.DirectorySeparatorChar.ToString());
        if (Path.GetDirectoryName(outputFile).Length > 0)
        {
            folder = string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), baseName, Path.DirectorySeparatorChar.ToString());
        }
        if (OutputFolder != null)
        {
            folder = string.Concat(OutputFolder, Path.DirectorySeparatorChar.ToString(), baseName, Path.DirectorySeparatorChar.ToString());
        }
        // The base-name folder next to the output is only created when no ImageFolder is set,
        // because only then do the images go into it.
        if (!Directory.Exists(folder) && ImageFolder == null)
        {
            Directory.CreateDirectory(folder);
        }
        folder += baseName;
        string imagePath = folder;
        if (ImageFolder != null)
        {
            // ImageFolder is resolved in increasing priority: relative to the output's folder,
            // then relative to OutputFolder, then used as it is when rooted.
            string imagesFolder = string.Concat(Path.Combine(Path.GetDirectoryName(outputFile), ImageFolder), Path.DirectorySeparatorChar.ToString());
            if (OutputFolder != null)
            {
                imagesFolder = string.Concat(OutputFolder, Path.DirectorySeparatorChar.ToString(), ImageFolder, Path.DirectorySeparatorChar.ToString());
            }
            if (Path.IsPathRooted(ImageFolder))
            {
                imagesFolder = string.Concat(ImageFolder, Path.DirectorySeparatorChar.ToString());
            }
            if (!Directory.Exists(imagesFolder))
            {
                Directory.CreateDirectory(imagesFolder);
            }
            imagePath = imagesFolder + baseName;
        }
        CurrentInfo = new PageDocument();
        if (Path.GetExtension(inputFile).ToLower() == ResourceLookup.GetResourceString(96429))
        {
            DocumentConverter2.ExportDocumentToImages(inputFile, imagePath, ref CurrentInfo, this);
        }
        else
        {
            DocumentConverter2.ExportDocumentToImages(inputFile, imagePath, ref CurrentInfo, this);
        }
        if ((int)ImageSaveMode == 1)
        {
            page = page.Replace(ResourceLookup.GetResourceString(96438), CurrentInfo.Category);
            // CurrentInfo.Revision, filled by the image export, is used as the page count. The
            // title placeholder is replaced with CurrentInfo.Category once for the combined page.
            for (int number = 1; number <= CurrentInfo.Revision; number++)
            {
                string imageFile = BuildPageImagePath(baseName, folder, imagePath, number);
                string encodedPath = HttpUtility.UrlPathEncode(imageFile);
                page = string.Concat(page, ResourceLookup.GetResourceString(96443), encodedPath, ResourceLookup.GetResourceString(96598), Path.GetFileNameWithoutExtension(imageFile), ResourceLookup.GetResourceString(96606), Environment.NewLine);
            }
            page = page + ResourceLookup.GetResourceString(96613) + Environment.NewLine + ResourceLookup.GetResourceString(96621);
            UpdateDocumentInfo(page, inputFile, outputFile, ref settings);
            return;
        }
        if ((int)ImageSaveMode == 2)
        {
            string pageTemplate = page;
            for (int number = 1; number <= CurrentInfo.Revision; number++)
            {
                page = pageTemplate;
                // Each per-image page starts again from the unchanged template, gets a title of
                // Category plus a resource separator and the number, and is written to a file
                // named from the base name, a resource separator and the number.
                page = page.Replace(ResourceLookup.GetResourceString(96438), CurrentInfo.Category + ResourceLookup.GetResourceString(96627) + number.ToString());
                string imageFile = BuildPageImagePath(baseName, folder, imagePath, number);
                string encodedPath = HttpUtility.UrlPathEncode(imageFile);
                page = string.Concat(page, ResourceLookup.GetResourceString(96443), encodedPath, ResourceLookup.GetResourceString(96598), Path.GetFileNameWithoutExtension(imageFile), ResourceLookup.GetResourceString(96606), Environment.NewLine);
                page = page + ResourceLookup.GetResourceString(96613) + Environment.NewLine + ResourceLookup.GetResourceString(96621);
                string pageFile = Path.Combine(Path.GetDirectoryName(outputFile), string.Concat(baseName, ResourceLookup.GetResourceString(96629), number.ToString(), OutputExtension));
                UpdateDocumentInfo(page, inputFile, pageFile, ref settings);
            }
        }
    }

    /// <summary>
    /// Builds the link to page image number from baseName, ImageFolder and the extension for
    /// ImageFormat. The default is a relative link into the base-name folder, a rooted ImageFolder
    /// uses imagePath after a resource prefix, and a relative one uses ImageFolder. Directory
    /// separators are then replaced with the character at ConstantTables entry 273.
    /// </summary>
    private string BuildPageImagePath(string baseName, string folder, string imagePath, int number)
    {
        string path = string.Concat(baseName, ResourceLookup.GetResourceString(96625), baseName, ResourceLookup.GetResourceString(96639), number.ToString(), ImageConverter.GetImageTypeExtension(ImageFormat));
        if (ImageFolder != null)
        {
            if (Path.IsPathRooted(ImageFolder))
            {
                path = string.Concat(ResourceLookup.GetResourceString(96637), imagePath, ResourceLookup.GetResourceString(96639), number.ToString(), ImageConverter.GetImageTypeExtension(ImageFormat));
            }
            else
            {
                path = string.Concat(ImageFolder, Path.DirectorySeparatorChar.ToString(), baseName, ResourceLookup.GetResourceString(96639), number.ToString(), ImageConverter.GetImageTypeExtension(ImageFormat));
            }
        }
        return path.Replace(Path.DirectorySeparatorChar, (char)ConstantTables.GetInt(273));
    }

    /// <summary>
    /// Inputs with one resource extension, or a native-converter request, are saved by extension.
    /// Otherwise compliance and font embedding are mapped onto Aspose PdfSaveOptions, the document
    /// is loaded and given the page setup, it is watermarked and protected when isFullVersion is
    /// false, and it is saved.
    /// </summary>
    public void SavePdf(string inputFile, string outputFile, bool isFullVersion, bool useNativeConverter)
    {
        if (Path.GetExtension(inputFile).ToLower() == ResourceLookup.GetResourceString(96517) | useNativeConverter)
        {
            SaveByExtension(inputFile, outputFile, isFullVersion);
            return;
        }
        Aspose.Words.Saving.PdfSaveOptions options = new Aspose.Words.Saving.PdfSaveOptions();
        // PdfComplianceLevel 0 and 1 map to Aspose compliance values 2 and 3, and any other level
        // maps to value 0.
        if ((int)PdfComplianceLevel == 0)
        {
            options.Compliance = (Aspose.Words.Saving.PdfCompliance)2;
        }
        else if ((int)PdfComplianceLevel == 1)
        {
            options.Compliance = (Aspose.Words.Saving.PdfCompliance)3;
        }
        else
        {
            options.Compliance = (Aspose.Words.Saving.PdfCompliance)0;
        }
        // A non-zero font embedding mode is only used when PdfComplianceLevel is 2. At any other
        // level embedding falls back to mode 0, whatever PdfFontEmbedding says.
        if ((int)PdfFontEmbedding == 2 && (int)PdfComplianceLevel == 2)
        {
            options.FontEmbeddingMode = (Aspose.Words.Saving.PdfFontEmbeddingMode)2;
        }
        else if ((int)PdfFontEmbedding == 1 && (int)PdfComplianceLevel == 2)
        {
            options.FontEmbeddingMode = (Aspose.Words.Saving.PdfFontEmbeddingMode)1;
        }
        else
        {
            options.FontEmbeddingMode = (Aspose.Words.Saving.PdfFontEmbeddingMode)0;
        }
        options.EmbedFullFonts = EmbedFullFonts;
        options.ExportDocumentStructure = ExportStructure;
        options.PreserveFormFields = PreserveFormFields;
        options.UseHighQualityRendering = true;
        options.UseAntiAliasing = true;
        // For JPG images, ImageResolution is reused as the JPEG quality number. Other image types
        // use compression value 0.
        if (ImageFormat == ImageType.JPG)
        {
            options.ImageCompression = (Aspose.Words.Saving.PdfImageCompression)1;
            options.JpegQuality = ImageResolution;
        }
        else
        {
            options.ImageCompression = (Aspose.Words.Saving.PdfImageCompression)0;
        }
        Aspose.Words.Document document = LoadDocument(inputFile);
        ApplyPageSetup(ref document);
        if (!isFullVersion)
        {
            ProtectDocument(ref document);
        }
        document.Save(outputFile, options);
    }

    /// <summary>
    /// Image files become a document built from their frames. Every other file is opened directly
    /// by Aspose.Words.
    /// </summary>
    private Aspose.Words.Document LoadDocument(string path)
    {
        Aspose.Words.Document document;
        if (FileHelpers.IsImageFile(path))
        {
            document = CreateDocumentFromImage(path);
        }
        else
        {
            document = new Aspose.Words.Document(path);
        }
        return document;
    }

    /// <summary>
    /// Applies the page setup before inserting images, so the page width and height used to size
    /// each image follow the configured paper size, orientation and margins. Each frame after the
    /// first starts after a break, and every frame is stretched to the full page. For example, a
    /// three-frame image gives three image pages.
    /// </summary>
    private Aspose.Words.Document CreateDocumentFromImage(string path)
    {
        Aspose.Words.Document document = new Aspose.Words.Document();
        ApplyPageSetup(ref document);
        Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(document);
        using (System.Drawing.Image image = System.Drawing.Image.FromFile(path))
        {
            System.Drawing.Imaging.FrameDimension dimension = new System.Drawing.Imaging.FrameDimension(image.FrameDimensionsList[0]);
            int frameCount = image.GetFrameCount(dimension);
            for (int frame = 0; frame < frameCount; frame++)
            {
                if (frame != 0)
                {
                    builder.InsertBreak((Aspose.Words.BreakType)5);
                }
                // Selecting the frame changes what the same Image object shows, so each
                // InsertImage call copies the frame that is active at that moment.
                image.SelectActiveFrame(dimension, frame);
                Aspose.Words.PageSetup pageSetup = builder.PageSetup;
                builder.InsertImage(image, (Aspose.Words.Drawing.RelativeHorizontalPosition)1, ConstantTables.GetDouble(7), (Aspose.Words.Drawing.RelativeVerticalPosition)1, ConstantTables.GetDouble(7), pageSetup.PageWidth, pageSetup.PageHeight, (Aspose.Words.Drawing.WrapType)3);
            }
        }
        return document;
    }

    /// <summary>
    /// Applies the paper size when PaperSizeCode is 0 or more and always sets the orientation:
    /// value 1 gives Aspose orientation 2, anything else gives 1. Margins are converted from
    /// millimetres to points only when CustomMargins is set, for example 20 mm to about 56.7 pt.
    /// </summary>
    private void ApplyPageSetup(ref Aspose.Words.Document document)
    {
        Aspose.Words.PageSetup pageSetup = new Aspose.Words.DocumentBuilder(document).PageSetup;
        if (PaperSizeCode >= 0)
        {
            pageSetup.PaperSize = (Aspose.Words.PaperSize)PaperSizeCode;
        }
        if ((int)PageOrientationSetting == 1)
        {
            pageSetup.Orientation = (Aspose.Words.Orientation)2;
        }
        else
        {
            pageSetup.Orientation = (Aspose.Words.Orientation)1;
        }
        if (CustomMargins)
        {
            pageSetup.TopMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(TopMarginMm);
            pageSetup.LeftMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(LeftMarginMm);
            pageSetup.BottomMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(BottomMarginMm);
            pageSetup.RightMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(RightMarginMm);
            // Table layout is recalculated after the margins change, so tables follow the new text
            // width.
            document.UpdateTableLayout();
        }
    }

    /// <summary>
    /// Adds the resource watermark text to every section's headers before applying protection type
    /// 3, so the watermark is in place before the document is locked.
    /// </summary>
    private static void ProtectDocument(ref Aspose.Words.Document document)
    {
        AddWatermark(ref document, ResourceLookup.GetResourceString(96526));
        document.Protect((Aspose.Words.ProtectionType)3);
    }

    /// <summary>
    /// Builds one watermark shape inside a paragraph that is not attached to the document, with
    /// size and rotation from ConstantTables and position, wrap and alignment set through numeric
    /// enum values. A deep copy then goes into three header types of every section.
    /// </summary>
    private static void AddWatermark(ref Aspose.Words.Document document, string text)
    {
        Aspose.Words.Drawing.Shape watermark = new Aspose.Words.Drawing.Shape(document, (Aspose.Words.Drawing.ShapeType)ConstantTables.GetInt(212));
        watermark.TextPath.Text = text;
        watermark.TextPath.FontFamily = ResourceLookup.GetResourceString(96536);
        watermark.Width = ConstantTables.GetDouble(12);
        watermark.Height = ConstantTables.GetDouble(13);
        watermark.Rotation = ConstantTables.GetDouble(14);
        watermark.Fill.ForeColor = System.Drawing.Color.LightGray;
        watermark.StrokeColor = System.Drawing.Color.LightGray;
        watermark.RelativeHorizontalPosition = (Aspose.Words.Drawing.RelativeHorizontalPosition)1;
        watermark.RelativeVerticalPosition = (Aspose.Words.Drawing.RelativeVerticalPosition)1;
        watermark.WrapType = (Aspose.Words.Drawing.WrapType)3;
        watermark.VerticalAlignment = (Aspose.Words.Drawing.VerticalAlignment)2;
        watermark.HorizontalAlignment = (Aspose.Words.Drawing.HorizontalAlignment)2;
        Aspose.Words.Paragraph paragraph = new Aspose.Words.Paragraph(document);
        paragraph.AppendChild(watermark);
        foreach (Aspose.Words.Section section in document.Sections)
        {
            AppendToHeader(paragraph, section, (Aspose.Words.HeaderFooterType)1);
            AppendToHeader(paragraph, section, (Aspose.Words.HeaderFooterType)4);
            AppendToHeader(paragraph, section, (Aspose.Words.HeaderFooterType)0);
        }
    }

    /// <summary>
    /// Creates the header of the given type if the section lacks it. A deep clone is appended, so
    /// the same source paragraph can be reused for every header and section.
    /// </summary>
    private static void AppendToHeader(Aspose.Words.Paragraph paragraph, Aspose.Words.Section section, Aspose.Words.HeaderFooterType type)
    {
        Aspose.Words.HeaderFooter header = section.HeadersFooters[type];
        if (header == null)
        {
            header = new Aspose.Words.HeaderFooter(section.Document, type);
            section.HeadersFooters.Add(header);
        }
        header.AppendChild(paragraph.Clone(true));
    }

    /// <summary>
    /// Saves with the save format stored in ConstantTables entry 19, after the shared page setup
    /// and, when isFullVersion is false, the watermark and protection.
    /// </summary>
    public void SaveAsDoc(string inputFile, string outputFile, bool isFullVersion)
    {
        Aspose.Words.Saving.DocSaveOptions options = new Aspose.Words.Saving.DocSaveOptions();
        options.UseHighQualityRendering = true;
        options.UseAntiAliasing = true;
        options.SaveFormat = (Aspose.Words.SaveFormat)ConstantTables.GetInt(19);
        Aspose.Words.Document document = LoadDocument(inputFile);
        ApplyPageSetup(ref document);
        if (!isFullVersion)
        {
            ProtectDocument(ref document);
        }
        document.Save(outputFile, options);
    }

    /// <summary>
    /// OutputFormat 7 saves as Dotx. Other formats use the save format in ConstantTables entry 41.
    /// Inputs with a resource extension, or a native-converter request, are handed to
    /// SaveByExtension instead.
    /// </summary>
    public void SaveAsDocx(string inputFile, string outputFile, bool isFullVersion, bool useNativeConverter)
    {
        Aspose.Words.Saving.OoxmlSaveOptions options = new Aspose.Words.Saving.OoxmlSaveOptions();
        options.UseHighQualityRendering = true;
        options.UseAntiAliasing = true;
        if ((int)OutputFormat == 7)
        {
            options.SaveFormat = Aspose.Words.SaveFormat.Dotx;
        }
        else
        {
            options.SaveFormat = (Aspose.Words.SaveFormat)ConstantTables.GetInt(41);
        }
        if (Path.GetExtension(inputFile).ToLower() == ResourceLookup.GetResourceString(96546) | useNativeConverter)
        {
            string extension = Path.GetExtension(inputFile).ToLower();
            if (useNativeConverter)
            {
                // For two input extensions the native path first saves a temporary file beside the
                // output with these options, then converts that file by extension. The finally
                // block deletes the temporary file whether or not the second save succeeds, and
                // the catch rethrows without changes.
                if (extension == ResourceLookup.GetResourceString(96559) || extension == ResourceLookup.GetResourceString(96552))
                {
                    Aspose.Words.Document source = new Aspose.Words.Document(inputFile);
                    string tempFile = string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), Path.GetFileNameWithoutExtension(outputFile), ResourceLookup.GetResourceString(96565));
                    source.Save(tempFile, options);
                    try
                    {
                        SaveByExtension(tempFile, outputFile, isFullVersion);
                        return;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        if (File.Exists(tempFile))
                        {
                            File.Delete(tempFile);
                        }
                    }
                }
            }
            SaveByExtension(inputFile, outputFile, isFullVersion);
            return;
        }
        Aspose.Words.Document document = LoadDocument(inputFile);
        ApplyPageSetup(ref document);
        if (!isFullVersion)
        {
            ProtectDocument(ref document);
        }
        document.Save(outputFile, options);
    }

    /// <summary>
    /// Saves with the save format from ConstantTables entry 55, using the same load, page setup and
    /// optional protection steps as the other binary formats.
    /// </summary>
    public void SaveAsOoxmlWithOptions(string inputFile, string outputFile, bool isFullVersion, bool useNativeConverter)
    {
        Aspose.Words.Saving.OoxmlSaveOptions options = new Aspose.Words.Saving.OoxmlSaveOptions();
        options.UseHighQualityRendering = true;
        options.UseAntiAliasing = true;
        options.SaveFormat = (Aspose.Words.SaveFormat)ConstantTables.GetInt(55);
        Aspose.Words.Document document = LoadDocument(inputFile);
        ApplyPageSetup(ref document);
        if (!isFullVersion)
        {
            ProtectDocument(ref document);
        }
        document.Save(outputFile, options);
    }

    /// <summary>
    /// Works like SaveAsDocx: a resource extension or a native-converter request goes through
    /// SaveByExtension. For two extensions the native path first saves a temporary file whose
    /// format comes from its resource suffix, and deletes it in the finally block.
    /// </summary>
    public void SaveAsRtf(string inputFile, string outputFile, bool isFullVersion, bool useNativeConverter)
    {
        if (Path.GetExtension(inputFile).ToLower() == ResourceLookup.GetResourceString(96710) | useNativeConverter)
        {
            string extension = Path.GetExtension(inputFile).ToLower();
            if (useNativeConverter)
            {
                if (extension == ResourceLookup.GetResourceString(96707) || extension == ResourceLookup.GetResourceString(96716))
                {
                    Aspose.Words.Document source = new Aspose.Words.Document(inputFile);
                    string tempFile = string.Concat(Path.GetDirectoryName(outputFile), Path.DirectorySeparatorChar.ToString(), Path.GetFileNameWithoutExtension(outputFile), ResourceLookup.GetResourceString(96713));
                    source.Save(tempFile);
                    try
                    {
                        SaveByExtension(tempFile, outputFile, isFullVersion);
                        return;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        if (File.Exists(tempFile))
                        {
                            File.Delete(tempFile);
                        }
                    }
                }
            }
            SaveByExtension(inputFile, outputFile, isFullVersion);
            return;
        }
        // RtfSaveOptions is only built for the direct path. The native branch saves the temporary
        // file without options and then relies on the output extension.
        Aspose.Words.Saving.RtfSaveOptions options = new Aspose.Words.Saving.RtfSaveOptions();
        options.UseHighQualityRendering = true;
        options.UseAntiAliasing = true;
        Aspose.Words.Document document = LoadDocument(inputFile);
        ApplyPageSetup(ref document);
        if (!isFullVersion)
        {
            ProtectDocument(ref document);
        }
        document.Save(outputFile, options);
    }

    /// <summary>
    /// Saves as ODT with the same load, page setup and optional watermark and protection steps as
    /// the other binary formats.
    /// </summary>
    public void SaveAsOdt(string inputFile, string outputFile, bool isFullVersion)
    {
        Aspose.Words.Saving.OdtSaveOptions options = new Aspose.Words.Saving.OdtSaveOptions();
        options.UseHighQualityRendering = true;
        options.UseAntiAliasing = true;
        Aspose.Words.Document document = LoadDocument(inputFile);
        ApplyPageSetup(ref document);
        if (!isFullVersion)
        {
            ProtectDocument(ref document);
        }
        document.Save(outputFile, options);
    }

    /// <summary>
    /// Saves in the format given by the output file's extension, with the same page setup and, when
    /// isFullVersion is false, the same watermark and protection as the other binary outputs.
    /// </summary>
    private void SaveByExtension(string inputFile, string outputFile, bool isFullVersion)
    {
        Aspose.Words.Document document = LoadDocument(inputFile);
        ApplyPageSetup(ref document);
        if (!isFullVersion)
        {
            ProtectDocument(ref document);
        }
        document.Save(outputFile);
    }
}
