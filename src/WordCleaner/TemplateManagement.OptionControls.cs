/*
 * Loads saved settings into the template management form's controls, and turns delimited rule
 * lines into replacement rules shown in a list. AddTemplateItem splits one line into fields,
 * URL-decodes the fields at odd positions and keeps the rule in two places: a TemplateItem added
 * to pendingOptions and a ListViewItem added to ReplaceListView. PopulateOptionControls copies a
 * DocumentConverter3 onto the form. Most enum values become one checked box in a group or one
 * combo box index, and some text values are URL-decoded first. It also rebuilds FooterTabListView
 * from a string of packed entries in SplitPattern. The two methods share no state with each other
 * in this code.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace WordCleaner
{
    public partial class TemplateManagement : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Adds one rule from a text line. The field count picks the rule shape: two values, or
        /// three values, each with an optional trailing count when withCount is true. A line with
        /// any other field count is only logged to the console.
        /// </summary>
        private void AddTemplateItem(string line, bool isChecked, bool withCount = false)
        {
            // The substitution runs before the split, so the split sees the line with the first
            // resource string already replaced.
            line = line.Replace(ResourceLookup.GetResourceString(45527), ResourceLookup.GetResourceString(45522));
            // Values sit at odd indices; the even-index fields around them are never read here.
            string[] parts = line.Split((char)ConstantTables.GetInt(286));
            // Stays null unless withCount is true, so a TemplateItem built without a count gets
            // null.
            int? count = null;

            // Branch order matters. With withCount true, a 7-field line matches here first, as two
            // values plus a count in parts[5], and never reaches the three-value branch. With
            // withCount false, 5 fields match here and 7 fields go to the three-value branch.
            if (parts.Length == 5 || (withCount && parts.Length == 7))
            {
                string first = HttpUtility.UrlDecode(parts[1]);
                string second = HttpUtility.UrlDecode(parts[3]);

                if (withCount)
                    count = int.Parse(HttpUtility.UrlDecode(parts[5]));

                // A two-value rule passes an empty string as the first constructor argument, where
                // a three-value rule passes its first decoded field.
                TemplateItem rule = new TemplateItem("", first, second, isChecked, count);
                // The rule and its list row are added in the same call and in the same order, so
                // the position of a rule in pendingOptions matches the position of its row in
                // ReplaceListView.
                this.pendingOptions.Add(rule);
                ListViewItem item = new ListViewItem();

                item.Checked = isChecked;

                // The display text uses escaped values, while the TemplateItem keeps the unescaped
                // decoded ones.
                item.Text = ResourceLookup.GetResourceString(45528) + TextEscaper2.Escape(first)
                    + ResourceLookup.GetResourceString(45542) + TextEscaper2.Escape(second)
                    + ResourceLookup.GetResourceString(45528);
                if (withCount)
                    item.Text += ResourceLookup.GetResourceString(45537) + count.ToString() + ResourceLookup.GetResourceString(45548);
                // Set after the optional count suffix, so the tooltip shows the count too.
                item.ToolTipText = item.Text;

                this.ReplaceListView.Items.Add(item);
            }
            else if (parts.Length == 7 || (withCount && parts.Length == ConstantTables.GetInt(6)))
            {
                // A three-value rule. In count mode the count is read from parts[7], so this
                // branch needs at least eight fields.
                string first = HttpUtility.UrlDecode(parts[1]);
                string second = HttpUtility.UrlDecode(parts[3]);
                string third = HttpUtility.UrlDecode(parts[5]);

                if (withCount)
                    count = int.Parse(HttpUtility.UrlDecode(parts[7]));

                TemplateItem rule = new TemplateItem(first, second, third, true, count);
                this.pendingOptions.Add(rule);
                ListViewItem item = new ListViewItem();

                item.Checked = isChecked;

                item.Text = ResourceLookup.GetResourceString(45546) + TextEscaper2.Escape(first)
                    + ResourceLookup.GetResourceString(45544) + TextEscaper2.Escape(second)
                    + ResourceLookup.GetResourceString(45542) + TextEscaper2.Escape(third)
                    + ResourceLookup.GetResourceString(45528);
                if (withCount)
                    item.Text += ResourceLookup.GetResourceString(45537) + count.ToString() + ResourceLookup.GetResourceString(45548);
                item.ToolTipText = item.Text;
                this.ReplaceListView.Items.Add(item);
            }
            else
            {
                // No TemplateItem and no list row is created, so the two collections stay the same
                // length.
                Console.WriteLine(ResourceLookup.GetResourceString(45555) + line);
            }
        }

        /// <summary>
        /// Fills the form from a settings object, control by control. Where a value picks one box
        /// of a group, only that box is set true here, and the other boxes in the group are not
        /// touched by this method.
        /// </summary>
        private void PopulateOptionControls(DocumentConverter3 options)
        {
            // A null settings object leaves every control as it was.
            if (options != null)
            {
                // IsUpdating is true for the assignments up to the point where it is reset further
                // down. Assignments after that point run with it false.
                IsUpdating = true;
                EnableScriptsCheckBox.Checked = options.EnableScripts;
                BackupOnSaveCheckBox.Checked = options.EmbedImages;

                // Only a value of 1 selects AutoSaveCheckBox. Every other value selects
                // ParagraphIndentCheckBox.
                if ((int)options.ExportTemplate == 1)
                    AutoSaveCheckBox.Checked = true;
                else
                    ParagraphIndentCheckBox.Checked = true;

                // The first match wins, so if a table value equals an earlier literal, the earlier
                // box is chosen. Any unmatched value, including a negative one, falls back to
                // XhtmlOutputCheckBox.
                if ((int)options.OutputFormat == 1)
                    HtmlOutputCheckBox.Checked = true;
                else if ((int)options.OutputFormat == 0)
                    Html5OutputCheckBox.Checked = true;
                else if ((int)options.OutputFormat == ConstantTables.GetInt(88))
                    FixedHtmlOutputCheckBox.Checked = true;
                else if ((int)options.OutputFormat == 3)
                    TxtOutputCheckBox.Checked = true;
                else if ((int)options.OutputFormat == 4)
                    FooterEditorCheckSix.Checked = true;
                else if ((int)options.OutputFormat == 5)
                    PdfOutputCheckBox.Checked = true;
                else if ((int)options.OutputFormat == 6)
                    DocxOutputCheckBox.Checked = true;
                else if ((int)options.OutputFormat == 7)
                    DotxOutputCheckBox.Checked = true;
                else if ((int)options.OutputFormat == ConstantTables.GetInt(89))
                    DocOutputCheckBox.Checked = true;
                else if ((int)options.OutputFormat == ConstantTables.GetInt(6))
                    OdtOutputCheckBox.Checked = true;
                else if ((int)options.OutputFormat == ConstantTables.GetInt(19))
                    RtfOutputCheckBox.Checked = true;
                else
                    XhtmlOutputCheckBox.Checked = true;

                // PrettyPrintOutput takes precedence. MinifyHtml is looked at only when pretty
                // printing is off, and the third box is chosen when both are false.
                if (options.PrettyPrintOutput)
                    PreviewCheckBoxFiftyThree.Checked = true;
                else if (options.MinifyHtml)
                    PreviewCheckBoxFiftyFour.Checked = true;
                else
                    PreviewCheckBoxFiftyFive.Checked = true;

                // The stored indent string is URL-encoded and is shown decoded.
                PreviewTextBoxTen.Text = HttpUtility.UrlDecode(options.IndentString);
                KeepSourceFilesCheckBox.Checked = options.KeepSourceFiles;
                // The panel's enabled state follows the same flag as the check box, so the page
                // token controls are usable only when source files are kept.
                FooterPanel.Enabled = options.KeepSourceFiles;

                // The page token, custom name flag and page counter are loaded only when
                // KeepSourceFiles is true. Otherwise those controls keep their earlier values.
                if (options.KeepSourceFiles)
                {
                    // Any token other than the default resource string counts as custom. Only then
                    // is the token shown in the combo box and UseCustomFileNames loaded.
                    if (options.PageNumberToken != ResourceLookup.GetResourceString(45442))
                    {
                        CustomPageTokenCheckBox.Checked = true;
                        ListStyleComboBox.Text = options.PageNumberToken;
                        FooterShowCheckBox.Checked = options.UseCustomFileNames;
                    }
                    else
                        DefaultPageTokenCheckBox.Checked = true;
                    PreviewIntegerInput.Value = options.PageCounter;
                }

                FooterEditorOptionTwo.Checked = options.CreateSupportFiles;

                // Only placement 4 also loads CssFileName into the text box. The value 3 and any
                // unlisted value fall through to ShowLineNumbersCheckBox.
                if ((int)options.CssPlacement == 1)
                    HighlightCheckBox.Checked = true;
                else if ((int)options.CssPlacement == 0)
                    FooterEnabledCheckBox.Checked = true;
                else if ((int)options.CssPlacement == 4)
                {
                    MaxFileSizeCheckBox.Checked = true;
                    MaxFileSizeTextBox.Text = options.CssFileName;
                }
                else if ((int)options.CssPlacement == 2)
                    WordWrapCheckBox.Checked = true;
                else
                    ShowLineNumbersCheckBox.Checked = true;

                ImageUrlPrefixEditor.Text = HttpUtility.UrlDecode(options.ImageUrlPrefix);
                PreviewTextBoxSeven.Text = options.FooterText;
                PreviewTextBoxSix.Text = options.HeaderText;
                FooterEditorInfoCheckBox.Checked = options.ShowWatermark;
                ItalicCheckBox.Checked = options.CleanupTempFolder;
                BoldCheckBox.Checked = options.EmbedResources;
                FontComboBox.Enabled = options.EmbedResources;
                ApplyOnSaveCheckBox.Checked = options.OptimizeImages;

                // FindStringExact returns -1 when no entry matches the label, and the code then
                // falls back to the first entry.
                int index = EncodingComboBox.FindStringExact(ImageConverter.GetImageTypeLabel(options.ImageFormat));
                if (index >= 0)
                    EncodingComboBox.SelectedIndex = index;
                else
                    EncodingComboBox.SelectedIndex = 0;

                FontComboBox.Text = options.MaxImageWidth.ToString();
                // ImageResolution is also written to PreviewIntegerInputTwo and
                // PreviewIntegerInputThree further down, so all three controls start with the same
                // number.
                QuoteStyleComboBox.Text = options.ImageResolution.ToString();

                // PreserveLayout wins over the encoding. Index 2 or 3 is chosen only for the
                // Default or ASCII encodings, and any other encoding gives index 1.
                if (options.PreserveLayout)
                    LanguageSelectBox.SelectedIndex = 0;
                else if (options.InputEncoding == Encoding.Default)
                    LanguageSelectBox.SelectedIndex = 2;
                else if (options.InputEncoding == Encoding.ASCII)
                    LanguageSelectBox.SelectedIndex = 3;
                else
                    LanguageSelectBox.SelectedIndex = 1;

                if (options.ExportImages)
                    ThemeComboBox.SelectedIndex = 0;
                else if (options.OutputEncoding.CodePage == Encoding.Default.CodePage)
                    ThemeComboBox.SelectedIndex = 2;
                else if (options.OutputEncoding.CodePage == Encoding.ASCII.CodePage)
                    ThemeComboBox.SelectedIndex = 3;
                else
                    ThemeComboBox.SelectedIndex = 1;

                UseBomCheckBox.Checked = options.UseBom;

                // Styles 1 and 2 map to the same index. Any other value, 0 included, selects index
                // 0.
                if ((int)options.LineEndingStyle == 1)
                    FooterComboBox.SelectedIndex = 1;
                else if ((int)options.LineEndingStyle == 2)
                    FooterComboBox.SelectedIndex = 2;
                else
                    FooterComboBox.SelectedIndex = 0;

                // A null folder means output goes beside the source. Any non-null value, even an
                // empty one, selects the custom folder and fills its text box.
                if (options.OutputFolder == null)
                    SameOutputFolderCheckBox.Checked = true;
                else
                {
                    CustomOutputFolderCheckBox.Checked = true;
                    DefaultFolderTextBox.Text = options.OutputFolder;
                }

                // Three cases: null, rooted and relative. For example, "C:\img" is rooted and goes
                // to ExtensionTextBox, while "images" is relative and goes to QuoteSampleTextBox.
                if (options.ImageFolder == null)
                    DoubleQuoteCheckBox.Checked = true;
                else if (Path.IsPathRooted(options.ImageFolder))
                {
                    SmartQuotesCheckBox.Checked = true;
                    ExtensionTextBox.Text = options.ImageFolder;
                }
                else
                {
                    SingleQuoteCheckBox.Checked = true;
                    QuoteSampleTextBox.Text = options.ImageFolder;
                }

                PreviewTextBoxNine.Text = options.OutputFileName;
                PreviewTextBoxEight.Text = options.CustomCss;

                // An empty template and the two preset resource strings each select a fixed box.
                // Any other text is treated as custom and shown in CustomDictionaryTextBox.
                if (options.SectionTemplate.Length == 0)
                    GrammarCheckBox.Checked = true;
                else if (options.SectionTemplate == ResourceLookup.GetResourceString(45462))
                    AutoCorrectCheckBox.Checked = true;
                else if (options.SectionTemplate == ResourceLookup.GetResourceString(45470))
                    SpellCheckCheckBox.Checked = true;
                else
                {
                    CustomDictionaryCheckBox.Checked = true;
                    CustomDictionaryTextBox.Text = options.SectionTemplate;
                }

                PreviewCheckBoxSix.Checked = options.ApplyFileNameFilter;
                PreviewTextBox.Text = options.FileNameSeparator;

                if ((int)options.FileNameCaseMode == 1)
                    PreviewCheckBoxEight.Checked = true;
                else if ((int)options.FileNameCaseMode == 2)
                    PreviewCheckBoxSeven.Checked = true;
                else
                    PreviewCheckBoxNine.Checked = true;

                PreviewCheckBoxFive.Checked = options.UseTempFile;
                IncludePatternTextBox.Text = options.OutputExtension;
                BackupOriginalsCheckBox.Checked = options.BackupOriginals;
                MinifyContentCheckBox.Checked = options.MinifyContent;
                KeepCommentsCheckBox.Checked = options.KeepHtmlComments;
                // From here on, control changes happen with IsUpdating false.
                IsUpdating = false;

                if ((int)options.EntityEncoding == 1)
                    FooterTabCheckTwo.Checked = true;
                else if ((int)options.EntityEncoding == 2)
                    FooterTabCheckOne.Checked = true;
                else
                    FooterAutoCheckBox.Checked = true;

                // This box is only ever set true here. An empty template leaves it as it was.
                if (options.FileNameTemplate.Length > 0)
                    AlternateModeCheckBox.Checked = true;

                // The length check above runs on the raw stored value, and the decoded form is
                // what is displayed.
                FooterTabTextBox.Text = HttpUtility.UrlDecode(options.FileNameTemplate);
                FooterTabFieldThree.Text = options.ListSeparator;
                FooterTabFieldTwo.Text = options.QuoteMark;
                FooterTabFieldOne.Text = options.CodeMarker;
                FooterTabCheckBox.Checked = options.ReplaceIllegalChars;
                FooterTabOptionCheckBox.Checked = options.EnableCache;

                // Cleared first so that calling this method again does not add a second copy of
                // the rows.
                FooterTabListView.Items.Clear();
                // The entry separator is built from three resource strings. The middle one is
                // passed through Regex.Escape, so it matches as literal text.
                string[] patterns = Regex.Split(options.SplitPattern,
                    ResourceLookup.GetResourceString(45477) + Regex.Escape(ResourceLookup.GetResourceString(45473)) + ResourceLookup.GetResourceString(45487),
                    (RegexOptions)ConstantTables.GetInt(14));

                if (patterns.Length != 0)
                {
                    // The loop steps by two because of the extra increment below. Each adjacent
                    // pair of pieces is joined and split again by the field separator. With 5
                    // pieces, the pairs (0,1) and (2,3) are read, then piece 4 alone.
                    for (int i = 0; i < patterns.Length; i += 1)
                    {
                        string[] parts;
                        if (i + 1 < patterns.Length)
                            parts = Regex.Split(patterns[i] + patterns[i + 1],
                                ResourceLookup.GetResourceString(45477) + Regex.Escape(ResourceLookup.GetResourceString(45473)) + ResourceLookup.GetResourceString(45483),
                                (RegexOptions)ConstantTables.GetInt(14));
                        else
                            parts = Regex.Split(patterns[i],
                                ResourceLookup.GetResourceString(45477) + Regex.Escape(ResourceLookup.GetResourceString(45473)) + ResourceLookup.GetResourceString(45483),
                                (RegexOptions)ConstantTables.GetInt(14));
                        // Skips the piece that was just joined with the current one.
                        i += 1;

                        // A result with fewer than three fields is skipped without any message.
                        if (parts.Length >= 3)
                        {
                            // The row name is the first two fields joined together, so it must not
                            // be all whitespace.
                            if (parts[0].Trim().Length + parts[1].Trim().Length > 0)
                            {
                                var item = new ListViewItem(parts[0] + parts[1]);
                                // With exactly five fields, fields 2 and 3 form the first sub-item
                                // and field 4 the second. Any other count of three or more uses
                                // only field 2 and adds an empty second sub-item. Both sub-items
                                // are URL-decoded.
                                if (parts.Length == 5)
                                {
                                    item.SubItems.Add(new ListViewItem.ListViewSubItem(item,
                                        HttpUtility.UrlDecode(parts[2] + parts[3])));
                                    item.SubItems.Add(new ListViewItem.ListViewSubItem(item,
                                        HttpUtility.UrlDecode(parts[4])));
                                }
                                else
                                {
                                    item.SubItems.Add(new ListViewItem.ListViewSubItem(item,
                                        HttpUtility.UrlDecode(parts[2])));
                                    item.SubItems.Add(new ListViewItem.ListViewSubItem(item, ""));
                                }

                                FooterTabListView.Items.Add(item);
                            }
                            else
                            {
                                // Shown once for each entry with a blank name, and the loop then
                                // goes on to the next pair.
                                DevComponents.DotNetBar.MessageBoxEx.Show(ResourceLookup.GetResourceString(45495),
                                    MessageCaptions.TertiaryValue);
                            }
                        }
                    }
                }

                ShowProgressCheckBox.Checked = options.ShowProgress;
                CodeEditor.Text = options.SourceRoot;
                FooterEditorPlainCheckBox.Checked = options.DisableCache;
                FooterEditorOptionOne.Checked = options.UseSubfolders;
                PreviewCheckBoxFortyEight.Checked = options.IncludeHiddenText;
                FooterEditorOptionFour.Checked = options.AllowEmptyOutput;
                FooterEditorOptionFive.Checked = options.SuppressWarnings;
                PreviewCheckBoxTen.Checked = options.EnableLogging;
                PreviewCheckBoxEleven.Checked = options.KeepEmptyParagraphs;
                PreviewCheckBoxTwelve.Checked = options.ExportHeaders;
                PreviewCheckBoxSixteen.Checked = options.ExportNotes;
                PreviewCheckBoxSeventeen.Checked = options.ExportBookmarks;
                PreviewCheckBoxEighteen.Checked = options.ExportHyperlinks;
                PreviewCheckBoxFifty.Checked = options.CustomMargins;

                // The four margins are loaded only when custom margins are on. Otherwise the
                // inputs keep their earlier values.
                if (PreviewCheckBoxFifty.Checked)
                {
                    PreviewDoubleInputFour.Value = options.TopMarginMm;
                    PreviewDoubleInputFive.Value = options.LeftMarginMm;
                    PreviewDoubleInputThree.Value = options.BottomMarginMm;
                    PreviewDoubleInputTwo.Value = options.RightMarginMm;
                }

                // A negative code leaves the paper size selection unchanged.
                if (options.PaperSizeCode >= 0)
                    PreviewComboBoxThree.SelectedIndex = options.PaperSizeCode;

                if ((int)options.PageOrientationSetting == 0)
                    PreviewCheckBoxFiftyTwo.Checked = true;
                else
                    PreviewCheckBoxFiftyOne.Checked = true;

                if ((int)options.ListStyle == 1)
                    PreviewCheckBoxFourteen.Checked = true;
                else if ((int)options.ListStyle == 2)
                    PreviewCheckBoxThirteen.Checked = true;
                else
                    PreviewCheckBoxFifteen.Checked = true;

                // The value 1 and any unlisted value both select PreviewCheckBoxThirtySix.
                if ((int)options.MathRendering == 0)
                    PreviewCheckBoxThirtySeven.Checked = true;
                else if ((int)options.MathRendering == 2)
                    PreviewCheckBoxThirtyFive.Checked = true;
                else
                    PreviewCheckBoxThirtySix.Checked = true;

                PreviewCheckBoxFortyNine.Checked = options.SkipMinify;
                FooterEditorOptionThree.Checked = options.ConvertSymbols;

                if ((int)options.ImageSaveMode == 0)
                    FooterEditorSecondComboBox.SelectedIndex = 0;
                else if ((int)options.ImageSaveMode == 1)
                    FooterEditorSecondComboBox.SelectedIndex = 1;
                else
                    FooterEditorSecondComboBox.SelectedIndex = 2;

                if ((int)options.HeaderFooterMode == 0)
                    FooterEditorInfoCheckBoxFour.Checked = true;
                else if ((int)options.HeaderFooterMode == 1)
                    FooterEditorInfoCheckBoxThree.Checked = true;
                else
                    FooterEditorInfoCheckBoxTwo.Checked = true;

                if ((int)options.PdfComplianceLevel == 0)
                    PreviewCheckBoxTwentyNine.Checked = true;
                else if ((int)options.PdfComplianceLevel == 1)
                    PreviewCheckBoxTwentyEight.Checked = true;
                else
                    PreviewCheckBoxThirty.Checked = true;

                if ((int)options.PdfFontEmbedding == 2)
                    PreviewCheckBoxTwenty.Checked = true;
                else if ((int)options.PdfFontEmbedding == 1)
                    PreviewCheckBoxTwentyOne.Checked = true;
                else
                    PreviewCheckBoxTwentyTwo.Checked = true;

                PreviewCheckBoxTwentySeven.Checked = options.EmbedFullFonts;
                PreviewCheckBoxTwentySix.Checked = options.PreserveFormFields;
                PreviewCheckBoxTwentyFive.Checked = options.ExportStructure;
                PreviewIntegerInputTwo.Text = options.ImageResolution.ToString();

                // ImageFormat was already used for the encoding combo box label above. Here only
                // format 4 selects PreviewCheckBoxTwentyThree, and every other format selects
                // PreviewCheckBoxTwentyFour.
                if ((int)options.ImageFormat == 4)
                    PreviewCheckBoxTwentyThree.Checked = true;
                else
                    PreviewCheckBoxTwentyFour.Checked = true;

                // Value 2 and value 0 each select their own box. Any other value selects
                // PreviewCheckBoxFiftyNine.
                if ((int)options.PdfMode == 2)
                    PreviewCheckBoxFiftyEight.Checked = true;
                else if ((int)options.PdfMode == 0)
                    PreviewCheckBoxFiftySeven.Checked = true;
                else
                    PreviewCheckBoxFiftyNine.Checked = true;

                if ((int)options.MetadataState == 1)
                    PreviewCheckBoxSixtyOne.Checked = true;
                else if ((int)options.MetadataState == 0)
                    PreviewCheckBoxSixtyTwo.Checked = true;
                else
                    PreviewCheckBoxSixty.Checked = true;

                PreviewCheckBoxFortySeven.Checked = options.AutoFitTables;
                PreviewCheckBoxFortySix.Checked = options.SplitPagesIntoFiles;
                PreviewCheckBoxFortyFive.Checked = options.MinifyCssOption;
                PreviewCheckBoxFortyFour.Checked = options.AllowOverwrite;
                PreviewCheckBoxFortyThree.Checked = options.GenerateIndex;
                PreviewCheckBoxFortyTwo.Checked = options.EmbedStyles;

                // Value 1 and any unlisted value select PreviewCheckBoxForty.
                if ((int)options.PageAlignment == 0)
                    PreviewCheckBoxFortyOne.Checked = true;
                else if ((int)options.PageAlignment == 2)
                    PreviewCheckBoxThirtyNine.Checked = true;
                else
                    PreviewCheckBoxForty.Checked = true;

                // These numeric inputs take the option values as they are, with no range check
                // made in this method.
                PreviewDoubleInput.Value = options.ImageScaleFactor;
                PreviewIntegerInputThree.Value = options.ImageResolution;
                PreviewDoubleInputSix.Value = options.ImageSpacing;
                PreviewCheckBoxSixtyThree.Checked = options.ScaleImages;
            }
        }
    }
}
