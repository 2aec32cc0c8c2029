/*
 * Runs the external tidy.exe over an HTML string and then reworks its output with regular
 * expressions. BuildHtmlDocument writes the input to a temporary file, builds an argument string
 * from resource fragments and the options, starts the process and waits for it. It then reads the
 * result and error text back and deletes the temporary files. The other methods are the
 * MatchEvaluator callbacks it passes to Regex.Replace, plus GetEncodingName, which names an
 * encoding for the argument string.
 */
using System;
using System.Text;

using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Web;

/// <summary>
/// Standard TIDY calls
/// </summary>
class HtmlCleaner
{
    /// <summary>
    /// The member name is written into the argument string through ToString, so renaming a member
    /// changes what tidy.exe receives. Html5 also selects which post-processing passes run.
    /// </summary>
    public enum DocTypeMode
    {
        Html5,
        Omit,
        Auto,
        Strict,
        Loose,
        User
    }

    //Clean HTML content with various options
    public static string BuildHtmlDocument(string HTMLContent, DocumentConverter3 options, DocTypeMode DocTypeMode, ref string tidyErrors)
    {
        string FinalTransformedHTMLContent;

        // Path.GetTempFileName creates each file empty on disk. The three paths serve as the input
        // copy, the transformed output and the error log, and they are deleted only after both
        // results are read.
        string temporigFilePath = Path.GetTempFileName();
        string tempTrFilePath = Path.GetTempFileName();
        string temperrFilePath = Path.GetTempFileName();

        //saving the html content to temp file with option encoding of file
        File.WriteAllText(temporigFilePath, HTMLContent, options.InputEncoding);

        // Output is requested as UTF-8, which is why the transformed file is read back with UTF8
        // below.
        var tidyEncoding = GetEncodingName(options.InputEncoding);
        var outputEncoding = GetEncodingName(System.Text.Encoding.UTF8);

        // Pieces join in this order: fixed fragments, one fragment chosen by XHTML or not, the
        // input encoding twice, the output encoding, the DocTypeMode name, an extra fragment only
        // when ExportTemplate is 1, then the error, output and input paths.
        string configValue =
            ResourceLookup.GetResourceString(110329) +
            (options.OutputFormat == WordCleaner.OutputType.XHTML ? ResourceLookup.GetResourceString(110237) : ResourceLookup.GetResourceString(110224)) +
            ResourceLookup.GetResourceString(110247) + tidyEncoding +
            ResourceLookup.GetResourceString(110270) + tidyEncoding +
            ResourceLookup.GetResourceString(110413) + outputEncoding +
            ResourceLookup.GetResourceString(110425) + DocTypeMode.ToString() +
            ((int)options.ExportTemplate == 1 ? ResourceLookup.GetResourceString(110366) : "") +
            ResourceLookup.GetResourceString(110381) + temperrFilePath + //errors on this file
            ResourceLookup.GetResourceString(106576) + tempTrFilePath +
            ResourceLookup.GetResourceString(106587) + temporigFilePath +
            ResourceLookup.GetResourceString(106599);

        // The executable is looked for next to the application first. If it is absent, the path is
        // rebuilt from the web bin directory, and an exception there is logged together with the
        // path tried so far.
        string tidyPath = Application.StartupPath + Path.DirectorySeparatorChar + "tidy.exe";
        if (!File.Exists(tidyPath))
        {
            try
            {
                tidyPath = HttpRuntime.BinDirectory + Path.DirectorySeparatorChar + "tidy.exe";
            }
            catch (Exception exc)
            {
                ErrorLogger.LogToFile(exc.Message + "\rLike here: " + tidyPath);
            }
        }
        ProcessStartInfo psi = new ProcessStartInfo(tidyPath, configValue);
        psi.CreateNoWindow = true;
        psi.WindowStyle = ProcessWindowStyle.Hidden;

        // WaitForExit blocks until the process ends, so both files are complete before they are
        // read.
        using (Process p = Process.Start(psi))
        {
            p.WaitForExit();
        }

        tidyErrors = File.ReadAllText(temperrFilePath);
        FinalTransformedHTMLContent = File.ReadAllText(tempTrFilePath, System.Text.Encoding.UTF8);
        // If tidy wrote nothing or only whitespace, the original HTML goes on to the regex passes
        // unchanged.
        if (FinalTransformedHTMLContent == null || FinalTransformedHTMLContent.Trim().Length == 0)
        {
            FinalTransformedHTMLContent = HTMLContent;
        }
        //file buffer deletion operations
        new FileInfo(temporigFilePath).Delete();
        new FileInfo(tempTrFilePath).Delete();
        new FileInfo(temperrFilePath).Delete();

        // Each pass sees the previous pass's output: breaks are collapsed, then rewritten, then
        // image blocks are handled, then a plain pattern replacement runs.
        if ((int)options.ExportTemplate == 1)
        {
            MatchEvaluator breakEvaluator = new MatchEvaluator(CollapseBreakTag);
            FinalTransformedHTMLContent = Regex.Replace(FinalTransformedHTMLContent, ResourceLookup.GetResourceString(106502), breakEvaluator, RegexOptions.IgnoreCase);
            MatchEvaluator breakTagEvaluator = new MatchEvaluator(RewriteBreakTag);
            FinalTransformedHTMLContent = Regex.Replace(FinalTransformedHTMLContent, ResourceLookup.GetResourceString(106615), breakTagEvaluator, RegexOptions.IgnoreCase);
            MatchEvaluator imageEvaluator = new MatchEvaluator(RewriteImageTag);
            FinalTransformedHTMLContent = Regex.Replace(FinalTransformedHTMLContent, ResourceLookup.GetResourceString(106523), imageEvaluator, RegexOptions.IgnoreCase);
            FinalTransformedHTMLContent = Regex.Replace(FinalTransformedHTMLContent, ResourceLookup.GetResourceString(106545), ResourceLookup.GetResourceString(106719), RegexOptions.IgnoreCase);
        }
        if ((int)options.ExportTemplate == 1)
        {
            // This replacement applies only to template 1 and non-Html5 output. The div and span
            // passes below run for Html5 whatever the template is.
            if (DocTypeMode != DocTypeMode.Html5)
            {
                FinalTransformedHTMLContent = Regex.Replace(FinalTransformedHTMLContent, ResourceLookup.GetResourceString(106713), ResourceLookup.GetResourceString(106721), RegexOptions.IgnoreCase);
            }
        }
        if (DocTypeMode == DocTypeMode.Html5)
        {
            MatchEvaluator divEvaluator = new MatchEvaluator(FormatDivElement);
            FinalTransformedHTMLContent = Regex.Replace(FinalTransformedHTMLContent, ResourceLookup.GetResourceString(106745), divEvaluator, RegexOptions.IgnoreCase);
            MatchEvaluator spanEvaluator = new MatchEvaluator(FormatSpanElement);
            FinalTransformedHTMLContent = Regex.Replace(FinalTransformedHTMLContent, ResourceLookup.GetResourceString(106679), spanEvaluator, RegexOptions.IgnoreCase);
        }
        return FinalTransformedHTMLContent;
    }

    /// <summary>
    /// Unless capture group 1 contains gte mso 9, the markup between a vml opener and the closing
    /// endif comment is kept inside a small element. The greedy capture reaches the last endif.
    /// Every other case becomes the REMOVED placeholder.
    /// </summary>
    public static string RewriteImageTag(Match matchString)
    {
        if (!matchString.Groups[1].Value.Contains("gte mso 9"))
        {
            Match m = Regex.Match(matchString.Value, @"vml[^>]*>([\s\S]*)<!\[endif\]-->", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                return "<small><!--[if vml]> " + m.Groups[1].Value + " <![endif]--></small>";
            }
        }
        return "<small><!-- REMOVED --></small>";
    }

    /// <summary>
    /// TrimEnd with an empty array strips trailing whitespace. A trailing slash is removed and
    /// re-added at the end, so group 1 "&lt;br /" returns "&lt;br /" and "&lt;br" returns "&lt;br".
    /// </summary>
    public static string RewriteBreakTag(Match matchString)
    {
        string brReplace = matchString.Groups[1].Value.TrimEnd(new char[] { });
        string xhtmlreplace = "/";
        if (brReplace.EndsWith(@"/"))
        {
            brReplace = brReplace.Substring(0, brReplace.Length - 1);
        }
        else
        {
            xhtmlreplace = "";
        }
        if (!brReplace.ToLower().Contains("br"))
        {
            brReplace = brReplace + "br";
        }
        string attValues = "";

        // Any clear attribute becomes clear="none" whatever its value. The resource-defined pair
        // is appended second value first, and each value falls back to the same default.
        if (brReplace.Contains(" clear"))
        {
            if (Regex.Match(brReplace, @" clear\s*=").Success)
            {
                attValues = attValues + " clear=\"none\"";
            }
        }
        if (brReplace.Contains(" xml:lang"))
        {
            Match lm = Regex.Match(brReplace, @" xml:lang\s*=\s*""([^""]+)""");
            if (lm.Success)
            {
                attValues += " xml:lang=\"" + lm.Groups[1].Value + "\"";
            }
        }

        if (brReplace.Contains(ResourceLookup.GetResourceString(107005)))
        {
            string firstValue = ResourceLookup.GetResourceString(106885);
            string secondValue = ResourceLookup.GetResourceString(106885);
            Match fm = Regex.Match(brReplace, ResourceLookup.GetResourceString(106883));
            if (fm.Success)
            {
                firstValue = fm.Groups[1].Value;
            }
            Match sm = Regex.Match(brReplace, ResourceLookup.GetResourceString(106897));
            if (sm.Success)
            {
                secondValue = sm.Groups[1].Value;
            }
            attValues = attValues + ResourceLookup.GetResourceString(106927) + secondValue + ResourceLookup.GetResourceString(106932) + firstValue + ResourceLookup.GetResourceString(106928);
        }

        // Attributes are appended only after a trailing whitespace-and-slash is dropped and the
        // text is forced to end in br.
        if (attValues.Length > 0)
        {
            brReplace = Regex.Replace(brReplace, @"\s+/$", "", RegexOptions.IgnoreCase);
            if (brReplace.EndsWith("br") == false)
            {
                brReplace = brReplace + "br";
            }
            brReplace = brReplace + ResourceLookup.GetResourceString(107119) + attValues + ResourceLookup.GetResourceString(107127);
        }
        return brReplace + xhtmlreplace;
    }

    /// <summary>
    /// Keeps group 1, strips one resource text from group 2 and appends a fixed closing fragment.
    /// </summary>
    public static string CollapseBreakTag(Match matchString)
    {
        return matchString.Groups[1].Value + matchString.Groups[2].Value.Replace(ResourceLookup.GetResourceString(107125), "") + ResourceLookup.GetResourceString(107123);
    }

    /// <summary>
    /// Interleaves the three capture groups with fixed fragments. FormatSpanElement does the same
    /// with two groups.
    /// </summary>
    public static string FormatDivElement(Match matchString)
    {
        return ResourceLookup.GetResourceString(107121) + matchString.Groups[1].Value +
            ResourceLookup.GetResourceString(107135) + matchString.Groups[2].Value +
            ResourceLookup.GetResourceString(107019) + matchString.Groups[3].Value +
            ResourceLookup.GetResourceString(107017);
    }

    public static string FormatSpanElement(Match matchString)
    {
        return ResourceLookup.GetResourceString(107028) + matchString.Groups[1].Value +
            ResourceLookup.GetResourceString(107026) + matchString.Groups[2].Value +
            ResourceLookup.GetResourceString(107054);
    }

    public static string GetEncodingName(System.Text.Encoding encoding)
    {
        // UTF-8 maps to "utf8", the Western Windows codepage (the usual Encoding.Default) to
        // "win1252" and ASCII to "raw". Every other encoding maps to "ascii".
        var tidyEncoding = "ascii";
        if (encoding.CodePage == System.Text.Encoding.UTF8.CodePage) {
            tidyEncoding = "utf8";
        };
        if (encoding.CodePage == 1252) {
            tidyEncoding = "win1252";
        };
        if (encoding == System.Text.Encoding.ASCII)
        {
            tidyEncoding = "raw";
        };
        return tidyEncoding;
    }
}
