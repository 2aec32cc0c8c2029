/*
 * Applies one option, given as an action code and a string, to the shared settings object.
 * ApplyOption casts the action to an int and tests it against a fixed sequence of codes from
 * ConstantTables, and the first code that matches parses the string and writes one or two settings
 * fields. Boolean options go through ParseBooleanFlag by ref. Named choices compare the trimmed,
 * upper-cased input with enum member names and fall back to a default member. Numbers use TryParse
 * with fallback values from ConstantTables, and some failures are shown through ErrorReporter with
 * owner. The method returns true when a branch handles the value and false when none does.
 */
using System;
using System.IO;
using System.Text;

public partial class TextCleaner
{
    private bool ApplyOption(CleanupAction action, string value)
    {
        // The action is turned into a plain int so it can be compared with the integers that
        // ConstantTables.GetInt returns, not with enum members.
        int actionCode = (int)action;

        // Codes are tested in the order written, and nearly every branch ends in return, so the
        // first matching test decides which setting is written.
        if (actionCode == ConstantTables.GetInt(17))
        {
            // ParseBooleanFlag writes straight into the settings field through ref, so any change
            // it makes to the field takes effect here without an assignment.
            ParseBooleanFlag(value, ref settings.MinifyContent);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(55))
        {
            ParseBooleanFlag(value, ref settings.KeepHtmlComments);
            return true;
        }
        // This test uses the literal 0 instead of a table lookup. Every other option code comes
        // from ConstantTables.
        if (actionCode == 0)
        {
            // Each candidate's ToString yields the enum member's name, so a match needs a member
            // whose name is upper case. For example, input " abc " becomes "ABC" and matches only
            // a member named ABC. Eleven candidates are tried in this order.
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
                // Any input that matches none of the eleven names, including an empty or blank
                // one, selects the member at table index 2, so this option never keeps its
                // previous value.
                settings.OutputFormat = (WordCleaner.OutputType)ConstantTables.GetInt(2);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(14))
        {
            ParseBooleanFlag(value, ref settings.EmbedImages);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(3))
        {
            // ParseSwitchState gets the trimmed text, so surrounding spaces play no part in its
            // result.
            settings.ExportTemplate = ParseSwitchState(value.Trim());
            return true;
        }
        if (actionCode == ConstantTables.GetInt(28))
        {
            ParseBooleanFlag(value, ref settings.KeepSourceFiles);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(85))
        {
            // When the upper-cased input equals the resource string, the resource string itself is
            // stored, giving that one token a fixed spelling. Any other input is stored trimmed
            // but keeps its own casing.
            if (value.Trim().ToUpper() == ResourceLookup.GetResourceString(91173))
            {
                settings.PageNumberToken = ResourceLookup.GetResourceString(91173);
            }
            else
            {
                settings.PageNumberToken = value.Trim();
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(70))
        {
            ParseBooleanFlag(value, ref settings.CreateSupportFiles);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(5))
        {
            // ImageConverter.ParseImageType receives the raw value, untrimmed and not upper-cased,
            // so it alone decides how blanks and casing are handled.
            settings.ImageFormat = ImageConverter.ParseImageType(value);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(7))
        {
            ParseBooleanFlag(value, ref settings.EmbedResources);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(6))
        {
            ParseBooleanFlag(value, ref settings.CleanupTempFolder);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(296))
        {
            ParseBooleanFlag(value, ref settings.OptimizeImages);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(4))
        {
            // On a parse failure, int.TryParse first sets ImageResolution to 0. The error is then
            // shown, and the table fallback replaces that 0.
            if (!int.TryParse(value, out settings.ImageResolution))
            {
                ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(91177) + value + ResourceLookup.GetResourceString(91361)
                    + settings.TempFolderPrefix + ResourceLookup.GetResourceString(91378), MessageCaptions.PrimaryValue, owner);
                settings.ImageResolution = ConstantTables.GetInt(274);
            }
            // This range check also runs after the fallback, so it applies to whatever value ends
            // up stored. For example, "0" parses, fails the lower bound of 1, and is replaced by
            // the same fallback with the second message.
            if (settings.ImageResolution < 1 || settings.ImageResolution > ConstantTables.GetInt(97))
            {
                ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(91177) + value + ResourceLookup.GetResourceString(91361)
                    + settings.TempFolderPrefix + ResourceLookup.GetResourceString(91272), MessageCaptions.PrimaryValue, owner);
                settings.ImageResolution = ConstantTables.GetInt(274);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(89))
        {
            // Text that does not parse is reported and replaced with the fallback. A parsed value
            // of zero or less is replaced silently below, so "-5" gets the fallback with no
            // message while "abc" gets it with one.
            if (!int.TryParse(value, out settings.MaxImageWidth))
            {
                ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(91462) + value + ResourceLookup.GetResourceString(91361)
                    + settings.TempFolderPrefix + ResourceLookup.GetResourceString(91511), MessageCaptions.PrimaryValue, owner);
                settings.MaxImageWidth = ConstantTables.GetInt(240);
            }
            if (settings.MaxImageWidth <= 0)
            {
                settings.MaxImageWidth = ConstantTables.GetInt(240);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(19))
        {
            // How the CSS value is parsed is left wholly to TextCleaner2.ParseCssType, which gets
            // the raw text.
            settings.CssPlacement = TextCleaner2.ParseCssType(value);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(13))
        {
            // CssFileName is stored trimmed, while most other free-text options below are stored
            // exactly as given.
            settings.CssFileName = value.Trim();
            return true;
        }
        if (actionCode == ConstantTables.GetInt(161))
        {
            ParseBooleanFlag(value, ref settings.ApplyFileNameFilter);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(104))
        {
            // Any non-null separator is accepted unchecked, even an empty or whitespace string.
            // Only null is reported, and that path has no return, so the remaining code tests
            // still run.
            if (value != null)
            {
                settings.FileNameSeparator = value;
                return true;
            }
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(91405) + value + ResourceLookup.GetResourceString(91361) + settings.TempFolderPrefix,
                MessageCaptions.PrimaryValue, owner);
        }
        if (actionCode == ConstantTables.GetInt(239))
        {
            // Two named members are matched. Any other input, blank included, selects the member
            // at table index 0.
            if (value.Trim().ToUpper() == ((WordCleaner.FileNameCase)ConstantTables.GetInt(1)).ToString())
            {
                settings.FileNameCaseMode = (WordCleaner.FileNameCase)ConstantTables.GetInt(1);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.FileNameCase)ConstantTables.GetInt(2)).ToString())
            {
                settings.FileNameCaseMode = (WordCleaner.FileNameCase)ConstantTables.GetInt(2);
            }
            else
            {
                settings.FileNameCaseMode = (WordCleaner.FileNameCase)ConstantTables.GetInt(0);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(229))
        {
            ParseBooleanFlag(value, ref settings.UseTempFile);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(39))
        {
            // The stored extension is whatever ValidateTrimmedValue returns for the raw input.
            settings.OutputExtension = ValidateTrimmedValue(value);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(1))
        {
            // Whitespace-only input leaves the previous OutputFolder untouched. Non-blank input is
            // stored untrimmed and kept even when the folder does not exist. The warning is both
            // appended to ConvertMessages and shown.
            if (value.Trim().Length > 0)
            {
                settings.OutputFolder = value;
                if (!Directory.Exists(value))
                {
                    string message = ResourceLookup.GetResourceString(91435) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(91591)
                        + value + ResourceLookup.GetResourceString(91628);
                    settings.ConvertMessages += message;
                    ErrorReporter.ShowErrorMessage(message, MessageCaptions.TertiaryValue, owner);
                }
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(2))
        {
            // As with OutputFolder, a whitespace-only value leaves ImageFolder as it was.
            // Non-blank input is first stored raw and may then be replaced below.
            if (value.Trim().Length > 0)
            {
                settings.ImageFolder = value;
                try
                {
                    // Only a rooted path is checked for existence here. A missing folder is kept,
                    // and its warning is added to ConvertMessages and shown.
                    if (Path.IsPathRooted(settings.ImageFolder))
                    {
                        if (!Directory.Exists(value))
                        {
                            string message = ResourceLookup.GetResourceString(91553) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(91591)
                                + value + ResourceLookup.GetResourceString(91628);
                            settings.ConvertMessages += message;
                            ErrorReporter.ShowErrorMessage(message, MessageCaptions.TertiaryValue, owner);
                        }
                    }
                    else
                    {
                        // A relative path is replaced by what ValidateRootedPath returns, and no
                        // existence check is made on it in this method.
                        settings.ImageFolder = ValidateRootedPath(settings.ImageFolder);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the path calls is caught and only shown, not added to
                    // ConvertMessages. If ValidateRootedPath throws, ImageFolder keeps the raw
                    // value assigned before the try.
                    ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(91581) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(91715)
                        + value + ResourceLookup.GetResourceString(91758) + ex.Message, MessageCaptions.TertiaryValue, owner);
                }
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(311))
        {
            // CustomCss, and the plain text options like it below, are stored verbatim: not
            // trimmed, and not checked for null or empty.
            settings.CustomCss = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(56))
        {
            settings.OutputFileName = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(88))
        {
            // Encoding defines no == operator, so this is a reference comparison, true only when
            // ParseEncoding returns the Encoding.Unicode instance itself. The output branch below
            // compares code pages instead.
            settings.InputEncoding = EncodingParser.ParseEncoding(value);
            if (settings.InputEncoding == Encoding.Unicode)
            {
                // Choosing UTF-16 input turns PreserveLayout on and swaps the stored encoding for
                // Encoding.UTF8. Every other choice turns PreserveLayout off, so each call of this
                // option resets the flag.
                settings.PreserveLayout = true;
                settings.InputEncoding = Encoding.UTF8;
            }
            else
            {
                settings.PreserveLayout = false;
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(36))
        {
            settings.OutputEncoding = EncodingParser.ParseEncoding(value);
            // Any encoding with the UTF-16 little-endian code page matches here, whatever instance
            // ParseEncoding returned.
            if (settings.OutputEncoding.CodePage == Encoding.Unicode.CodePage)
            {
                // UTF-16 output turns ExportImages on and stores a UTF8Encoding built with false,
                // which writes no byte order mark. Any other encoding sets ExportImages to false.
                settings.ExportImages = true;
                settings.OutputEncoding = new UTF8Encoding(false);
            }
            else
            {
                settings.ExportImages = false;
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(11))
        {
            settings.SectionTemplate = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(41))
        {
            ParseBooleanFlag(value, ref settings.BackupOriginals);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(194))
        {
            ParseBooleanFlag(value, ref settings.MinifyHtml);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(26))
        {
            ParseBooleanFlag(value, ref settings.PrettyPrintOutput);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(91))
        {
            // IndentString is kept exactly as given, so spaces and tabs in the value survive.
            settings.IndentString = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(23))
        {
            ParseBooleanFlag(value, ref settings.UseCustomFileNames);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(112))
        {
            // When parsing fails, int.TryParse sets PageCounter to 0. This branch then does not
            // return, so control runs on through the remaining checks and the method ends with
            // false unless a later code matches. A parsed value gets no range check.
            if (int.TryParse(value, out settings.PageCounter))
            {
                return true;
            }
        }
        if (actionCode == ConstantTables.GetInt(24))
        {
            // Two named entity types are matched. Anything else selects the member at table index
            // 0.
            if (value.Trim().ToUpper() == ((HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(2)).ToString())
            {
                settings.EntityEncoding = (HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(2);
            }
            else if (value.Trim().ToUpper() == ((HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(1)).ToString())
            {
                settings.EntityEncoding = (HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(1);
            }
            else
            {
                settings.EntityEncoding = (HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(0);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(29))
        {
            // Two line-ending names are matched. Any other input falls back to the member at table
            // index 0.
            if (value.Trim().ToUpper() == ((WordCleaner.EndlineType)ConstantTables.GetInt(1)).ToString())
            {
                settings.LineEndingStyle = (WordCleaner.EndlineType)ConstantTables.GetInt(1);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.EndlineType)ConstantTables.GetInt(2)).ToString())
            {
                settings.LineEndingStyle = (WordCleaner.EndlineType)ConstantTables.GetInt(2);
            }
            else
            {
                settings.LineEndingStyle = (WordCleaner.EndlineType)ConstantTables.GetInt(0);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(60))
        {
            settings.FileNameTemplate = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(33))
        {
            settings.ListSeparator = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(64))
        {
            settings.QuoteMark = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(15))
        {
            settings.CodeMarker = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(73))
        {
            ParseBooleanFlag(value, ref settings.ReplaceIllegalChars);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(47))
        {
            ParseBooleanFlag(value, ref settings.EnableCache);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(51))
        {
            settings.SplitPattern = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(313))
        {
            ParseBooleanFlag(value, ref settings.ShowProgress);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(117))
        {
            ParseBooleanFlag(value, ref settings.UseBom);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(261))
        {
            ParseBooleanFlag(value, ref settings.DisableCache);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(105))
        {
            ParseBooleanFlag(value, ref settings.UseSubfolders);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(314))
        {
            ParseBooleanFlag(value, ref settings.AllowEmptyOutput);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(170))
        {
            ParseBooleanFlag(value, ref settings.SuppressWarnings);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(58))
        {
            ParseBooleanFlag(value, ref settings.EnableLogging);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(246))
        {
            ParseBooleanFlag(value, ref settings.KeepEmptyParagraphs);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(273))
        {
            ParseBooleanFlag(value, ref settings.ExportHeaders);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(315))
        {
            ParseBooleanFlag(value, ref settings.ExportNotes);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(87))
        {
            ParseBooleanFlag(value, ref settings.IncludeHiddenText);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(160))
        {
            ParseBooleanFlag(value, ref settings.ExportBookmarks);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(158))
        {
            ParseBooleanFlag(value, ref settings.ExportHyperlinks);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(180))
        {
            // The default here is the member at table index 1, not index 0. Unrecognised input
            // lands on the member that sits between the two named choices.
            if (value.Trim().ToUpper() == ((WordCleaner.ApolloMathMode)ConstantTables.GetInt(0)).ToString())
            {
                settings.MathRendering = (WordCleaner.ApolloMathMode)ConstantTables.GetInt(0);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.ApolloMathMode)ConstantTables.GetInt(2)).ToString())
            {
                settings.MathRendering = (WordCleaner.ApolloMathMode)ConstantTables.GetInt(2);
            }
            else
            {
                settings.MathRendering = (WordCleaner.ApolloMathMode)ConstantTables.GetInt(1);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(113))
        {
            ParseBooleanFlag(value, ref settings.AutoFitTables);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(176))
        {
            ParseBooleanFlag(value, ref settings.SplitPagesIntoFiles);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(309))
        {
            ParseBooleanFlag(value, ref settings.MinifyCssOption);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(213))
        {
            ParseBooleanFlag(value, ref settings.AllowOverwrite);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(110))
        {
            ParseBooleanFlag(value, ref settings.GenerateIndex);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(284))
        {
            ParseBooleanFlag(value, ref settings.EmbedStyles);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(269))
        {
            // Page alignment follows the same pattern: indices 0 and 2 are matched by name, and
            // everything else gets index 1.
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
            // double.TryParse without a culture uses the current culture, so whether "1.5" or
            // "1,5" parses depends on the machine. A failure is reported and gets the fallback
            // from GetDouble(8).
            if (!double.TryParse(value, out settings.ImageScaleFactor))
            {
                ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(91675) + value + ResourceLookup.GetResourceString(91868)
                    + settings.TempFolderPrefix + ResourceLookup.GetResourceString(91886), MessageCaptions.PrimaryValue, owner);
                settings.ImageScaleFactor = ConstantTables.GetDouble(8);
            }
            // Values below GetDouble(7) are raised to it without a message, and there is no upper
            // limit. This runs after the fallback as well.
            if (settings.ImageScaleFactor < ConstantTables.GetDouble(7))
            {
                settings.ImageScaleFactor = ConstantTables.GetDouble(7);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(275))
        {
            // Spacing works like the scale factor, but its fallback comes from GetDouble(4) and
            // its silent lower bound from GetDouble(3).
            if (!double.TryParse(value, out settings.ImageSpacing))
            {
                ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(91779) + value + ResourceLookup.GetResourceString(91868)
                    + settings.TempFolderPrefix + ResourceLookup.GetResourceString(91974), MessageCaptions.PrimaryValue, owner);
                settings.ImageSpacing = ConstantTables.GetDouble(4);
            }
            if (settings.ImageSpacing < ConstantTables.GetDouble(3))
            {
                settings.ImageSpacing = ConstantTables.GetDouble(3);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(22))
        {
            ParseBooleanFlag(value, ref settings.ScaleImages);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(299))
        {
            ParseBooleanFlag(value, ref settings.CustomMargins);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(167))
        {
            // Margin parse failures go to LogInvalidRule instead of a dialog, and the field gets
            // GetDouble(8). Parsed margins have no range check, so negative values are kept.
            if (!double.TryParse(value, out settings.TopMarginMm))
            {
                LogInvalidRule(value);
                settings.TopMarginMm = ConstantTables.GetDouble(8);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(305))
        {
            if (!double.TryParse(value, out settings.LeftMarginMm))
            {
                LogInvalidRule(value);
                settings.LeftMarginMm = ConstantTables.GetDouble(8);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(166))
        {
            if (!double.TryParse(value, out settings.BottomMarginMm))
            {
                LogInvalidRule(value);
                settings.BottomMarginMm = ConstantTables.GetDouble(8);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(306))
        {
            if (!double.TryParse(value, out settings.RightMarginMm))
            {
                LogInvalidRule(value);
                settings.RightMarginMm = ConstantTables.GetDouble(8);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(274))
        {
            // A failed parse leaves 0, which TryParse has already set, and gives no message. Any
            // parsed integer is kept without a range check.
            if (!int.TryParse(value, out settings.PaperSizeCode))
            {
                settings.PaperSizeCode = 0;
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(307))
        {
            // Only one orientation name is matched. Every other input, blank included, selects the
            // member at table index 1.
            if (value.Trim().ToUpper() == ((WordCleaner.PageOrientation)ConstantTables.GetInt(0)).ToString())
            {
                settings.PageOrientationSetting = (WordCleaner.PageOrientation)ConstantTables.GetInt(0);
            }
            else
            {
                settings.PageOrientationSetting = (WordCleaner.PageOrientation)ConstantTables.GetInt(1);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(258))
        {
            ParseBooleanFlag(value, ref settings.ConvertSymbols);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(286))
        {
            ParseBooleanFlag(value, ref settings.SkipMinify);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(271))
        {
            // Image save mode matches indices 0 and 2 by name and defaults to index 1.
            if (value.Trim().ToUpper() == ((WordCleaner.ImagesSaveType)ConstantTables.GetInt(0)).ToString())
            {
                settings.ImageSaveMode = (WordCleaner.ImagesSaveType)ConstantTables.GetInt(0);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.ImagesSaveType)ConstantTables.GetInt(2)).ToString())
            {
                settings.ImageSaveMode = (WordCleaner.ImagesSaveType)ConstantTables.GetInt(2);
            }
            else
            {
                settings.ImageSaveMode = (WordCleaner.ImagesSaveType)ConstantTables.GetInt(1);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(18))
        {
            settings.ImageUrlPrefix = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(312))
        {
            settings.FooterText = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(248))
        {
            settings.HeaderText = value;
            return true;
        }
        if (actionCode == ConstantTables.GetInt(220))
        {
            ParseBooleanFlag(value, ref settings.ShowWatermark);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(281))
        {
            // Header and footer mode matches indices 0 and 1 by name. All other input, blank
            // included, gives index 2.
            if (value.Trim().ToUpper() == ((WordCleaner.HeadersAndFootersMode)ConstantTables.GetInt(0)).ToString())
            {
                settings.HeaderFooterMode = (WordCleaner.HeadersAndFootersMode)ConstantTables.GetInt(0);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.HeadersAndFootersMode)ConstantTables.GetInt(1)).ToString())
            {
                settings.HeaderFooterMode = (WordCleaner.HeadersAndFootersMode)ConstantTables.GetInt(1);
            }
            else
            {
                settings.HeaderFooterMode = (WordCleaner.HeadersAndFootersMode)ConstantTables.GetInt(2);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(181))
        {
            // List style matches indices 1 and 2 by name and defaults to index 0.
            if (value.Trim().ToUpper() == ((WordCleaner.ApolloListType)ConstantTables.GetInt(1)).ToString())
            {
                settings.ListStyle = (WordCleaner.ApolloListType)ConstantTables.GetInt(1);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.ApolloListType)ConstantTables.GetInt(2)).ToString())
            {
                settings.ListStyle = (WordCleaner.ApolloListType)ConstantTables.GetInt(2);
            }
            else
            {
                settings.ListStyle = (WordCleaner.ApolloListType)ConstantTables.GetInt(0);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(16))
        {
            // PDF compliance matches indices 0 and 1 by name and defaults to index 2.
            if (value.Trim().ToUpper() == ((WordCleaner.PdfCompliance)ConstantTables.GetInt(0)).ToString())
            {
                settings.PdfComplianceLevel = (WordCleaner.PdfCompliance)ConstantTables.GetInt(0);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.PdfCompliance)ConstantTables.GetInt(1)).ToString())
            {
                settings.PdfComplianceLevel = (WordCleaner.PdfCompliance)ConstantTables.GetInt(1);
            }
            else
            {
                settings.PdfComplianceLevel = (WordCleaner.PdfCompliance)ConstantTables.GetInt(2);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(242))
        {
            // Font embedding is tested in the order index 2, then index 1, and defaults to index
            // 0.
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
            ParseBooleanFlag(value, ref settings.EmbedFullFonts);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(308))
        {
            ParseBooleanFlag(value, ref settings.PreserveFormFields);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(163))
        {
            ParseBooleanFlag(value, ref settings.ExportStructure);
            return true;
        }
        if (actionCode == ConstantTables.GetInt(272))
        {
            // PDF conversion mode matches indices 0 and 2 by name and defaults to index 1.
            if (value.Trim().ToUpper() == ((WordCleaner.PdfConversionMode)ConstantTables.GetInt(0)).ToString())
            {
                settings.PdfMode = (WordCleaner.PdfConversionMode)ConstantTables.GetInt(0);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.PdfConversionMode)ConstantTables.GetInt(2)).ToString())
            {
                settings.PdfMode = (WordCleaner.PdfConversionMode)ConstantTables.GetInt(2);
            }
            else
            {
                settings.PdfMode = (WordCleaner.PdfConversionMode)ConstantTables.GetInt(1);
            }
            return true;
        }
        if (actionCode == ConstantTables.GetInt(79))
        {
            // Metadata state matches indices 0 and 1 by name. Anything else, including empty
            // input, gives index 2.
            if (value.Trim().ToUpper() == ((WordCleaner.PropertyState)ConstantTables.GetInt(0)).ToString())
            {
                settings.MetadataState = (WordCleaner.PropertyState)ConstantTables.GetInt(0);
            }
            else if (value.Trim().ToUpper() == ((WordCleaner.PropertyState)ConstantTables.GetInt(1)).ToString())
            {
                settings.MetadataState = (WordCleaner.PropertyState)ConstantTables.GetInt(1);
            }
            else
            {
                settings.MetadataState = (WordCleaner.PropertyState)ConstantTables.GetInt(2);
            }
            return true;
        }
        // False is reached when no code matched. It is also reached when a null separator or an
        // unparsed page counter fell through and no later code matched.
        return false;
    }
}
