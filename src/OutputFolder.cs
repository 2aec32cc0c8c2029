/*
 * Works out where converted output is stored and manages that folder: it lists the files there,
 * copies files in under free names, and offers static string helpers. The folder comes from a
 * stored setting; when that setting is empty it falls back to RootFolder. Every file path is built
 * as OutputPath plus a name plus FileExtension. Each listing method checks that the folder exists,
 * reports through ErrorReporter when it does not or when it holds no matching files, and loads
 * each file through a fresh TextCleaner, collecting its Options. All static fields, RootFolder and
 * FileExtension included, are filled once by the static constructor from ResourceLookup before any
 * instance can read them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;

/// <summary>
/// An instance holds only one folder path. Everything else here is static and shared by all
/// instances, so changing RootFolder or FileExtension affects every instance at once.
/// </summary>
internal class OutputFolder
{
    /// <summary>
    /// Base folder used only when the stored output-directory setting is empty. The static
    /// constructor sets it before the first instance is built.
    /// </summary>
    public static string RootFolder;
    /// <summary>
    /// Backing field for OutputPath. The constructor first sets it to RootFolder plus a separator,
    /// then replaces it with the stored setting value.
    /// </summary>
    private string _Folder;
    /// <summary>
    /// Appended to every built path and every search pattern. Whatever it holds, including any
    /// leading dot, is joined on with plain string concatenation.
    /// </summary>
    public static string FileExtension;
    public const string ProductName = "Doc Converter Pro";

    /// <summary>
    /// Ends with the same CR LF pair as LineBreak, so it can be written out as a complete line.
    /// </summary>
    public const string AutoGenStartLine = "// AUTO GENERATED CODE START - PLEASE DO NOT MODIFY CODE BELOW TILL THE END OF AUTO GENERATED CODE END\r\n";

    /// <summary>
    /// A regex, not literal text: after "// ", [WC4 ]* matches any run, possibly empty, of the
    /// characters W, C, 4 and space. So "// AUTO GENERATED CODE START..." matches with an empty
    /// run, and "// WC4 AUTO GENERATED..." matches with "WC4 " taken by the class. The same class
    /// comes before the closing "AUTO GENERATED CODE END". No line break is included.
    /// </summary>
    public const string AutoGenStartPattern = "// [WC4 ]*AUTO GENERATED CODE START - PLEASE DO NOT MODIFY CODE BELOW TILL THE END OF [WC4 ]*AUTO GENERATED CODE END";

    /// <summary>
    /// Plain end line with a trailing CR LF. AutoGenEndPattern matches it with an empty [WC4 ]*
    /// run.
    /// </summary>
    public const string AutoGenEndLine = "// AUTO GENERATED CODE END\r\n";

    /// <summary>
    /// Same [WC4 ]* prefix rule as AutoGenStartPattern. Because the pattern has no anchors, it can
    /// also match inside a longer line.
    /// </summary>
    public const string AutoGenEndPattern = "// [WC4 ]*AUTO GENERATED CODE END";

    /// <summary>
    /// Keeps its trailing space, so any text that follows on the same line starts right after that
    /// space.
    /// </summary>
    public const string SettingsStartMarker = "// SETTINGS START ";

    public const string SettingsEndMarker = "// SETTINGS END";

    /// <summary>
    /// Always CR LF. Code in this class that uses Environment.NewLine instead gets the platform's
    /// own sequence, which need not be the same.
    /// </summary>
    public const string LineBreak = "\r\n";

    /// <summary>
    /// A 35 by 5 table filled by the static constructor. In every row the filled cells come first
    /// and the remaining cells are empty strings, not null.
    /// </summary>
    public static string[,] LocalizedTextGrid;

    /// <summary>
    /// A flat list filled by the static constructor. Entries are not unique; for example, resource
    /// 110777 appears on two consecutive entries.
    /// </summary>
    public static string[] LocalizedTextList;

    /// <summary>
    /// Filled by the static constructor from resource ids. Some of these ids also appear in
    /// LocalizedTextList.
    /// </summary>
    public static string[] ReplacementKeys;

    /// <summary>
    /// Filled by the static constructor. Many of its resource ids also appear, in the same relative
    /// order, in the later part of LocalizedTextList.
    /// </summary>
    public static string[] ReplacementValues;

    /// <summary>
    /// Folder that every list, copy and exists check works on. BuildFilePath adds a name directly
    /// after it, so the value is expected to end with a directory separator, as the default does.
    /// </summary>
    public string OutputPath
    {
        get
        {
            return this._Folder;
        }
        // No check on assignment, and the stored setting is left unchanged. A new value only
        // affects later calls on this instance.
        set
        {
            this._Folder = value;
        }
    }

    /// <summary>
    /// Picks the stored output directory, seeding the setting with the default on first use. It
    /// throws when the chosen directory does not exist, so a constructed instance always starts
    /// with a folder that existed at that moment.
    /// </summary>
    public OutputFolder()
    {
        this._Folder = OutputFolder.RootFolder + System.IO.Path.DirectorySeparatorChar;
        // The stored value wins over RootFolder. An empty or null setting is what triggers the
        // default.
        string tempPath = AppSettings.GetString(SettingKeys.OutputDirectory);
        if (string.IsNullOrEmpty(tempPath))
        {
            // The default is the RootFolder path set first, created when missing.
            AppSettings.SetString(SettingKeys.OutputDirectory, this._Folder);
            // Directory.CreateDirectory does nothing when the folder already exists, so running
            // this more than once is harmless.
            Directory.CreateDirectory(this._Folder);
            // The value is read back from the store instead of reusing _Folder, so the existence
            // check below tests exactly what was stored.
            tempPath = AppSettings.GetString(SettingKeys.OutputDirectory);
        }
        // Reached for a stored path too, so a setting that points at a folder that has since been
        // removed throws here instead of failing later in a listing call.
        if (!Directory.Exists(tempPath))
        {
            // The message is a resource text, then the path, then a second resource text, joined
            // without separators. ErrorFactory.Create supplies the exception that is thrown.
            throw ErrorFactory.Create(string.Concat(ResourceLookup.GetResourceString(113166), tempPath, ResourceLookup.GetResourceString(113189)));
        }
        // From here on, the stored value is used exactly as stored, with no separator added,
        // unlike the default built above.
        this._Folder = tempPath;
    }

    /// <summary>
    /// Plain concatenation with no Path.Combine. With an OutputPath of "out/" and t "report", the
    /// result is "out/report" followed by FileExtension. FileExistsInFolder builds the same string,
    /// so both agree on what a name maps to.
    /// </summary>
    public string BuildFilePath(string t)
    {
        return OutputPath + t + OutputFolder.FileExtension;
    }

    /// <summary>
    /// Returns converted results only for files whose output type is in outputTypes. A failed folder check,
    /// an empty folder and a folder without matches all return an empty list. Only the empty-folder
    /// case reports no files; an empty outputTypes returns nothing without a message.
    /// </summary>
    public ArrayList ListMatchingFiles(WordCleaner.OutputType[] outputTypes, AppSettings settings)
    {
        // GetFolderExists has already shown the missing-folder message, so the caller gets an
        // empty list without a second report.
        if (!GetFolderExists(settings))
        {
            return new ArrayList();
        }
        ArrayList tmpExtFiles = new ArrayList();
        // The search pattern is a resource text followed by FileExtension. It differs from the
        // patterns used by ListDocuments and ListFilesNewestFirst, so the three methods can return
        // different file sets.
        string[] files = Directory.GetFiles(OutputPath, ResourceLookup.GetResourceString(113354) + OutputFolder.FileExtension);
        if (files.Length == 0)
        {
            ReportNoFiles(settings);
            return tmpExtFiles;
        }
        for (int i = 0; i < files.Length; i++)
        {
            // A new cleaner is built for every file. settings is passed by ref, so a replacement made
            // by the factory is seen by later iterations.
            TextCleaner cleaner = new TextCleaner(ref settings);
            string file = files[i];
            // The output type is asked for before any load, so files of other types are never
            // loaded. Contains here is the LINQ array extension using default equality.
            if (outputTypes.Contains(cleaner.GetOutputType(file)))
            {
                // Options is added straight after the load attempt, with no check in between, so
                // the list gets one entry per matching file.
                cleaner.TryLoadSource(file);
                tmpExtFiles.Add(cleaner.Options);
            }
        }
        return tmpExtFiles;
    }

    /// <summary>
    /// Shared by all three listing methods. The message is the folder path followed by a resource
    /// text, with the tertiary caption.
    /// </summary>
    private void ReportNoFiles(AppSettings settings)
    {
        ErrorReporter.ShowErrorMessage(OutputPath + ResourceLookup.GetResourceString(113352), MessageCaptions.TertiaryValue, settings);
    }

    /// <summary>
    /// Reports with the primary caption and returns false when the folder is missing, so every
    /// caller can simply return an empty list.
    /// </summary>
    private bool GetFolderExists(AppSettings settings)
    {
        if (!Directory.Exists(OutputPath))
        {
            ErrorReporter.ShowErrorMessage(string.Concat(OutputPath, ResourceLookup.GetResourceString(113474)), MessageCaptions.PrimaryValue, settings);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Loads every file that matches its resource search pattern, with no output-type filter. The
    /// result order is whatever Directory.GetFiles returns, which the file system does not promise
    /// to sort.
    /// </summary>
    public ArrayList ListDocuments(AppSettings settings)
    {
        if (!GetFolderExists(settings))
        {
            return new ArrayList();
        }
        ArrayList tmpExtFiles = new ArrayList();
        // Uses a different resource pattern from ListMatchingFiles, so the two methods may not see
        // the same files.
        string[] files = Directory.GetFiles(OutputPath, ResourceLookup.GetResourceString(113532) + OutputFolder.FileExtension);
        if (files.Length == 0)
        {
            ReportNoFiles(settings);
            return tmpExtFiles;
        }
        // The list and array built here hold the same paths in the same order as files, so the
        // loop visits exactly what GetFiles returned.
        List<string> names = new List<string>(files);
        string[] array = names.ToArray();
        for (int i = 0; i < array.Length; i++)
        {
            string path = array[i];
            // A new cleaner per file keeps state from one load from carrying into the next entry.
            TextCleaner cleaner = new TextCleaner(ref settings);
            cleaner.TryLoadSource(path);
            tmpExtFiles.Add(cleaner.Options);
        }
        return tmpExtFiles;
    }

    /// <summary>
    /// Same flow as ListDocuments, but it uses its own resource pattern and orders results by file
    /// creation time, newest first.
    /// </summary>
    public ArrayList ListFilesNewestFirst(AppSettings settings)
    {
        if (!GetFolderExists(settings))
        {
            return new ArrayList();
        }
        ArrayList tmpExtFiles = new ArrayList();
        DirectoryInfo directory = new DirectoryInfo(OutputPath);
        FileInfo[] found = directory.GetFiles(ResourceLookup.GetResourceString(113530) + OutputFolder.FileExtension);
        // LINQ ordering is stable, so files with equal creation times keep the order GetFiles gave
        // them. Sorting an empty array is harmless, and it happens before the empty check.
        FileInfo[] files = found.OrderByDescending(f => f.CreationTime).ToArray();
        if (files.Length == 0)
        {
            ReportNoFiles(settings);
            return tmpExtFiles;
        }
        for (int i = 0; i < files.Length; i++)
        {
            FileInfo file = files[i];
            TextCleaner cleaner = new TextCleaner(ref settings);
            // FullName is passed so the load gets an absolute path, whatever form OutputPath has.
            cleaner.TryLoadSource(file.FullName);
            tmpExtFiles.Add(cleaner.Options);
        }
        return tmpExtFiles;
    }

    /// <summary>
    /// Expects a bare name without extension, because FileExtension is added here. Passing "report"
    /// plus the extension would test for the extension twice.
    /// </summary>
    public bool FileExistsInFolder(string name)
    {
        return File.Exists(string.Concat(OutputPath, name, OutputFolder.FileExtension));
    }

    /// <summary>
    /// Copies each existing source file into the output folder under a free name from
    /// GetUniqueFilePath. It shows one message per missing source, then one summary listing the
    /// copied names, and returns the target path of the last file copied, or an empty string when
    /// nothing was copied.
    /// </summary>
    public string CopyFilesToOutput(string[] files, AppSettings settings)
    {
        // copiedNames collects one output file name per line, target remembers the latest
        // destination, first stops a leading line break, and copied picks the summary text.
        string copiedNames = "";
        string target = "";
        bool first = true;
        int copied = 0;
        for (int i = 0; i < files.Length; i++)
        {
            string file = files[i];
            // A missing source is reported and skipped. It does not count toward copied and does
            // not stop the loop.
            if (File.Exists(file))
            {
                // The separator is added before every name except the first, so the summary never
                // starts with an empty line.
                if (!first)
                {
                    copiedNames += Environment.NewLine;
                }
                // The name is chosen just before the copy, so names taken earlier in this loop
                // already exist and are skipped.
                target = GetUniqueFilePath(file);
                // File.Copy without the overwrite flag throws when the target exists. An exception
                // here ends the loop before any summary message is shown.
                File.Copy(file, target);
                copiedNames += Path.GetFileName(target);
                copied++;
                first = false;
            }
            else
            {
                // Same reporter as for errors, with the primary caption. The message is the source
                // path followed by a resource text.
                ErrorReporter.ShowErrorMessage(file + ResourceLookup.GetResourceString(113528), MessageCaptions.PrimaryValue, settings);
            }
        }
        // Different resource texts for one file and for several. With copied at zero, neither
        // message is shown. For example, sources a, missing and b give one missing-file message
        // and then the several-files summary naming a and b on separate lines.
        if (copied == 1)
        {
            ErrorReporter.ShowErrorMessage(copiedNames + ResourceLookup.GetResourceString(113462), MessageCaptions.DefaultValue, settings);
        }
        if (copied > 1)
        {
            ErrorReporter.ShowErrorMessage(copiedNames + ResourceLookup.GetResourceString(113602), MessageCaptions.DefaultValue, settings);
        }
        // Only the last destination is returned. Callers that need every path must use the names
        // from the summary or call GetUniqueFilePath themselves.
        return target;
    }

    /// <summary>
    /// Only the base name of sourceFile is kept; its directory and extension are dropped. The first
    /// candidate is the bare base name. Later candidates are always built from that base, never
    /// from the previous candidate, so suffixes do not pile up. For example: report, then report
    /// plus separator plus 1, then plus 2, until a free path turns up.
    /// </summary>
    public string GetUniqueFilePath(string sourceFile)
    {
        string result = BuildFilePath(Path.GetFileNameWithoutExtension(sourceFile));
        int num = 1;
        // The check runs on the full built path, extension included, so only files with
        // FileExtension in OutputPath block a name. A file with the same base name and another
        // extension does not.
        while (File.Exists(result))
        {
            result = BuildFilePath(Path.GetFileNameWithoutExtension(sourceFile) + ResourceLookup.GetResourceString(113631) + num.ToString());
            // num starts at 1 and only grows while a candidate is taken. If report and report plus
            // separator plus 1 both exist, the loop ends on 2.
            num++;
        }
        return result;
    }

    /// <summary>
    /// Returns the text from the start of the first match of one resource pattern through the end
    /// of the first match of another. It returns an empty string when either pattern is missing or
    /// when the end match does not come after the start match.
    /// </summary>
    public static string ExtractSettingsBlock(string all)
    {
        // IgnoreCase allows any letter case. Singleline lets a "." in the stored pattern also
        // match line breaks, so a pattern can span several lines.
        Match match = Regex.Match(all, ResourceLookup.GetResourceString(113629), RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (!match.Success)
        {
            return string.Empty;
        }
        // This search also starts at the beginning of the whole string, not after the start match.
        // An end match that appears before the first start match makes the method return empty,
        // even if a later end match exists.
        Match endMatch = Regex.Match(all, ResourceLookup.GetResourceString(113750), RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (!endMatch.Success)
        {
            return string.Empty;
        }
        // Index of a successful match is zero or more, so the negative test is never what ends the
        // method for a found match.
        int start = match.Index;
        if (start < 0)
        {
            return string.Empty;
        }
        int end = endMatch.Index;
        // Both comparisons are always evaluated, since & does not short-circuit. With a start at
        // 0, end > start already implies end > 0.
        if (end > 0 & end > start)
        {
            // The slice includes the whole end match. Example: start 10, end 50 and end match
            // length 15 give Substring(10, 55), which covers characters 10 to 64.
            return all.Substring(start, end - start + endMatch.Length);
        }
        return string.Empty;
    }

    /// <summary>
    /// Returns strfile unchanged when the resource pattern is not found. Otherwise it returns only
    /// the text after the match, with its leading whitespace removed and the token written in.
    /// Everything up to and including the match is dropped from the result.
    /// </summary>
    public static string ReplaceAutoGenBlock(string strfile, string token)
    {
        // Only the first match counts, and letter case is ignored.
        Match match = Regex.Match(strfile, ResourceLookup.GetResourceString(113780), RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (!match.Success)
        {
            return strfile;
        }
        int index = match.Index;
        // The length argument equals the rest of the string, so this takes everything after the
        // match. TrimStart also removes line breaks, so the prefix tests below see the first
        // non-blank text.
        string rest = strfile.Substring(index + match.Length, strfile.Length - (index + match.Length)).TrimStart();
        // When the rest starts with either of these two resource texts, the method falls through
        // to the replacement on the last branch. Any other start is handled inside this block.
        if (!rest.StartsWith(ResourceLookup.GetResourceString(113682)) && !rest.StartsWith(ResourceLookup.GetResourceString(113698)))
        {
            // StartsWith here is a plain string test, but the replacement that follows treats the
            // same resource text as a regex pattern.
            if (rest.StartsWith(ResourceLookup.GetResourceString(113889)))
            {
                // Regex.Replace runs on the whole rest with no count, so every match of the
                // pattern is replaced, not only the leading one, and letter case is ignored.
                rest = Regex.Replace(rest, ResourceLookup.GetResourceString(113889), ResourceLookup.GetResourceString(113893) + token + ResourceLookup.GetResourceString(113900), RegexOptions.IgnoreCase);
            }
            else
            {
                // When nothing is there to replace, the token text is put in front as a line of
                // its own, followed by Environment.NewLine and then the unchanged rest.
                rest = string.Concat(ResourceLookup.GetResourceString(113893), token, ResourceLookup.GetResourceString(113900), Environment.NewLine, rest);
            }
            return rest;
        }
        // Every match of this pattern in the rest is replaced with the prefix text plus token. If
        // there is no match, the rest is returned as it was, already trimmed.
        rest = Regex.Replace(rest, ResourceLookup.GetResourceString(113727), ResourceLookup.GetResourceString(113893) + token, RegexOptions.IgnoreCase);
        return rest;
    }

    public static bool HasAutoGenMarkers(string text)
    {
        // Plain ordinal substring tests, case-sensitive and not regex, unlike the helpers above.
        // Both texts must appear, in any order.
        return text.Contains(ResourceLookup.GetResourceString(113898)) && text.Contains(ResourceLookup.GetResourceString(113913));
    }

    /// <summary>
    /// Returns the text between the first and second single quotes of line. It returns an empty
    /// string when the line has fewer than two quotes. line must not be null.
    /// </summary>
    public static string ParseSettingValue(string line)
    {
        // This replacement runs before the split, so whatever resource 113801 matches is already
        // resource 113812 when the quotes are counted.
        line = line.Replace(ResourceLookup.GetResourceString(113801), ResourceLookup.GetResourceString(113812));
        // Splitting on the quote gives one more part than there are quotes. For example, x = 'abc'
        // ; gives three parts: "x = ", "abc" and " ;".
        string[] parts = line.Split(new char[] { '\'' });
        // Two parts or fewer means at most one quote, so there is no closed quoted value to
        // return.
        if (parts.Length <= 2)
        {
            return string.Empty;
        }
        // Only the first quoted part is returned. Any later quoted text is ignored, and 113812
        // inside the result is turned into 113818.
        return parts[1].Replace(ResourceLookup.GetResourceString(113812), ResourceLookup.GetResourceString(113818));
    }

    /// <summary>
    /// Each result comes from a fixed resource id, so the text follows whatever those resource
    /// entries hold.
    /// </summary>
    public static string BooleanToText(bool value)
    {
        if (value)
        {
            return ResourceLookup.GetResourceString(113816);
        }
        return ResourceLookup.GetResourceString(113831);
    }

    /// <summary>
    /// Runs once before the first use of the type. If a ResourceLookup call throws here, the
    /// runtime reports a TypeInitializationException, and the type cannot be used for the rest of
    /// the process.
    /// </summary>
    static OutputFolder()
    {
        // Both of these must be set before any instance is built, because the constructor and
        // every path-building method read them.
        OutputFolder.RootFolder = ResourceLookup.GetResourceString(113827);
        OutputFolder.FileExtension = ResourceLookup.GetResourceString(114646);
        // Row 20 is the only row that fills all five columns. Rows that need fewer columns use
        // empty strings to keep the rectangular shape.
        OutputFolder.LocalizedTextGrid = new string[,]
        {
            { ResourceLookup.GetResourceString(111423), ResourceLookup.GetResourceString(111570), ResourceLookup.GetResourceString(111490), "", "" },
            { ResourceLookup.GetResourceString(111507), ResourceLookup.GetResourceString(111542), ResourceLookup.GetResourceString(111490), "", "" },
            { ResourceLookup.GetResourceString(111718), ResourceLookup.GetResourceString(111738), ResourceLookup.GetResourceString(111490), "", "" },
            { ResourceLookup.GetResourceString(111659), ResourceLookup.GetResourceString(111823), ResourceLookup.GetResourceString(111490), "", "" },
            { ResourceLookup.GetResourceString(111868), ResourceLookup.GetResourceString(111754), ResourceLookup.GetResourceString(111792), "", "" },
            { ResourceLookup.GetResourceString(111945), "", "", "", "" },
            { ResourceLookup.GetResourceString(111971), ResourceLookup.GetResourceString(111993), "", "", "" },
            { ResourceLookup.GetResourceString(111926), ResourceLookup.GetResourceString(112071), "", "", "" },
            { ResourceLookup.GetResourceString(112118), ResourceLookup.GetResourceString(112007), "", "", "" },
            { ResourceLookup.GetResourceString(112059), ResourceLookup.GetResourceString(112201), "", "", "" },
            { ResourceLookup.GetResourceString(112134), ResourceLookup.GetResourceString(112156), ResourceLookup.GetResourceString(112334), "", "" },
            { ResourceLookup.GetResourceString(112337), ResourceLookup.GetResourceString(112364), "", "", "" },
            { ResourceLookup.GetResourceString(112284), ResourceLookup.GetResourceString(112291), "", "", "" },
            { ResourceLookup.GetResourceString(112448), ResourceLookup.GetResourceString(112477), ResourceLookup.GetResourceString(112385), "", "" },
            { ResourceLookup.GetResourceString(112400), ResourceLookup.GetResourceString(112424), "", "", "" },
            { ResourceLookup.GetResourceString(112621), ResourceLookup.GetResourceString(112625), "", "", "" },
            { ResourceLookup.GetResourceString(112533), "", "", "", "" },
            { ResourceLookup.GetResourceString(112548), "", "", "", "" },
            { ResourceLookup.GetResourceString(112564), ResourceLookup.GetResourceString(108617), ResourceLookup.GetResourceString(108667), ResourceLookup.GetResourceString(108749), "" },
            { ResourceLookup.GetResourceString(108687), ResourceLookup.GetResourceString(108714), ResourceLookup.GetResourceString(108667), ResourceLookup.GetResourceString(108749), ResourceLookup.GetResourceString(108912) },
            { ResourceLookup.GetResourceString(108842), ResourceLookup.GetResourceString(108857), ResourceLookup.GetResourceString(109047), "", "" },
            { ResourceLookup.GetResourceString(109052), ResourceLookup.GetResourceString(112156), ResourceLookup.GetResourceString(108947), ResourceLookup.GetResourceString(109047), "" },
            { ResourceLookup.GetResourceString(108963), ResourceLookup.GetResourceString(108991), ResourceLookup.GetResourceString(109166), "", "" },
            { ResourceLookup.GetResourceString(109078), ResourceLookup.GetResourceString(109100), ResourceLookup.GetResourceString(109166), ResourceLookup.GetResourceString(108912), "" },
            { ResourceLookup.GetResourceString(109299), ResourceLookup.GetResourceString(109197), ResourceLookup.GetResourceString(109209), ResourceLookup.GetResourceString(109224), "" },
            { ResourceLookup.GetResourceString(109383), ResourceLookup.GetResourceString(109197), ResourceLookup.GetResourceString(109209), ResourceLookup.GetResourceString(109224), "" },
            { ResourceLookup.GetResourceString(109415), ResourceLookup.GetResourceString(109197), ResourceLookup.GetResourceString(109435), ResourceLookup.GetResourceString(109339), "" },
            { ResourceLookup.GetResourceString(109345), ResourceLookup.GetResourceString(109197), ResourceLookup.GetResourceString(109435), ResourceLookup.GetResourceString(109339), "" },
            { ResourceLookup.GetResourceString(109515), ResourceLookup.GetResourceString(109532), ResourceLookup.GetResourceString(109047), "", "" },
            { ResourceLookup.GetResourceString(109553), ResourceLookup.GetResourceString(109452), ResourceLookup.GetResourceString(109047), ResourceLookup.GetResourceString(108912), "" },
            { ResourceLookup.GetResourceString(109637), ResourceLookup.GetResourceString(109650), ResourceLookup.GetResourceString(109693), "", "" },
            { ResourceLookup.GetResourceString(109599), ResourceLookup.GetResourceString(109631), "", "", "" },
            { ResourceLookup.GetResourceString(109791), ResourceLookup.GetResourceString(109787), ResourceLookup.GetResourceString(109804), "", "" },
            { ResourceLookup.GetResourceString(109822), ResourceLookup.GetResourceString(109708), "", "", "" },
            { ResourceLookup.GetResourceString(109720), ResourceLookup.GetResourceString(109750), "", "", "" }
        };
        // Entries are kept in this order. Indexes into the list depend on it, and some resource
        // ids appear more than once.
        OutputFolder.LocalizedTextList = new string[]
        {
            ResourceLookup.GetResourceString(113833),
            ResourceLookup.GetResourceString(113850),
            ResourceLookup.GetResourceString(111253),
            ResourceLookup.GetResourceString(113989),
            ResourceLookup.GetResourceString(113997),
            ResourceLookup.GetResourceString(114005),
            ResourceLookup.GetResourceString(114012),
            ResourceLookup.GetResourceString(111260),
            ResourceLookup.GetResourceString(111259),
            ResourceLookup.GetResourceString(114037),
            ResourceLookup.GetResourceString(111266),
            ResourceLookup.GetResourceString(114035),
            ResourceLookup.GetResourceString(114044),
            ResourceLookup.GetResourceString(111277),
            ResourceLookup.GetResourceString(113933),
            ResourceLookup.GetResourceString(111285),
            ResourceLookup.GetResourceString(113929),
            ResourceLookup.GetResourceString(111295),
            ResourceLookup.GetResourceString(113948),
            ResourceLookup.GetResourceString(113945),
            ResourceLookup.GetResourceString(113974),
            ResourceLookup.GetResourceString(113982),
            ResourceLookup.GetResourceString(113977),
            ResourceLookup.GetResourceString(114114),
            ResourceLookup.GetResourceString(114127),
            ResourceLookup.GetResourceString(114123),
            ResourceLookup.GetResourceString(111290),
            ResourceLookup.GetResourceString(114148),
            ResourceLookup.GetResourceString(114152),
            ResourceLookup.GetResourceString(114175),
            ResourceLookup.GetResourceString(114171),
            ResourceLookup.GetResourceString(114055),
            ResourceLookup.GetResourceString(114050),
            ResourceLookup.GetResourceString(114137),
            ResourceLookup.GetResourceString(114049),
            ResourceLookup.GetResourceString(114060),
            ResourceLookup.GetResourceString(111429),
            ResourceLookup.GetResourceString(111425),
            ResourceLookup.GetResourceString(114093),
            ResourceLookup.GetResourceString(114097),
            ResourceLookup.GetResourceString(114106),
            ResourceLookup.GetResourceString(114244),
            ResourceLookup.GetResourceString(114257),
            ResourceLookup.GetResourceString(114268),
            ResourceLookup.GetResourceString(114267),
            ResourceLookup.GetResourceString(114278),
            ResourceLookup.GetResourceString(114277),
            ResourceLookup.GetResourceString(114272),
            ResourceLookup.GetResourceString(114253),
            ResourceLookup.GetResourceString(114287),
            ResourceLookup.GetResourceString(114282),
            ResourceLookup.GetResourceString(114295),
            ResourceLookup.GetResourceString(114293),
            ResourceLookup.GetResourceString(114300),
            ResourceLookup.GetResourceString(114296),
            ResourceLookup.GetResourceString(114178),
            ResourceLookup.GetResourceString(111436),
            ResourceLookup.GetResourceString(114190),
            ResourceLookup.GetResourceString(110775),
            ResourceLookup.GetResourceString(111444),
            ResourceLookup.GetResourceString(114214),
            ResourceLookup.GetResourceString(114213),
            ResourceLookup.GetResourceString(111443),
            ResourceLookup.GetResourceString(114219),
            ResourceLookup.GetResourceString(111451),
            ResourceLookup.GetResourceString(111459),
            ResourceLookup.GetResourceString(114224),
            ResourceLookup.GetResourceString(114370),
            ResourceLookup.GetResourceString(111468),
            ResourceLookup.GetResourceString(111477),
            ResourceLookup.GetResourceString(114389),
            ResourceLookup.GetResourceString(111486),
            ResourceLookup.GetResourceString(114410),
            ResourceLookup.GetResourceString(111483),
            ResourceLookup.GetResourceString(114304),
            ResourceLookup.GetResourceString(114318),
            ResourceLookup.GetResourceString(111363),
            ResourceLookup.GetResourceString(111370),
            ResourceLookup.GetResourceString(114312),
            ResourceLookup.GetResourceString(114333),
            ResourceLookup.GetResourceString(111376),
            ResourceLookup.GetResourceString(114348),
            ResourceLookup.GetResourceString(114345),
            ResourceLookup.GetResourceString(114360),
            ResourceLookup.GetResourceString(114499),
            ResourceLookup.GetResourceString(111386),
            ResourceLookup.GetResourceString(111397),
            ResourceLookup.GetResourceString(114513),
            ResourceLookup.GetResourceString(114520),
            ResourceLookup.GetResourceString(114541),
            ResourceLookup.GetResourceString(114557),
            ResourceLookup.GetResourceString(111406),
            ResourceLookup.GetResourceString(114553),
            ResourceLookup.GetResourceString(114435),
            ResourceLookup.GetResourceString(114445),
            ResourceLookup.GetResourceString(114440),
            ResourceLookup.GetResourceString(111402),
            ResourceLookup.GetResourceString(114449),
            ResourceLookup.GetResourceString(114459),
            ResourceLookup.GetResourceString(114470),
            ResourceLookup.GetResourceString(114477),
            ResourceLookup.GetResourceString(114487),
            ResourceLookup.GetResourceString(114492),
            ResourceLookup.GetResourceString(114491),
            ResourceLookup.GetResourceString(114489),
            ResourceLookup.GetResourceString(114628),
            ResourceLookup.GetResourceString(114634),
            ResourceLookup.GetResourceString(111411),
            ResourceLookup.GetResourceString(113848),
            ResourceLookup.GetResourceString(114661),
            ResourceLookup.GetResourceString(114668),
            ResourceLookup.GetResourceString(114674),
            ResourceLookup.GetResourceString(114685),
            ResourceLookup.GetResourceString(114567),
            ResourceLookup.GetResourceString(114561),
            ResourceLookup.GetResourceString(114573),
            ResourceLookup.GetResourceString(114581),
            ResourceLookup.GetResourceString(114590),
            ResourceLookup.GetResourceString(114597),
            ResourceLookup.GetResourceString(114605),
            ResourceLookup.GetResourceString(114612),
            ResourceLookup.GetResourceString(114616),
            ResourceLookup.GetResourceString(110668),
            ResourceLookup.GetResourceString(110665),
            ResourceLookup.GetResourceString(110673),
            ResourceLookup.GetResourceString(110681),
            ResourceLookup.GetResourceString(113977),
            ResourceLookup.GetResourceString(110689),
            ResourceLookup.GetResourceString(110699),
            ResourceLookup.GetResourceString(110707),
            ResourceLookup.GetResourceString(114114),
            ResourceLookup.GetResourceString(110717),
            ResourceLookup.GetResourceString(110594),
            ResourceLookup.GetResourceString(110603),
            ResourceLookup.GetResourceString(110613),
            ResourceLookup.GetResourceString(110622),
            ResourceLookup.GetResourceString(110630),
            ResourceLookup.GetResourceString(110638),
            ResourceLookup.GetResourceString(110646),
            ResourceLookup.GetResourceString(110641),
            ResourceLookup.GetResourceString(110650),
            ResourceLookup.GetResourceString(110787),
            ResourceLookup.GetResourceString(110795),
            ResourceLookup.GetResourceString(114175),
            ResourceLookup.GetResourceString(110805),
            ResourceLookup.GetResourceString(110810),
            ResourceLookup.GetResourceString(110818),
            ResourceLookup.GetResourceString(110831),
            ResourceLookup.GetResourceString(114106),
            ResourceLookup.GetResourceString(110827),
            ResourceLookup.GetResourceString(110847),
            ResourceLookup.GetResourceString(110727),
            ResourceLookup.GetResourceString(110734),
            ResourceLookup.GetResourceString(110731),
            ResourceLookup.GetResourceString(110736),
            ResourceLookup.GetResourceString(110747),
            ResourceLookup.GetResourceString(110766),
            ResourceLookup.GetResourceString(110765),
            ResourceLookup.GetResourceString(114197),
            ResourceLookup.GetResourceString(110775),
            ResourceLookup.GetResourceString(110768),
            ResourceLookup.GetResourceString(114213),
            ResourceLookup.GetResourceString(110777),
            ResourceLookup.GetResourceString(110777),
            ResourceLookup.GetResourceString(110926),
            ResourceLookup.GetResourceString(110931),
            ResourceLookup.GetResourceString(110951),
            ResourceLookup.GetResourceString(110957),
            ResourceLookup.GetResourceString(110967),
            ResourceLookup.GetResourceString(110974),
            ResourceLookup.GetResourceString(110855),
            ResourceLookup.GetResourceString(110848),
            ResourceLookup.GetResourceString(110859),
            ResourceLookup.GetResourceString(110864),
            ResourceLookup.GetResourceString(110872),
            ResourceLookup.GetResourceString(114403),
            ResourceLookup.GetResourceString(110883),
            ResourceLookup.GetResourceString(110890),
            ResourceLookup.GetResourceString(110899),
            ResourceLookup.GetResourceString(110907),
            ResourceLookup.GetResourceString(111054),
            ResourceLookup.GetResourceString(111062),
            ResourceLookup.GetResourceString(111068),
            ResourceLookup.GetResourceString(111075),
            ResourceLookup.GetResourceString(111083),
            ResourceLookup.GetResourceString(111090),
            ResourceLookup.GetResourceString(110982),
            ResourceLookup.GetResourceString(110986),
            ResourceLookup.GetResourceString(110993),
            ResourceLookup.GetResourceString(111013),
            ResourceLookup.GetResourceString(111019),
            ResourceLookup.GetResourceString(111027),
            ResourceLookup.GetResourceString(111032),
            ResourceLookup.GetResourceString(111169),
            ResourceLookup.GetResourceString(111169),
            ResourceLookup.GetResourceString(111190),
            ResourceLookup.GetResourceString(111198),
            ResourceLookup.GetResourceString(111193),
            ResourceLookup.GetResourceString(111214),
            ResourceLookup.GetResourceString(111210),
            ResourceLookup.GetResourceString(111222),
            ResourceLookup.GetResourceString(111219),
            ResourceLookup.GetResourceString(111227),
            ResourceLookup.GetResourceString(111109),
            ResourceLookup.GetResourceString(111116),
            ResourceLookup.GetResourceString(111126),
            ResourceLookup.GetResourceString(111132),
            ResourceLookup.GetResourceString(111141),
            ResourceLookup.GetResourceString(111151),
            ResourceLookup.GetResourceString(114516),
            ResourceLookup.GetResourceString(111144),
            ResourceLookup.GetResourceString(111156),
            ResourceLookup.GetResourceString(111164),
            ResourceLookup.GetResourceString(114531),
            ResourceLookup.GetResourceString(114549),
            ResourceLookup.GetResourceString(111302),
            ResourceLookup.GetResourceString(111311),
            ResourceLookup.GetResourceString(111318),
            ResourceLookup.GetResourceString(114477),
            ResourceLookup.GetResourceString(111315),
            ResourceLookup.GetResourceString(111324),
            ResourceLookup.GetResourceString(111335),
            ResourceLookup.GetResourceString(111342),
            ResourceLookup.GetResourceString(111336),
            ResourceLookup.GetResourceString(111358),
            ResourceLookup.GetResourceString(111238),
            ResourceLookup.GetResourceString(111232),
            ResourceLookup.GetResourceString(111243)
        };
        // The keys are filled in the order listed. Any use that matches them to ReplacementValues
        // by index relies on both arrays keeping this order.
        OutputFolder.ReplacementKeys = new string[]
        {
            ResourceLookup.GetResourceString(113833),
            ResourceLookup.GetResourceString(113845),
            ResourceLookup.GetResourceString(113850),
            ResourceLookup.GetResourceString(113848),
            ResourceLookup.GetResourceString(113989),
            ResourceLookup.GetResourceString(113997),
            ResourceLookup.GetResourceString(114005),
            ResourceLookup.GetResourceString(114012),
            ResourceLookup.GetResourceString(114009),
            ResourceLookup.GetResourceString(114017),
            ResourceLookup.GetResourceString(114027),
            ResourceLookup.GetResourceString(114037),
            ResourceLookup.GetResourceString(114035),
            ResourceLookup.GetResourceString(114044),
            ResourceLookup.GetResourceString(113925),
            ResourceLookup.GetResourceString(113921),
            ResourceLookup.GetResourceString(113933),
            ResourceLookup.GetResourceString(113929),
            ResourceLookup.GetResourceString(113948),
            ResourceLookup.GetResourceString(113945),
            ResourceLookup.GetResourceString(113956),
            ResourceLookup.GetResourceString(113967),
            ResourceLookup.GetResourceString(113974),
            ResourceLookup.GetResourceString(113982),
            ResourceLookup.GetResourceString(113977),
            ResourceLookup.GetResourceString(114114),
            ResourceLookup.GetResourceString(114127),
            ResourceLookup.GetResourceString(114123),
            ResourceLookup.GetResourceString(114128),
            ResourceLookup.GetResourceString(114137),
            ResourceLookup.GetResourceString(114148),
            ResourceLookup.GetResourceString(114144),
            ResourceLookup.GetResourceString(114152),
            ResourceLookup.GetResourceString(114164),
            ResourceLookup.GetResourceString(114175),
            ResourceLookup.GetResourceString(114171),
            ResourceLookup.GetResourceString(114055),
            ResourceLookup.GetResourceString(114050),
            ResourceLookup.GetResourceString(114049),
            ResourceLookup.GetResourceString(114060),
            ResourceLookup.GetResourceString(114070),
            ResourceLookup.GetResourceString(114079),
            ResourceLookup.GetResourceString(114082),
            ResourceLookup.GetResourceString(114093),
            ResourceLookup.GetResourceString(114102),
            ResourceLookup.GetResourceString(114097),
            ResourceLookup.GetResourceString(114106),
            ResourceLookup.GetResourceString(114244),
            ResourceLookup.GetResourceString(114253),
            ResourceLookup.GetResourceString(114262),
            ResourceLookup.GetResourceString(114257),
            ResourceLookup.GetResourceString(114268),
            ResourceLookup.GetResourceString(114267),
            ResourceLookup.GetResourceString(114278),
            ResourceLookup.GetResourceString(114277),
            ResourceLookup.GetResourceString(114272),
            ResourceLookup.GetResourceString(114287),
            ResourceLookup.GetResourceString(114282),
            ResourceLookup.GetResourceString(114295),
            ResourceLookup.GetResourceString(114293),
            ResourceLookup.GetResourceString(114300),
            ResourceLookup.GetResourceString(114296),
            ResourceLookup.GetResourceString(114178),
            ResourceLookup.GetResourceString(114190),
            ResourceLookup.GetResourceString(114186),
            ResourceLookup.GetResourceString(114197),
            ResourceLookup.GetResourceString(114207),
            ResourceLookup.GetResourceString(114214),
            ResourceLookup.GetResourceString(114213),
            ResourceLookup.GetResourceString(114222),
            ResourceLookup.GetResourceString(114219),
            ResourceLookup.GetResourceString(114231),
            ResourceLookup.GetResourceString(114224),
            ResourceLookup.GetResourceString(114237),
            ResourceLookup.GetResourceString(114370),
            ResourceLookup.GetResourceString(114383),
            ResourceLookup.GetResourceString(114377),
            ResourceLookup.GetResourceString(114389),
            ResourceLookup.GetResourceString(114394),
            ResourceLookup.GetResourceString(114403),
            ResourceLookup.GetResourceString(114410),
            ResourceLookup.GetResourceString(114409),
            ResourceLookup.GetResourceString(114430),
            ResourceLookup.GetResourceString(114425),
            ResourceLookup.GetResourceString(114304),
            ResourceLookup.GetResourceString(114318),
            ResourceLookup.GetResourceString(114312),
            ResourceLookup.GetResourceString(114324),
            ResourceLookup.GetResourceString(114333),
            ResourceLookup.GetResourceString(114331),
            ResourceLookup.GetResourceString(114342),
            ResourceLookup.GetResourceString(114341),
            ResourceLookup.GetResourceString(114350),
            ResourceLookup.GetResourceString(114348),
            ResourceLookup.GetResourceString(114345),
            ResourceLookup.GetResourceString(114352),
            ResourceLookup.GetResourceString(114360),
            ResourceLookup.GetResourceString(114499),
            ResourceLookup.GetResourceString(114509),
            ResourceLookup.GetResourceString(114516),
            ResourceLookup.GetResourceString(114513),
            ResourceLookup.GetResourceString(114520),
            ResourceLookup.GetResourceString(114531),
            ResourceLookup.GetResourceString(114541),
            ResourceLookup.GetResourceString(114537),
            ResourceLookup.GetResourceString(114549),
            ResourceLookup.GetResourceString(114557),
            ResourceLookup.GetResourceString(114553),
            ResourceLookup.GetResourceString(114435),
            ResourceLookup.GetResourceString(114445),
            ResourceLookup.GetResourceString(114440),
            ResourceLookup.GetResourceString(114449),
            ResourceLookup.GetResourceString(114459),
            ResourceLookup.GetResourceString(114470),
            ResourceLookup.GetResourceString(114464),
            ResourceLookup.GetResourceString(114477),
            ResourceLookup.GetResourceString(114487),
            ResourceLookup.GetResourceString(114482),
            ResourceLookup.GetResourceString(114492),
            ResourceLookup.GetResourceString(114491),
            ResourceLookup.GetResourceString(114489),
            ResourceLookup.GetResourceString(114628),
            ResourceLookup.GetResourceString(114624),
            ResourceLookup.GetResourceString(114634)
        };
        // Built separately from ReplacementKeys. Some ids, such as 113848, appear in both arrays,
        // at different positions.
        OutputFolder.ReplacementValues = new string[]
        {
            ResourceLookup.GetResourceString(113848),
            ResourceLookup.GetResourceString(114642),
            ResourceLookup.GetResourceString(114661),
            ResourceLookup.GetResourceString(114668),
            ResourceLookup.GetResourceString(114674),
            ResourceLookup.GetResourceString(114685),
            ResourceLookup.GetResourceString(114567),
            ResourceLookup.GetResourceString(114561),
            ResourceLookup.GetResourceString(114573),
            ResourceLookup.GetResourceString(114581),
            ResourceLookup.GetResourceString(114590),
            ResourceLookup.GetResourceString(114597),
            ResourceLookup.GetResourceString(114605),
            ResourceLookup.GetResourceString(114612),
            ResourceLookup.GetResourceString(114616),
            ResourceLookup.GetResourceString(110668),
            ResourceLookup.GetResourceString(110665),
            ResourceLookup.GetResourceString(110673),
            ResourceLookup.GetResourceString(110681),
            ResourceLookup.GetResourceString(113977),
            ResourceLookup.GetResourceString(110689),
            ResourceLookup.GetResourceString(110699),
            ResourceLookup.GetResourceString(110707),
            ResourceLookup.GetResourceString(114114),
            ResourceLookup.GetResourceString(110717),
            ResourceLookup.GetResourceString(110594),
            ResourceLookup.GetResourceString(110603),
            ResourceLookup.GetResourceString(110613),
            ResourceLookup.GetResourceString(110622),
            ResourceLookup.GetResourceString(110630),
            ResourceLookup.GetResourceString(110638),
            ResourceLookup.GetResourceString(110646),
            ResourceLookup.GetResourceString(110641),
            ResourceLookup.GetResourceString(110650),
            ResourceLookup.GetResourceString(110787),
            ResourceLookup.GetResourceString(110795),
            ResourceLookup.GetResourceString(114175),
            ResourceLookup.GetResourceString(110805),
            ResourceLookup.GetResourceString(110810),
            ResourceLookup.GetResourceString(110818),
            ResourceLookup.GetResourceString(110831),
            ResourceLookup.GetResourceString(114106),
            ResourceLookup.GetResourceString(110827),
            ResourceLookup.GetResourceString(110847),
            ResourceLookup.GetResourceString(110727),
            ResourceLookup.GetResourceString(110734),
            ResourceLookup.GetResourceString(110731),
            ResourceLookup.GetResourceString(110736),
            ResourceLookup.GetResourceString(110747),
            ResourceLookup.GetResourceString(110766),
            ResourceLookup.GetResourceString(110765),
            ResourceLookup.GetResourceString(114197),
            ResourceLookup.GetResourceString(110775),
            ResourceLookup.GetResourceString(110768),
            ResourceLookup.GetResourceString(114213),
            ResourceLookup.GetResourceString(110777),
            ResourceLookup.GetResourceString(110926),
            ResourceLookup.GetResourceString(110931),
            ResourceLookup.GetResourceString(110951),
            ResourceLookup.GetResourceString(110957),
            ResourceLookup.GetResourceString(110967),
            ResourceLookup.GetResourceString(110974),
            ResourceLookup.GetResourceString(110855),
            ResourceLookup.GetResourceString(110848),
            ResourceLookup.GetResourceString(110859),
            ResourceLookup.GetResourceString(110864),
            ResourceLookup.GetResourceString(110872),
            ResourceLookup.GetResourceString(114403),
            ResourceLookup.GetResourceString(110883),
            ResourceLookup.GetResourceString(110890),
            ResourceLookup.GetResourceString(110899),
            ResourceLookup.GetResourceString(110907),
            ResourceLookup.GetResourceString(111054),
            ResourceLookup.GetResourceString(111062),
            ResourceLookup.GetResourceString(111068),
            ResourceLookup.GetResourceString(111075),
            ResourceLookup.GetResourceString(111083),
            ResourceLookup.GetResourceString(111090),
            ResourceLookup.GetResourceString(110982),
            ResourceLookup.GetResourceString(110986),
            ResourceLookup.GetResourceString(110993),
            ResourceLookup.GetResourceString(111013),
            ResourceLookup.GetResourceString(111019),
            ResourceLookup.GetResourceString(111027),
            ResourceLookup.GetResourceString(111032),
            ResourceLookup.GetResourceString(111169),
            ResourceLookup.GetResourceString(111190),
            ResourceLookup.GetResourceString(111198),
            ResourceLookup.GetResourceString(111193),
            ResourceLookup.GetResourceString(111214),
            ResourceLookup.GetResourceString(111210),
            ResourceLookup.GetResourceString(111222),
            ResourceLookup.GetResourceString(111219),
            ResourceLookup.GetResourceString(111227),
            ResourceLookup.GetResourceString(111109),
            ResourceLookup.GetResourceString(111116),
            ResourceLookup.GetResourceString(111126),
            ResourceLookup.GetResourceString(111132),
            ResourceLookup.GetResourceString(111141),
            ResourceLookup.GetResourceString(111151),
            ResourceLookup.GetResourceString(114516),
            ResourceLookup.GetResourceString(111144),
            ResourceLookup.GetResourceString(111156),
            ResourceLookup.GetResourceString(111164),
            ResourceLookup.GetResourceString(114531),
            ResourceLookup.GetResourceString(114549),
            ResourceLookup.GetResourceString(111302),
            ResourceLookup.GetResourceString(111311),
            ResourceLookup.GetResourceString(111318),
            ResourceLookup.GetResourceString(114477),
            ResourceLookup.GetResourceString(111315),
            ResourceLookup.GetResourceString(111324),
            ResourceLookup.GetResourceString(111335),
            ResourceLookup.GetResourceString(111342),
            ResourceLookup.GetResourceString(111336),
            ResourceLookup.GetResourceString(111358),
            ResourceLookup.GetResourceString(111238),
            ResourceLookup.GetResourceString(111232),
            ResourceLookup.GetResourceString(111243)
        };
    }
}
