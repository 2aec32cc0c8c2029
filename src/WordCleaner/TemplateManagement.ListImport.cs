/*
 * Keeps a list of find/replace entries and two combo boxes of imported patterns in step with the
 * form's controls and saved settings. RefreshOptionStates shows or hides tabs and resets a fixed
 * set of options from a single check box. The add, update, remove and load handlers each act on
 * the first selected row, and optionItems must stay aligned index for index with the list view's
 * rows. The import handlers read a whole file chosen through the shared FileOpenDialog, run
 * resource-held regular expressions over it, and replace and then save the FindCSSRules or
 * ReplaceCSSRules collections in Properties.Settings.Default.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace WordCleaner
{
    public partial class TemplateManagement : Office2007Form
    {
        /// <summary>
        /// Runs the same steps however it is raised. When FooterEditorCheckSix is checked but
        /// ParagraphIndentCheckBox is not, it warns the user and then sets ParagraphIndentCheckBox
        /// itself, so the message is only a notice and cannot be refused.
        /// </summary>
        private void RefreshOptionStates(object sender, EventArgs e)
        {
            if (this.FooterEditorCheckSix.Checked && !this.ParagraphIndentCheckBox.Checked)
            {
                MessageBoxEx.Show(ResourceLookup.GetResourceString(41384), MessageCaptions.TertiaryValue);
                this.ParagraphIndentCheckBox.Checked = ConstantTables.GetInt(1) != 0;
            }

            // The box's text is lowercased before it is compared with both resource strings, so
            // any text that matches is replaced by the third string.
            if (this.IncludePatternTextBox.Text.ToLower().StartsWith(ResourceLookup.GetResourceString(41501)) ||
                this.IncludePatternTextBox.Text.ToLower() == ResourceLookup.GetResourceString(41510))
            {
                this.IncludePatternTextBox.Text = ResourceLookup.GetResourceString(41507);
            }

            // Each tab below uses the same test: the check box's state as 1 or 0 is compared with
            // ConstantTables.GetInt(0). All of these tabs therefore show or hide together, and the
            // Enabled flags further down follow the same test.
            this.ShortcutsHelpTab.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.FooterEditorTabTwo.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.PreviewTab.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.PreviewTabTwo.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.FooterTab.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.ReviewTab.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.ShortcutTab.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.FooterTabContentTab.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.PreviewTabThree.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.FooterEditorTab.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.PreviewTabFour.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.ExportTab.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.HistoryTab.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.ThemeTab.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.ReplaceTab.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.PreviewTabFive.Visible = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            // These boxes are set to fixed values on every call, so anything the user chose in
            // them is overwritten whenever this handler runs.
            this.ShowHintsCheckBox.Checked = ConstantTables.GetInt(0) != 0;
            this.BackupOnSaveCheckBox.Checked = ConstantTables.GetInt(0) != 0;
            this.MinifyContentCheckBox.Checked = ConstantTables.GetInt(0) != 0;
            this.CompressBackupCheckBox.Checked = ConstantTables.GetInt(0) != 0;
            this.BackupOnExitCheckBox.Checked = ConstantTables.GetInt(0) != 0;
            this.ShowProgressCheckBox.Checked = ConstantTables.GetInt(0) != 0;
            this.ShowStatusBarCheckBox.Checked = ConstantTables.GetInt(0) != 0;
            this.MatchCaseCheckBox.Checked = ConstantTables.GetInt(0) != 0;
            this.WordWrapCheckBox.Checked = ConstantTables.GetInt(1) != 0;
            this.GrammarCheckBox.Checked = ConstantTables.GetInt(1) != 0;
            this.DefaultPageTokenCheckBox.Checked = ConstantTables.GetInt(1) != 0;
            this.PreviewCheckBoxFortyNine.Checked = ConstantTables.GetInt(0) != 0;
            this.FooterEditorOptionThree.Checked = ConstantTables.GetInt(0) != 0;
            this.FooterEditorOptionFour.Checked = ConstantTables.GetInt(0) != 0;
            this.FooterEditorOptionFive.Checked = ConstantTables.GetInt(0) != 0;
            this.PreviewCheckBoxTen.Checked = ConstantTables.GetInt(0) != 0;
            this.PreviewCheckBoxEleven.Checked = ConstantTables.GetInt(0) != 0;
            this.PreviewCheckBoxTwelve.Checked = ConstantTables.GetInt(0) != 0;
            this.AlternateModeCheckBox.Checked = ConstantTables.GetInt(0) != 0;
            this.FooterEditorOptionOne.Checked = ConstantTables.GetInt(0) != 0;
            // This combo box's visibility follows the check box directly, not through the
            // ConstantTables comparison used for the tabs.
            this.FooterEditorSecondComboBox.Visible = this.FooterEditorCheckSix.Checked;
            this.SpacingGroup.Enabled = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.AutoSaveCheckBox.Enabled = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.ItalicCheckBox.Enabled = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.ApplyOnSaveCheckBox.Enabled = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.FooterEditorOptionOne.Enabled = (this.FooterEditorCheckSix.Checked ? 1 : 0) == ConstantTables.GetInt(0);
            this.FooterEditorInfoTab.Visible = ConstantTables.GetInt(0) != 0;
        }

        /// <summary>
        /// Appends one entry made from the find and replace text boxes. Empty find text is rejected
        /// and focus goes back to that box. The replace text may be empty.
        /// </summary>
        private void AddListEntry(object sender, EventArgs e)
        {
            if (this.FooterEditorTextBox.Text.Length == 0)
            {
                MessageBoxEx.Show(ResourceLookup.GetResourceString(41517), MessageCaptions.PrimaryValue);
                this.FooterEditorTextBox.Focus();
                return;
            }

            ListViewItem item = new ListViewItem();
            // Each new row starts with the check state given by ConstantTables.GetInt(0).
            item.Checked = ConstantTables.GetInt(0) != 0;
            string[] parts = new string[ConstantTables.GetInt(5)];
            parts[ConstantTables.GetInt(0)] = ResourceLookup.GetResourceString(41678);
            // The list shows escaped text, while the stored Replacement holds the URL-encoded
            // form. LoadSelectedEntry turns that form back with HttpUtility.UrlDecode.
            parts[ConstantTables.GetInt(1)] = TextEscaper2.Escape(this.FooterEditorTextBox.Text);
            parts[ConstantTables.GetInt(2)] = ResourceLookup.GetResourceString(41676);
            parts[ConstantTables.GetInt(3)] = TextEscaper2.Escape(this.FooterEditorInfoTextBox.Text);
            parts[ConstantTables.GetInt(39)] = ResourceLookup.GetResourceString(41678);
            // The row caption joins the parts in index order, with the escaped find and replace
            // text between resource strings. The tooltip repeats the whole caption, so long
            // entries can still be read in full.
            item.Text = string.Concat(parts);
            item.ToolTipText = item.Text;
            Replacement replacement = new Replacement(HttpUtility.UrlEncode(this.FooterEditorTextBox.Text),
                HttpUtility.UrlEncode(this.FooterEditorInfoTextBox.Text), ConstantTables.GetInt(0) != 0);
            // The Replacement goes into optionItems at the same moment the row goes into the list
            // view, so both collections gain one item each and keep the same positions.
            this.optionItems.Add(replacement);
            this.FooterEditorListView.Items.Add(item);
            // Both boxes are cleared only after the entry is stored, ready for the next entry.
            this.FooterEditorTextBox.Text = "";
            this.FooterEditorInfoTextBox.Text = "";
        }

        /// <summary>
        /// Forwards to LoadSelectedEntry, so either event loads the selected entry into the text
        /// boxes.
        /// </summary>
        private void RunSharedHandler(object sender, EventArgs e)
        {
            LoadSelectedEntry(sender, e);
        }

        /// <summary>
        /// Overwrites the first selected entry with the current text box contents. Without a
        /// selection it only shows a message.
        /// </summary>
        private void UpdateSelectedEntry(object sender, EventArgs e)
        {
            if (this.FooterEditorListView.SelectedItems.Count > ConstantTables.GetInt(0))
            {
                Replacement replacement = new Replacement(HttpUtility.UrlEncode(this.FooterEditorTextBox.Text),
                    HttpUtility.UrlEncode(this.FooterEditorInfoTextBox.Text), ConstantTables.GetInt(0) != 0);
                // The same selected index is used for optionItems and for the list view row, which
                // holds only while the two stay aligned.
                this.optionItems[this.FooterEditorListView.SelectedIndices[ConstantTables.GetInt(0)]] = replacement;
                ListViewItem item =
                    this.FooterEditorListView.Items[this.FooterEditorListView.SelectedIndices[ConstantTables.GetInt(0)]];
                string[] parts = new string[ConstantTables.GetInt(5)];
                // The caption is rebuilt from different resource strings than AddListEntry uses.
                // ToolTipText is left as it was when the row was added.
                parts[ConstantTables.GetInt(0)] = ResourceLookup.GetResourceString(41687);
                parts[ConstantTables.GetInt(1)] = TextEscaper2.Escape(this.FooterEditorTextBox.Text);
                parts[ConstantTables.GetInt(2)] = ResourceLookup.GetResourceString(41685);
                parts[ConstantTables.GetInt(3)] = TextEscaper2.Escape(this.FooterEditorInfoTextBox.Text);
                parts[ConstantTables.GetInt(39)] = ResourceLookup.GetResourceString(41687);
                item.Text = string.Concat(parts);
            }
            else
            {
                MessageBoxEx.Show(ResourceLookup.GetResourceString(41692), MessageCaptions.TertiaryValue);
            }
        }

        /// <summary>
        /// Removes the first selected entry from optionItems and from the list view.
        /// </summary>
        private void RemoveListEntry(object sender, EventArgs e)
        {
            if (this.FooterEditorListView.SelectedItems.Count > ConstantTables.GetInt(0))
            {
                // The index is read before the row is removed; doing this the other way round
                // would change the selection and could remove the wrong Replacement.
                this.optionItems.RemoveAt(this.FooterEditorListView.SelectedIndices[ConstantTables.GetInt(0)]);
                this.FooterEditorListView.SelectedItems[ConstantTables.GetInt(0)].Remove();
            }
            else
            {
                MessageBoxEx.Show(ResourceLookup.GetResourceString(41725), MessageCaptions.TertiaryValue);
            }
        }

        /// <summary>
        /// Fills the find and replace boxes from the first selected entry and enables the update
        /// button, so an edit goes through UpdateSelectedEntry.
        /// </summary>
        private void LoadSelectedEntry(object sender, EventArgs e)
        {
            if (this.FooterEditorListView.SelectedItems.Count > ConstantTables.GetInt(0))
            {
                // optionItems is read through an "as" cast, so the entry at that index has to be a
                // Replacement for the fields below to be read.
                Replacement replacement =
                    this.optionItems[this.FooterEditorListView.SelectedIndices[ConstantTables.GetInt(0)]] as Replacement;
                // The stored fields are URL-encoded by AddListEntry and UpdateSelectedEntry.
                // Decoding here puts back the text the user typed.
                this.FooterEditorTextBox.Text = HttpUtility.UrlDecode(replacement.findText);
                this.FooterEditorInfoTextBox.Text = HttpUtility.UrlDecode(replacement.replaceText);
                this.buttonUpdateListEntry.Enabled = ConstantTables.GetInt(1) != 0;
            }
            else
            {
                MessageBoxEx.Show(ResourceLookup.GetResourceString(41626), MessageCaptions.TertiaryValue);
            }
        }

        /// <summary>
        /// The shared dialog's Filter is set before each ShowDialog, because the other import
        /// handlers change it too. The import runs only when the dialog result, taken as an int,
        /// equals ConstantTables.GetInt(1).
        /// </summary>
        private void ImportFromFile(object sender, EventArgs e)
        {
            this.FileOpenDialog.Filter = ResourceLookup.GetResourceString(41799);
            if ((int) this.FileOpenDialog.ShowDialog() == ConstantTables.GetInt(1))
            {
                ImportPatternsFromFile(this.FileOpenDialog.FileName);
            }
        }

        /// <summary>
        /// Rebuilds the find-pattern combo box and FindCSSRules from a whole file. Both are emptied
        /// before any match is read, so a file with no matches leaves them empty and still saves.
        /// Errors from File.ReadAllText are not caught here.
        /// </summary>
        private void ImportPatternsFromFile(string path)
        {
            string text = File.ReadAllText(path);
            this.FooterEditorInfoComboBoxTwo.Items.Clear();
            Properties.Settings.Default.FindCSSRules = new StringCollection();
            // One resource pattern is removed from the text first, so its matches cannot feed the
            // capture pass that follows.
            text = Regex.Replace(text, ResourceLookup.GetResourceString(41834), "", (RegexOptions) ConstantTables.GetInt(14));
            MatchCollection matches = Regex.Matches(text, ResourceLookup.GetResourceString(41822),
                (RegexOptions) ConstantTables.GetInt(14));
            foreach (Match match in matches)
            {
                // Matches are used only if the pattern has a capture group 1; its trimmed value
                // becomes the entry.
                if (match.Groups.Count <= ConstantTables.GetInt(1))
                {
                    continue;
                }

                string value = match.Groups[ConstantTables.GetInt(1)].Value.Trim();
                // Values already in the combo box, or containing the excluded resource text, are
                // skipped, so the combo box and FindCSSRules gain the same values in the same
                // order.
                if (this.FooterEditorInfoComboBoxTwo.Items.Contains(value) ||
                    value.Contains(ResourceLookup.GetResourceString(41854)))
                {
                    continue;
                }

                this.FooterEditorInfoComboBoxTwo.Items.Add(value);
                Properties.Settings.Default.FindCSSRules.Add(value);
            }

            // Settings are saved once, after every match has been handled.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Copies the chosen pattern into the find box only when an item is selected.
        /// </summary>
        private void CopySelectedListText(object sender, EventArgs e)
        {
            if (this.FooterEditorInfoComboBoxTwo.SelectedIndex >= ConstantTables.GetInt(0))
            {
                this.FooterEditorTextBox.Text = this.FooterEditorInfoComboBoxTwo.Text;
            }
        }

        /// <summary>
        /// Like ImportFromFile, but it sets its own filter and sends the file through
        /// ApplyReplacementsToFile.
        /// </summary>
        private void ImportAlternateFile(object sender, EventArgs e)
        {
            this.FileOpenDialog.Filter = ResourceLookup.GetResourceString(41851);
            if ((int) this.FileOpenDialog.ShowDialog() == ConstantTables.GetInt(1))
            {
                ApplyReplacementsToFile(this.FileOpenDialog.FileName);
            }
        }

        /// <summary>
        /// Empties the combo box and FindCSSRules, then uses Regex.Replace only to call
        /// ReplaceMatchedPatterns once per outer match. The replaced string is thrown away and the
        /// file on disk is not written.
        /// </summary>
        private void ApplyReplacementsToFile(string path)
        {
            string text = File.ReadAllText(path);
            this.FooterEditorInfoComboBoxTwo.Items.Clear();
            Properties.Settings.Default.FindCSSRules = new StringCollection();
            MatchEvaluator evaluator = new MatchEvaluator(this.ReplaceMatchedPatterns);
            Regex.Replace(text, ResourceLookup.GetResourceString(41769), evaluator, (RegexOptions) ConstantTables.GetInt(14));
        }

        /// <summary>
        /// Called by Regex.Replace for each outer match. It pulls inner patterns from group 1 into
        /// the combo box and FindCSSRules.
        /// </summary>
        private string ReplaceMatchedPatterns(Match match)
        {
            if (match.Groups.Count > ConstantTables.GetInt(1))
            {
                string text = match.Groups[ConstantTables.GetInt(1)].Value;
                // The same strip-then-capture steps as ImportPatternsFromFile, but run only on
                // this outer match's group 1, with their own resource patterns.
                text = Regex.Replace(text, ResourceLookup.GetResourceString(41935), "", (RegexOptions) ConstantTables.GetInt(14));
                MatchCollection matches = Regex.Matches(text, ResourceLookup.GetResourceString(41939),
                    (RegexOptions) ConstantTables.GetInt(14));
                foreach (Match inner in matches)
                {
                    if (inner.Groups.Count <= ConstantTables.GetInt(1))
                    {
                        continue;
                    }

                    string value = inner.Groups[ConstantTables.GetInt(1)].Value.Trim();
                    // The combo box was cleared once by the caller, so this duplicate test also
                    // catches values already added by earlier outer matches.
                    if (this.FooterEditorInfoComboBoxTwo.Items.Contains(value) ||
                        value.Contains(ResourceLookup.GetResourceString(41967)))
                    {
                        continue;
                    }

                    this.FooterEditorInfoComboBoxTwo.Items.Add(value);
                    Properties.Settings.Default.FindCSSRules.Add(value);
                }

                // Settings are saved after each outer match that has a group 1, not once per file.
                Properties.Settings.Default.Save();
            }

            // The returned value is never used, because ApplyReplacementsToFile ignores the result
            // of Regex.Replace.
            return string.Empty;
        }

        /// <summary>
        /// Rebuilds the replacement combo box and the two saved collections from a file.
        /// ReplaceCSSRules holds each rule's name (group 1) and ReplaceCSSRulesWithCode holds the
        /// whole matched text, added in pairs so the same index gives the name and its code.
        /// </summary>
        private void LoadComboItemsFromFile(object sender, EventArgs e)
        {
            this.FileOpenDialog.Filter = ResourceLookup.GetResourceString(41960);
            if ((int) this.FileOpenDialog.ShowDialog() != ConstantTables.GetInt(1))
            {
                return;
            }

            string text = File.ReadAllText(this.FileOpenDialog.FileName);
            // Unlike ImportPatternsFromFile, the text is cleaned before the combo box and settings
            // are emptied. The order does not change the result.
            text = Regex.Replace(text, ResourceLookup.GetResourceString(41859), "", (RegexOptions) ConstantTables.GetInt(14));
            this.FooterEditorInfoComboBox.Items.Clear();
            Properties.Settings.Default.ReplaceCSSRules = new StringCollection();
            Properties.Settings.Default.ReplaceCSSRulesWithCode = new StringCollection();
            MatchCollection matches = Regex.Matches(text, ResourceLookup.GetResourceString(41879),
                (RegexOptions) ConstantTables.GetInt(14));
            foreach (Match match in matches)
            {
                if (match.Groups.Count <= ConstantTables.GetInt(1))
                {
                    continue;
                }

                ComboBoxItem item = new ComboBoxItem();
                item.Text = match.Groups[ConstantTables.GetInt(1)].Value.Trim();
                // Tag keeps the whole matched text for ShowSelectedComboTag. Text keeps only the
                // captured name shown in the list.
                item.Tag = match.Value.Trim();
                item.Tooltip = match.Value.Trim();
                // Duplicates are found by the text of the existing items.
                if (this.FooterEditorInfoComboBox.FindStringExact(item.Text) >= 0 ||
                    item.Text.Contains(ResourceLookup.GetResourceString(41891)))
                {
                    continue;
                }

                // Both collections and the combo box are added to only after the filter above,
                // which keeps the three aligned.
                Properties.Settings.Default.ReplaceCSSRules.Add(item.Text);
                Properties.Settings.Default.ReplaceCSSRulesWithCode.Add(match.Value.Trim());
                this.FooterEditorInfoComboBox.Items.Add(item);
            }

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Puts the whole stored rule (the item's Tag) into the replace box when an item is
        /// selected. The item must be a ComboBoxItem with a Tag, as LoadComboItemsFromFile and
        /// CollectReplacementMatch create.
        /// </summary>
        private void ShowSelectedComboTag(object sender, EventArgs e)
        {
            if (this.FooterEditorInfoComboBox.SelectedIndex >= ConstantTables.GetInt(0))
            {
                ComboBoxItem item =
                    this.FooterEditorInfoComboBox.Items[this.FooterEditorInfoComboBox.SelectedIndex] as ComboBoxItem;
                this.FooterEditorInfoTextBox.Text = item.Tag.ToString();
            }
        }

        /// <summary>
        /// Empties the replacement combo box and both saved collections, then walks the outer
        /// matches with CollectReplacementMatch. As in ApplyReplacementsToFile, the result of
        /// Regex.Replace is not kept.
        /// </summary>
        private void ReplaceFromOpenedFile(object sender, EventArgs e)
        {
            this.FileOpenDialog.Filter = ResourceLookup.GetResourceString(41900);
            if ((int) this.FileOpenDialog.ShowDialog() != ConstantTables.GetInt(1))
            {
                return;
            }

            string text = File.ReadAllText(this.FileOpenDialog.FileName);
            this.FooterEditorInfoComboBox.Items.Clear();
            Properties.Settings.Default.ReplaceCSSRules = new StringCollection();
            Properties.Settings.Default.ReplaceCSSRulesWithCode = new StringCollection();
            MatchEvaluator evaluator = new MatchEvaluator(this.CollectReplacementMatch);
            Regex.Replace(text, ResourceLookup.GetResourceString(42074), evaluator, (RegexOptions) ConstantTables.GetInt(14));
        }

        /// <summary>
        /// Collects the CSS rules inside each outer match into the name combo box and both saved
        /// lists, as LoadComboItemsFromFile does for a whole file. The empty return value is
        /// unused by the caller.
        /// </summary>
        private string CollectReplacementMatch(Match match)
        {
            if (match.Groups.Count > ConstantTables.GetInt(1))
            {
                // The cleanup and rule patterns are the same resource strings
                // LoadComboItemsFromFile uses, but here they run on one outer match's group 1
                // rather than on the whole file.
                string text = Regex.Replace(match.Groups[ConstantTables.GetInt(1)].Value, ResourceLookup.GetResourceString(41859), "", (RegexOptions) ConstantTables.GetInt(14));
                foreach (Match rule in Regex.Matches(text, ResourceLookup.GetResourceString(41879), (RegexOptions) ConstantTables.GetInt(14)))
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Text = rule.Groups[ConstantTables.GetInt(1)].Value.Trim();
                    item.Tag = rule.Value.Trim();
                    item.Tooltip = rule.Value.Trim();
                    // Only the excluded-text test filters rules here. There is no FindStringExact
                    // check, so a name that appears again is added again to the combo box and both
                    // collections.
                    if (item.Text.Contains(ResourceLookup.GetResourceString(41891)))
                    {
                        continue;
                    }

                    // Name and full rule text are added together, which keeps ReplaceCSSRules and
                    // ReplaceCSSRulesWithCode index-aligned with the combo box items.
                    Properties.Settings.Default.ReplaceCSSRules.Add(item.Text);
                    Properties.Settings.Default.ReplaceCSSRulesWithCode.Add(rule.Value.Trim());
                    this.FooterEditorInfoComboBox.Items.Add(item);
                }

                // Settings are saved once for each outer match that has a group 1.
                Properties.Settings.Default.Save();
            }

            return string.Empty;
        }
    }
}
