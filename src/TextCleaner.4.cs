using System;
using System.IO;
using System.Text;

public partial class TextCleaner
{
    /// <summary>
    /// Applies one option to settings by comparing the action code with table values in order. The
    /// first branch whose code matches wins, so if two table entries ever yield the same number
    /// only the earlier branch runs. Returns true when a branch handled the value and false when
    /// none did. Most branches call Trim on value, so value must not be null when they are reached.
    /// </summary>
    private bool ApplyOption(CleanupAction action, string value)
    {
        // Cast once so every branch compares plain integers with the table values. Action 0 is the
        // one code compared as a literal.
        int actionCode = (int)action;

        if (actionCode == ConstantTables.GetInt(17))
        {
            // ParseFlag takes the setting by ref, so each target must remain a field; turning it
            // into a property breaks these calls. The same holds for the out targets of TryParse
            // below.
            SingletonHolder057.ParseFlag(this, value, ref settings.RemoveSimplifiedChineseFont);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(55))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.UseCustomImageFolder);
            return true;
        }
        if (actionCode == 0)
        {
            // The input is trimmed, upper-cased and compared with the enum member's name, so only
            // names already all in upper case can match. ToUpper uses the current culture: under
            // Turkish rules "i" becomes a dotted capital and will not match a name containing
            // plain I. Empty or unmatched text falls back to the member at GetInt(2).
            if (value.Trim().ToUpper() == ((WordCleaner.OutputType)ConstantTables.GetInt(3)).ToString())
            {
                settings.OutputFormat = (WordCleaner.OutputType)ConstantTables.GetInt(3);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.OutputType)ConstantTables.GetInt(0)).ToString())
            {
                settings.OutputFormat = (WordCleaner.OutputType)ConstantTables.GetInt(0);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.OutputType)ConstantTables.GetInt(1)).ToString())
            {
                settings.OutputFormat = (WordCleaner.OutputType)ConstantTables.GetInt(1);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.OutputType)ConstantTables.GetInt(88)).ToString())
            {
                settings.OutputFormat = (WordCleaner.OutputType)ConstantTables.GetInt(88);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.OutputType)ConstantTables.GetInt(39)).ToString())
            {
                settings.OutputFormat = (WordCleaner.OutputType)ConstantTables.GetInt(39);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.OutputType)ConstantTables.GetInt(5)).ToString())
            {
                settings.OutputFormat = (WordCleaner.OutputType)ConstantTables.GetInt(5);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.OutputType)ConstantTables.GetInt(4)).ToString())
            {
                settings.OutputFormat = (WordCleaner.OutputType)ConstantTables.GetInt(4);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.OutputType)ConstantTables.GetInt(7)).ToString())
            {
                settings.OutputFormat = (WordCleaner.OutputType)ConstantTables.GetInt(7);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.OutputType)ConstantTables.GetInt(89)).ToString())
            {
                settings.OutputFormat = (WordCleaner.OutputType)ConstantTables.GetInt(89);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.OutputType)ConstantTables.GetInt(6)).ToString())
            {
                settings.OutputFormat = (WordCleaner.OutputType)ConstantTables.GetInt(6);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.OutputType)ConstantTables.GetInt(19)).ToString())
            {
                settings.OutputFormat = (WordCleaner.OutputType)ConstantTables.GetInt(19);
            }
            else
            {
                settings.OutputFormat = (WordCleaner.OutputType)ConstantTables.GetInt(2);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(14))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.HtmlParagraphPadding);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(3))
        {
            // The value is trimmed before parsing here. FormatLookup.Resolve and ParseColorOption
            // receive the raw value.
            settings.DirectoryNameOption = SingletonHolder058.ParseDirectoryNameCase(value.Trim());
            return true;
        }
        if (actionCode == ConstantTables.GetInt(28))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.RemoveCssComment);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(85))
        {
            // The upper-cased input is compared with the resource string, so any casing matches
            // only if that string is upper case. A match stores the resource form. Any other text
            // is stored trimmed, with its casing kept.
            if (value.Trim().ToUpper() == ResourceLookup.GetResourceString(91173))
            {
                settings.CustomFileName = ResourceLookup.GetResourceString(91173);
            }
            else
            {
                settings.CustomFileName = value.Trim();
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(70))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.RemoveUnsupportedStyles);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(5))
        {
            settings.CustomUserType = FormatLookup.Resolve(value);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(7))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.CustomScript);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(6))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.CustomStyle);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(296))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.CustomViewport);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(4))
        {
            // int.TryParse accepts leading and trailing whitespace and a sign, so " 4 " parses as
            // 4 without Trim. When parsing fails it writes 0 into the field before the default is
            // assigned.
            if (!int.TryParse(value, out settings.OutputThreadCount))
            {
                MessageDisplay.Show(ResourceLookup.GetResourceString(91177) + value + ResourceLookup.GetResourceString(91361)
                    + settings.FileName + ResourceLookup.GetResourceString(91378), MessageCaptions.PrimaryValue, owner);
                // GetInt(274) is also the action code of the column-count branch, so editing that
                // table entry changes both.
                settings.OutputThreadCount = ConstantTables.GetInt(274);
            }
            // This check also runs after the parse fallback, so a default outside 1..GetInt(97)
            // would show a second message. Text like "0" or "-2" parses but fails here. It gets
            // the range message rather than the parse message, then the same default.
            if (settings.OutputThreadCount < 1 || settings.OutputThreadCount > ConstantTables.GetInt(97))
            {
                MessageDisplay.Show(ResourceLookup.GetResourceString(91177) + value + ResourceLookup.GetResourceString(91361)
                    + settings.FileName + ResourceLookup.GetResourceString(91272), MessageCaptions.PrimaryValue, owner);
                settings.OutputThreadCount = ConstantTables.GetInt(274);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(89))
        {
            if (!int.TryParse(value, out settings.OutputBreakLine))
            {
                MessageDisplay.Show(ResourceLookup.GetResourceString(91462) + value + ResourceLookup.GetResourceString(91361)
                    + settings.FileName + ResourceLookup.GetResourceString(91511), MessageCaptions.PrimaryValue, owner);
                settings.OutputBreakLine = ConstantTables.GetInt(240);
            }
            // Zero or negative counts such as "-1" are replaced by the default without any
            // message, unlike a parse failure above.
            if (settings.OutputBreakLine <= 0)
            {
                settings.OutputBreakLine = ConstantTables.GetInt(240);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(19))
        {
            settings.ColorOption = SingletonHolder059.ParseColorOption(value);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(13))
        {
            // Stored trimmed, unlike the other free-text settings, which keep the value verbatim.
            settings.OutputSpecType = value.Trim();
            return true;
        }
        if (actionCode == ConstantTables.GetInt(161))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.WrapParagraphImages);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(104))
        {
            // Only a non-null value is stored. A null value is reported with the file name and,
            // with no return, carries on to the checks below. Concatenating null into the message
            // adds nothing to the text.
            if (value != null)
            {
                settings.ReplacementText = value;
                return true;
            }
            MessageDisplay.Show(ResourceLookup.GetResourceString(91405) + value + ResourceLookup.GetResourceString(91361) + settings.FileName,
                MessageCaptions.PrimaryValue, owner);
        }
        if (actionCode == ConstantTables.GetInt(239))
        {
            // This follows the output-format matching rule. Anything other than the two checked
            // names, including empty text, falls back to the member at GetInt(0).
            if (value.Trim().ToUpper() == ((WordCleaner.FileNameCase)ConstantTables.GetInt(1)).ToString())
            {
                settings.ArticleFileNameOption = (WordCleaner.FileNameCase)ConstantTables.GetInt(1);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.FileNameCase)ConstantTables.GetInt(2)).ToString())
            {
                settings.ArticleFileNameOption = (WordCleaner.FileNameCase)ConstantTables.GetInt(2);
            }
            else
            {
                settings.ArticleFileNameOption = (WordCleaner.FileNameCase)ConstantTables.GetInt(0);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(229))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepImageSize);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(39))
        {
            settings.ChooseLanguage = SingletonHolder060.ResolveLanguageCode(this, value);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(1))
        {
            // Whitespace-only input leaves the previous UrlPath untouched. Non-blank input is
            // stored untrimmed and kept even when the folder does not exist. The warning is both
            // appended to ConvertMessages and shown.
            if (value.Trim().Length > 0)
            {
                settings.UrlPath = value;
                if (!Directory.Exists(value))
                {
                    string message = ResourceLookup.GetResourceString(91435) + settings.FileName + ResourceLookup.GetResourceString(91591)
                        + value + ResourceLookup.GetResourceString(91628);
                    settings.ConvertMessages += message;
                    MessageDisplay.Show(message, MessageCaptions.TertiaryValue, owner);
                }
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(2))
        {
            if (value.Trim().Length > 0)
            {
                // The raw value is stored before the try block, so it stays in place if anything
                // below throws.
                settings.UrlRootPath = value;
                try
                {
                    // On .NET Framework, Path.IsPathRooted throws ArgumentException for invalid
                    // path characters, and the catch below reports it.
                    if (Path.IsPathRooted(settings.UrlRootPath))
                    {
                        if (!Directory.Exists(value))
                        {
                            string message = ResourceLookup.GetResourceString(91553) + settings.FileName + ResourceLookup.GetResourceString(91591)
                                + value + ResourceLookup.GetResourceString(91628);
                            settings.ConvertMessages += message;
                            MessageDisplay.Show(message, MessageCaptions.TertiaryValue, owner);
                        }
                    }
                    else
                    {
                        // Relative values go to ResolveVirtualDrive, and its result replaces the
                        // stored path. No existence check is made on that result here.
                        settings.UrlRootPath = SingletonHolder061.ResolveVirtualDrive(this, settings.UrlRootPath);
                    }
                }
                catch (Exception ex)
                {
                    // This message is only shown. Unlike the missing-folder case, it is not
                    // appended to ConvertMessages.
                    MessageDisplay.Show(ResourceLookup.GetResourceString(91581) + settings.FileName + ResourceLookup.GetResourceString(91715)
                        + value + ResourceLookup.GetResourceString(91758) + ex.Message, MessageCaptions.TertiaryValue, owner);
                }
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(311))
        {
            settings.WebRootStyle = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(56))
        {
            settings.WebRootSearchStyle = value;
            return true;
        }
        // Encoding has no == operator of its own, so this compares references. It only matches
        // when the parser returns the Encoding.Unicode instance itself. A UTF-16 choice is turned
        // into UTF-8 with the BOM flag set, and every other encoding clears the flag.
        if (actionCode == ConstantTables.GetInt(88))
        {
            settings.HtmlFileEncoding = EncodingParser.Parse(value);
            if (settings.HtmlFileEncoding == Encoding.Unicode)
            {
                settings.HtmlFileEncodingBom = true;
                // Encoding.UTF8 carries a BOM preamble of its own, unlike the UTF8Encoding(false)
                // used for non-HTML files below.
                settings.HtmlFileEncoding = Encoding.UTF8;
            }
            else
            {
                settings.HtmlFileEncodingBom = false;
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(36))
        {
            settings.NonHtmlFileEncoding = EncodingParser.Parse(value);
            // This compares code pages (1200 for UTF-16 little-endian) rather than instances, so
            // any UTF-16LE object matches whatever its BOM setting. The UTF8Encoding(false) put in
            // its place emits no preamble itself, so writing a BOM is left to the flag.
            if (settings.NonHtmlFileEncoding.CodePage == Encoding.Unicode.CodePage)
            {
                settings.NonHtmlFileEncodingBom = true;
                settings.NonHtmlFileEncoding = new UTF8Encoding(false);
            }
            else
            {
                settings.NonHtmlFileEncodingBom = false;
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(11))
        {
            settings.WebRootTempStyle = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(41))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.RemoveEmptyParagraphs);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(194))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.RemoveFontTags);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(26))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.RemoveSpanTags);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(91))
        {
            settings.ApolloSource = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(23))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.ConvertFullWidthChars);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(112))
        {
            // When parsing fails, int.TryParse sets ImageQuality to 0. This branch then does not
            // return, so control runs on through the remaining checks and the method ends with
            // false unless a later code matches. A parsed value gets no range check.
            if (int.TryParse(value, out settings.ImageQuality))
            {
                return true;
            }
        }
        if (actionCode == ConstantTables.GetInt(24))
        {
            if (value.Trim().ToUpper() == ((HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(2)).ToString())
            {
                settings.EntityType = (HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(2);
            }
            else if (value.Trim().ToUpper() == ((HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(1)).ToString())
            {
                settings.EntityType = (HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(1);
            }
            else
            {
                settings.EntityType = (HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(0);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(29))
        {
            if (value.Trim().ToUpper() == ((WordCleaner.EndlineType)ConstantTables.GetInt(1)).ToString())
            {
                settings.LineEnding = (WordCleaner.EndlineType)ConstantTables.GetInt(1);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.EndlineType)ConstantTables.GetInt(2)).ToString())
            {
                settings.LineEnding = (WordCleaner.EndlineType)ConstantTables.GetInt(2);
            }
            else
            {
                settings.LineEnding = (WordCleaner.EndlineType)ConstantTables.GetInt(0);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(60))
        {
            settings.ApolloQueryTag = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(33))
        {
            settings.ApolloBodyTag = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(64))
        {
            settings.ApolloContentTag = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(15))
        {
            settings.HtmlTitleTag = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(73))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepBookmarks);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(47))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepComments);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(51))
        {
            settings.ApolloContentFile = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(313))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepHyperlinks);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(117))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepTableBorders);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(261))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepTextBoxes);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(105))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepPageBreaks);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(314))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepHeaders);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(170))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepFootnotes);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(58))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepEndnotes);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(246))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepLists);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(273))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepFieldCodes);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(315))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepRevisions);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(87))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepHiddenText);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(160))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepShapes);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(158))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.KeepCharts);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(180))
        {
            if (value.Trim().ToUpper() == ((WordCleaner.ApolloMathMode)ConstantTables.GetInt(0)).ToString())
            {
                settings.MathMode = (WordCleaner.ApolloMathMode)ConstantTables.GetInt(0);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.ApolloMathMode)ConstantTables.GetInt(2)).ToString())
            {
                settings.MathMode = (WordCleaner.ApolloMathMode)ConstantTables.GetInt(2);
            }
            else
            {
                settings.MathMode = (WordCleaner.ApolloMathMode)ConstantTables.GetInt(1);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(113))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.SplitChapters);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(176))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.GenerateToc);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(309))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.EmbedFonts);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(213))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.EmbedImages);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(110))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.UseCssClasses);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(284))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.UseFixedLayout);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(269))
        {
            if (value.Trim().ToUpper() == ((WordCleaner.FixedHtmlPageAlignment)ConstantTables.GetInt(0)).ToString())
            {
                settings.PageAlignment = (WordCleaner.FixedHtmlPageAlignment)ConstantTables.GetInt(0);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.FixedHtmlPageAlignment)ConstantTables.GetInt(2)).ToString())
            {
                settings.PageAlignment = (WordCleaner.FixedHtmlPageAlignment)ConstantTables.GetInt(2);
            }
            else
            {
                settings.PageAlignment = (WordCleaner.FixedHtmlPageAlignment)ConstantTables.GetInt(1);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(310))
        {
            // double.TryParse uses the current culture and allows thousands separators. Under
            // en-US "8,5" reads as 85, while under a comma-decimal culture it reads as 8.5. It
            // also accepts the culture's NaN and infinity symbols.
            if (!double.TryParse(value, out settings.PdfPageWidth))
            {
                MessageDisplay.Show(ResourceLookup.GetResourceString(91675) + value + ResourceLookup.GetResourceString(91868)
                    + settings.FileName + ResourceLookup.GetResourceString(91886), MessageCaptions.PrimaryValue, owner);
                settings.PdfPageWidth = ConstantTables.GetDouble(8);
            }
            // Only a lower bound is enforced. A NaN width passes because every comparison with NaN
            // is false, and there is no upper bound.
            if (settings.PdfPageWidth < ConstantTables.GetDouble(7))
            {
                settings.PdfPageWidth = ConstantTables.GetDouble(7);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(275))
        {
            if (!double.TryParse(value, out settings.PdfPageHeight))
            {
                MessageDisplay.Show(ResourceLookup.GetResourceString(91779) + value + ResourceLookup.GetResourceString(91868)
                    + settings.FileName + ResourceLookup.GetResourceString(91974), MessageCaptions.PrimaryValue, owner);
                settings.PdfPageHeight = ConstantTables.GetDouble(4);
            }
            // The height follows the same lower-bound-only rule as the width, so NaN and very
            // large heights pass unchanged.
            if (settings.PdfPageHeight < ConstantTables.GetDouble(3))
            {
                settings.PdfPageHeight = ConstantTables.GetDouble(3);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(22))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.UseApolloMargin);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(299))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.PdfMaintainLayout);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(167))
        {
            // Margins get no range check, so negative values are stored as parsed. Only unparsable
            // text is reported and replaced by the default.
            if (!double.TryParse(value, out settings.PdfMarginBottom))
            {
                SingletonHolder062.ReportInvalidNumber(this, value);
                settings.PdfMarginBottom = ConstantTables.GetDouble(8);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(305))
        {
            if (!double.TryParse(value, out settings.PdfMarginTop))
            {
                SingletonHolder062.ReportInvalidNumber(this, value);
                settings.PdfMarginTop = ConstantTables.GetDouble(8);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(166))
        {
            if (!double.TryParse(value, out settings.PdfMarginLeft))
            {
                SingletonHolder062.ReportInvalidNumber(this, value);
                settings.PdfMarginLeft = ConstantTables.GetDouble(8);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(306))
        {
            if (!double.TryParse(value, out settings.PdfMarginRight))
            {
                SingletonHolder062.ReportInvalidNumber(this, value);
                settings.PdfMarginRight = ConstantTables.GetDouble(8);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(274))
        {
            // Unparsable text yields 0 with no message shown. Negative counts are kept as parsed.
            if (!int.TryParse(value, out settings.ColumnCount))
            {
                settings.ColumnCount = 0;
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(307))
        {
            // Only one orientation name is recognised. Empty or any other text selects the member
            // at GetInt(1).
            if (value.Trim().ToUpper() == ((WordCleaner.PageOrientation)ConstantTables.GetInt(0)).ToString())
            {
                settings.PdfPageOrientation = (WordCleaner.PageOrientation)ConstantTables.GetInt(0);
            }
            else
            {
                settings.PdfPageOrientation = (WordCleaner.PageOrientation)ConstantTables.GetInt(1);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(258))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.ConvertImages);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(286))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.ResizeImages);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(271))
        {
            if (value.Trim().ToUpper() == ((WordCleaner.ImagesSaveType)ConstantTables.GetInt(0)).ToString())
            {
                settings.ImageConvertExt = (WordCleaner.ImagesSaveType)ConstantTables.GetInt(0);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.ImagesSaveType)ConstantTables.GetInt(2)).ToString())
            {
                settings.ImageConvertExt = (WordCleaner.ImagesSaveType)ConstantTables.GetInt(2);
            }
            else
            {
                settings.ImageConvertExt = (WordCleaner.ImagesSaveType)ConstantTables.GetInt(1);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(18))
        {
            // Stored untrimmed, so surrounding spaces become part of the replacement text.
            settings.StringReplaceInImage = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(312))
        {
            // Stored verbatim, so whitespace and an empty string are kept as the pattern.
            settings.StringReplaceRegexInImage = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(248))
        {
            settings.ApolloContentDir = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(220))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.ReplaceTextInImages);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(281))
        {
            if (value.Trim().ToUpper() == ((WordCleaner.HeadersAndFootersMode)ConstantTables.GetInt(0)).ToString())
            {
                settings.HeadersAndFootersMode = (WordCleaner.HeadersAndFootersMode)ConstantTables.GetInt(0);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.HeadersAndFootersMode)ConstantTables.GetInt(1)).ToString())
            {
                settings.HeadersAndFootersMode = (WordCleaner.HeadersAndFootersMode)ConstantTables.GetInt(1);
            }
            else
            {
                settings.HeadersAndFootersMode = (WordCleaner.HeadersAndFootersMode)ConstantTables.GetInt(2);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(181))
        {
            if (value.Trim().ToUpper() == ((WordCleaner.ApolloListType)ConstantTables.GetInt(1)).ToString())
            {
                settings.ListType = (WordCleaner.ApolloListType)ConstantTables.GetInt(1);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.ApolloListType)ConstantTables.GetInt(2)).ToString())
            {
                settings.ListType = (WordCleaner.ApolloListType)ConstantTables.GetInt(2);
            }
            else
            {
                settings.ListType = (WordCleaner.ApolloListType)ConstantTables.GetInt(0);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(16))
        {
            if (value.Trim().ToUpper() == ((WordCleaner.PdfCompliance)ConstantTables.GetInt(0)).ToString())
            {
                settings.PdfCompliance = (WordCleaner.PdfCompliance)ConstantTables.GetInt(0);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.PdfCompliance)ConstantTables.GetInt(1)).ToString())
            {
                settings.PdfCompliance = (WordCleaner.PdfCompliance)ConstantTables.GetInt(1);
            }
            else
            {
                settings.PdfCompliance = (WordCleaner.PdfCompliance)ConstantTables.GetInt(2);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(242))
        {
            if (value.Trim().ToUpper() == ((WordCleaner.PdfFontEmbeddingMode)ConstantTables.GetInt(2)).ToString())
            {
                settings.PdfFontEmbedding = (WordCleaner.PdfFontEmbeddingMode)ConstantTables.GetInt(2);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.PdfFontEmbeddingMode)ConstantTables.GetInt(1)).ToString())
            {
                settings.PdfFontEmbedding = (WordCleaner.PdfFontEmbeddingMode)ConstantTables.GetInt(1);
            }
            else
            {
                settings.PdfFontEmbedding = (WordCleaner.PdfFontEmbeddingMode)ConstantTables.GetInt(0);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(120))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.PdfEncrypt);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(308))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.PdfForbidPrint);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(163))
        {
            SingletonHolder057.ParseFlag(this, value, ref settings.PdfAllowChangeDocument);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(272))
        {
            if (value.Trim().ToUpper() == ((WordCleaner.PdfConversionMode)ConstantTables.GetInt(0)).ToString())
            {
                settings.PdfConversionMode = (WordCleaner.PdfConversionMode)ConstantTables.GetInt(0);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.PdfConversionMode)ConstantTables.GetInt(2)).ToString())
            {
                settings.PdfConversionMode = (WordCleaner.PdfConversionMode)ConstantTables.GetInt(2);
            }
            else
            {
                settings.PdfConversionMode = (WordCleaner.PdfConversionMode)ConstantTables.GetInt(1);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(79))
        {
            if (value.Trim().ToUpper() == ((WordCleaner.PropertyState)ConstantTables.GetInt(0)).ToString())
            {
                settings.PropertyState = (WordCleaner.PropertyState)ConstantTables.GetInt(0);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.PropertyState)ConstantTables.GetInt(1)).ToString())
            {
                settings.PropertyState = (WordCleaner.PropertyState)ConstantTables.GetInt(1);
            }
            else
            {
                settings.PropertyState = (WordCleaner.PropertyState)ConstantTables.GetInt(2);
            }
            return true;
        }
        // Reached when no branch matched, and also by the null-replacement and failed
        // image-quality paths, which do not return.
        return false;
    }
}
