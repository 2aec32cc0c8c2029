/*
 * Event handlers for a template and options dialog. Checkboxes switch the enabled state, text and
 * visibility of related controls and tabs, and text fields are checked with message boxes shown on
 * failure. Two edit lists are kept in step with a backing collection each: ReplaceListView with
 * pendingOptions, and ListItemsListView with colorEntries. ExportListView is kept in step with
 * fieldItems the same way. Shared state includes lastSavedName, which is written on key-up and
 * read back when a name fails validation. ConfirmAndDisableOption is reached from several handlers
 * and can flip ApplyOnSaveCheckBox or DoubleQuoteCheckBox, so later checks in those handlers
 * re-read the boxes.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Security.Permissions;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using Orientation = DevComponents.DotNetBar.eOrientation;


namespace WordCleaner
{
	public partial class TemplateManagement : DevComponents.DotNetBar.Office2007Form
	{
        /// <summary>
        /// Moves the selected template one place down by removing it and reinserting it one index
        /// later in both pendingOptions and ReplaceListView, so the two stay index-aligned. For
        /// example, with five items and index 2 selected, both lists end with that item at index 3.
        /// Nothing happens for the last item. With no selection, a message is shown instead.
        /// </summary>
        private void MoveSelectedTemplateDown(
            object sender, System.EventArgs e)
        {
            if (this.ReplaceListView.SelectedItems.Count > 0)
            {
                int selectedIndex =
                    this.ReplaceListView.SelectedIndices[0];
                // The upper bound Count - 1 excludes the last row, which has no row below it to
                // swap with.
                if (selectedIndex >= 0 && selectedIndex < this.ReplaceListView.Items.Count - 1)
                {
                    TemplateItem template =
                        this.pendingOptions[selectedIndex] as TemplateItem;
                    this.pendingOptions.RemoveAt(selectedIndex);
                    this.pendingOptions.Insert(selectedIndex + 1, template);
                    // The same ListViewItem object is taken out and put back, so its text and tag
                    // carry over unchanged.
                    ListViewItem templateItem = this.ReplaceListView.Items[selectedIndex];
                    this.ReplaceListView.Items.RemoveAt(selectedIndex);
                    this.ReplaceListView.Items.Insert(selectedIndex + 1, templateItem);
                }
            }
            else
            {
                MessageBoxEx.Show(ResourceLookup.GetResourceString(44159), MessageCaptions.TertiaryValue);
            }
        }

        private void HideTemplateForm(object sender, System.EventArgs e)
        {
            // The layout is saved before hiding. The form is hidden rather than closed, so its
            // controls keep their state for the next time it is shown.
            SaveLayout();
            this.Hide();
        }

        /// <summary>
        /// Only disables the folder controls when this box becomes checked. Unchecking it changes
        /// nothing here; re-enabling is left to ToggleSecondGroupEnabled when
        /// CustomOutputFolderCheckBox is checked.
        /// </summary>
        private void ToggleFirstGroupEnabled(object sender, System.EventArgs e)
        {
            if (this.SameOutputFolderCheckBox.Checked == true)
            {
                this.DefaultFolderTextBox.Enabled = false;
                this.OutputFolderButton.Enabled = false;
            }
        }

        private void ToggleSecondGroupEnabled(object sender, System.EventArgs e)
        {
            if (this.CustomOutputFolderCheckBox.Checked == true)
            {
                this.DefaultFolderTextBox.Enabled = true;
                this.OutputFolderButton.Enabled = true;
            }
        }

        /// <summary>
        /// DoubleQuoteCheckBox, SingleQuoteCheckBox and SmartQuotesCheckBox each set the three
        /// controls QuoteSampleTextBox, ExtensionTextBox and ImageFolderButton to their own fixed
        /// pattern when checked.
        /// </summary>
        private void UpdateFileOptionControls(object sender, System.EventArgs e)
        {
            if (this.DoubleQuoteCheckBox.Checked == true)
            {
                this.QuoteSampleTextBox.Enabled = false;
                this.ExtensionTextBox.Enabled = false;
                this.ImageFolderButton.Enabled = false;
            }
        }

        private void RefreshRemovalOptions(object sender, System.EventArgs e)
        {
            // The prompt may change ApplyOnSaveCheckBox or DoubleQuoteCheckBox. The box is
            // therefore tested again below instead of both steps sharing one branch.
            if (this.SingleQuoteCheckBox.Checked == true)
            {
                ConfirmAndDisableOption();
            }
            if (this.SingleQuoteCheckBox.Checked == true)
            {
                // With this option, only the sample text box is usable.
                this.QuoteSampleTextBox.Enabled = true;
                this.ExtensionTextBox.Enabled = false;
                this.ImageFolderButton.Enabled = false;
            }
        }

        private void RefreshReplacementOptions(object sender, System.EventArgs e)
        {
            if (this.SmartQuotesCheckBox.Checked == true)
            {
                ConfirmAndDisableOption();
            }
            if (this.SmartQuotesCheckBox.Checked == true)
            {
                this.QuoteSampleTextBox.Enabled = false;
                // With this option, the extension box and image folder button are usable and the
                // sample box is not.
                this.ExtensionTextBox.Enabled = true;
                this.ImageFolderButton.Enabled = true;
            }
        }

        private void ResetTextFromBackup(object sender, System.EventArgs e)
        {
            // NormalizeAndValidatePath returns an empty string on any failure, including blank
            // input. In that case the text falls back to lastSavedName, which CaptureTextOnKeyUp
            // writes.
            if (NormalizeAndValidatePath(this.QuoteSampleTextBox.Text) == string.Empty)
            {
                this.QuoteSampleTextBox.Text = this.lastSavedName;
            }
        }

        /// <summary>
        /// Returns the trimmed text if it passes, otherwise an empty string after showing a
        /// message. The pattern from resource 44060 must cover the whole trimmed text: a match on
        /// only part of it leaves m.Value shorter than fileName and counts as a failure.
        /// </summary>
        private string NormalizeAndValidatePath(string text)
        {
            string fileName = text.Trim();

            Match m = Regex.Match(fileName, ResourceLookup.GetResourceString(44060));

            if (m.Success && m.Value == fileName)
            {
                try
                {
                    // The result is discarded. The call is made only so that an ArgumentException
                    // it throws is reported as an invalid name. It runs on the untrimmed text.
                    System.IO.Path.IsPathRooted(text);
                }
                catch (ArgumentException ex)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(ResourceLookup.GetResourceString(44074) + fileName + ResourceLookup.GetResourceString(44249) + ex.Message, MessageCaptions.PrimaryValue);
                    return string.Empty;
                }
                return fileName;
            }

            DevComponents.DotNetBar.MessageBoxEx.Show(ResourceLookup.GetResourceString(44074) + fileName + ResourceLookup.GetResourceString(44194), MessageCaptions.PrimaryValue);
            return string.Empty;
        }

        private void CaptureTextOnKeyUp(object sender, KeyEventArgs e)
        {
            this.lastSavedName = this.QuoteSampleTextBox.Text;
        }

        private void UpdateDisplayControls(object sender, System.EventArgs e)
        {
            // Both controls follow CustomPageTokenCheckBox. The dictionary box is then checked and
            // its text reset no matter which way that box went.
            this.ListStyleComboBox.Enabled = this.CustomPageTokenCheckBox.Checked;
            this.FooterShowCheckBox.Enabled = this.CustomPageTokenCheckBox.Checked;
            this.CustomDictionaryCheckBox.Checked = true;
            this.CustomDictionaryTextBox.Text = ResourceLookup.GetResourceString(44398);
        }

        private void AddTextEntry(object sender, System.EventArgs e)
        {
            // Blank or whitespace-only text is ignored. Duplicates are not checked, so the same
            // entry can be added twice.
            if (this.ListBulletComboBox.Text.Trim().Length > 0)
            {
                this.ListItemsListView.Items.Add(this.ListBulletComboBox.Text.Trim());
                // colorEntries gets the same trimmed string in the same position as the ListView
                // row, which RemoveSelectedEntry relies on.
                this.colorEntries.Add(this.ListBulletComboBox.Text.Trim());
            }
        }

        private void RemoveSelectedEntry(object sender, System.EventArgs e)
        {
            if (this.ListItemsListView.SelectedItems.Count > 0)
            {
                // Only the first selected row is removed. The backing entry goes first, by the
                // row's index, while that index still refers to it.
                this.colorEntries.RemoveAt(this.ListItemsListView.SelectedIndices[0]);
                this.ListItemsListView.SelectedItems[0].Remove();
            }
        }

        private void EnableOnCharAdded(object sender, ScintillaNET.CharAddedEventArgs e)
        {
            // Any character typed into the editor marks the form as having something to save.
            this.SaveButton.Enabled = true;
        }

        private void SaveOptionSetting(object sender, System.EventArgs e)
        {
            // The setting is written as soon as the box changes, not when the form is saved.
            AppSettings.SetBool(SettingKeys.ShowHints, this.ShowHintsCheckBox.Checked);
        }

        /// <summary>
        /// Four handlers share CustomDictionaryTextBox: this one disables and clears it, and the
        /// next two enable it with one of two resource texts.
        /// </summary>
        private void DisableAndClearField(object sender, System.EventArgs e)
        {
            this.CustomDictionaryTextBox.Enabled = false;
            this.CustomDictionaryTextBox.Text = "";
        }

        private void EnableWithDefaultText(object sender, System.EventArgs e)
        {
            this.CustomDictionaryTextBox.Enabled = true;
            this.CustomDictionaryTextBox.Text = ResourceLookup.GetResourceString(44413);
        }

        private void EnableWithAlternateText(object sender, System.EventArgs e)
        {
            this.CustomDictionaryTextBox.Enabled = true;
            this.CustomDictionaryTextBox.Text = ResourceLookup.GetResourceString(44288);
        }

        private void UpdateDefaultValueText(object sender, System.EventArgs e)
        {
            this.CustomDictionaryTextBox.Enabled = true;
            // Default text appears only when both of these boxes are checked; otherwise the field
            // is cleared, but it stays enabled either way.
            if (this.CustomPageTokenCheckBox.Checked && this.KeepSourceFilesCheckBox.Checked)
            {
                this.CustomDictionaryTextBox.Text = ResourceLookup.GetResourceString(44296);
                return;
            }
            this.CustomDictionaryTextBox.Text = "";
        }

        private void ApplySelectedEncoding(object sender, System.EventArgs e)
        {
            // While IsUpdating is set, a change to the selection does not write to Settings.
            if (!this.IsUpdating)
            {
                Encoding encoding = EncodingParser.ParseEncoding(this.LanguageSelectBox.SelectedItem.ToString());
                // A UTF-16 choice is stored as UTF-8 instead, so selecting the Unicode entry
                // leaves InputEncoding as UTF8.
                if (encoding == Encoding.Unicode)
                {
                    encoding = Encoding.UTF8;
                }
                // Settings.InputEncoding is assigned only when the value actually differs.
                if (encoding != this.Settings.InputEncoding)
                {
                    this.Settings.InputEncoding = encoding;
                }
            }
        }

        private void ApplyCheckedChange(object sender, System.EventArgs e)
        {
            // Turning on apply-on-save while DoubleQuoteCheckBox is off goes through the
            // confirmation prompt. Otherwise ItalicCheckBox is enabled exactly when apply-on-save
            // is off. On the prompt branch, ItalicCheckBox keeps its current state.
            if (this.ApplyOnSaveCheckBox.Checked && !this.DoubleQuoteCheckBox.Checked)
            {
                ConfirmAndDisableOption();
            }
            else
            {
                this.ItalicCheckBox.Enabled = !this.ApplyOnSaveCheckBox.Checked;
            }
            // Runs on every branch, after any change made by the prompt.
            ValidateNumericInput();
        }

        private void ValidateNumericInput()
        {
            // Only warns; the value is kept. Text that is not an integer is passed over without
            // a warning.
            if (this.ApplyOnSaveCheckBox.Checked && this.BoldCheckBox.Checked && !string.IsNullOrEmpty(this.FontComboBox.Text))
            {
                int value;
                // The limit comes from ConstantTables entry 171. A value equal to the limit
                // passes; only values above it warn.
                if (int.TryParse(this.FontComboBox.Text, out value) && value > ConstantTables.GetInt(171))
                {
                    MessageBoxEx.Show(ResourceLookup.GetResourceString(44327), MessageCaptions.TertiaryValue, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Does nothing unless ApplyOnSaveCheckBox is checked. The message box button set and the
        /// answer it is compared against both come from ConstantTables. A different answer unchecks
        /// apply-on-save; the matching answer keeps it and checks DoubleQuoteCheckBox instead.
        /// </summary>
        private void ConfirmAndDisableOption()
        {
            if (this.ApplyOnSaveCheckBox.Checked)
            {
                if ((int)MessageBoxEx.Show(ResourceLookup.GetResourceString(44476), MessageCaptions.TertiaryValue, (MessageBoxButtons)ConstantTables.GetInt(39)) != ConstantTables.GetInt(4))
                {
                    this.ApplyOnSaveCheckBox.Checked = false;
                }
                else
                {
                    this.DoubleQuoteCheckBox.Checked = true;
                }
            }
        }

        private void UpdateLinkEnabledState()
        {
            // Only the text side is lowercased. The resource strings are compared as stored, so a
            // match depends on them being lowercase.
            string pattern = this.IncludePatternTextBox.Text.ToLower();
            if (pattern == ResourceLookup.GetResourceString(44692)
                || pattern == ResourceLookup.GetResourceString(44689)
                || pattern == ResourceLookup.GetResourceString(44698)
                || pattern.StartsWith(ResourceLookup.GetResourceString(44711))
                || pattern == ResourceLookup.GetResourceString(44704)
                || pattern == ResourceLookup.GetResourceString(44717))
            {
                // Any of the listed values, or anything with the listed prefix, is replaced by one
                // fixed resource text.
                this.IncludePatternTextBox.Text = ResourceLookup.GetResourceString(44726);
            }

            // After the text check, the footer settings group follows AlternateModeCheckBox. The
            // tab visibility below is fixed on every call.
            this.FooterTabSettingsGroup.Enabled = this.AlternateModeCheckBox.Checked;
            this.PreviewTabFour.Visible = false;
            this.PreviewTabFive.Visible = false;
            this.FooterEditorInfoTab.Visible = true;
            this.PreviewTabSix.Visible = false;
        }

        private void RefreshOnTabChanged(object sender, System.EventArgs e)
        {
            // RefreshOnTabChanged, RefreshOnOptionChanged and RefreshOnApply all run the same
            // refresh.
            UpdateLinkEnabledState();
        }

        private void RefreshOnOptionChanged(object sender, System.EventArgs e)
        {
            UpdateLinkEnabledState();
        }

        private void RefreshOnApply(object sender, System.EventArgs e)
        {
            UpdateLinkEnabledState();
        }

        private void UpdateItemVisibility(object sender, System.EventArgs e)
        {
            // Same replacement rule as UpdateLinkEnabledState, but with its own set of values and
            // its own replacement text.
            string pattern = this.IncludePatternTextBox.Text.ToLower();
            if (pattern.StartsWith(ResourceLookup.GetResourceString(44720))
                || pattern == ResourceLookup.GetResourceString(44733)
                || pattern == ResourceLookup.GetResourceString(44870)
                || pattern.StartsWith(ResourceLookup.GetResourceString(44867))
                || pattern == ResourceLookup.GetResourceString(44876)
                || pattern == ResourceLookup.GetResourceString(44873))
            {
                this.IncludePatternTextBox.Text = ResourceLookup.GetResourceString(44882);
            }

            // The tabs below are shown only while TxtOutputCheckBox is unchecked.
            bool visible = !this.TxtOutputCheckBox.Checked;
            this.ShortcutsHelpTab.Visible = visible;
            this.ThemeTab.Visible = visible;
            this.AdvancedTab.Visible = visible;
            this.ReplaceTab.Visible = visible;
            this.ExportTab.Visible = visible;
            this.FooterTabContentTab.Visible = visible;
            this.PreviewTabThree.Visible = visible;
            this.FooterEditorTabTwo.Visible = visible;
            this.PreviewTab.Visible = visible;
            this.PreviewTabTwo.Visible = visible;
            this.FooterEditorTab.Visible = visible;
            this.PreviewTabFour.Visible = visible;
            this.PreviewTabFive.Visible = visible;
            // PreviewTabSix stays hidden and FooterEditorInfoTab stays shown whatever
            // TxtOutputCheckBox says.
            this.PreviewTabSix.Visible = false;

            // These boxes are reset to fixed values each time this handler runs, whichever way
            // TxtOutputCheckBox went, so earlier user choices in them are lost.
            this.ShowHintsCheckBox.Checked = false;
            this.BackupOnSaveCheckBox.Checked = false;
            this.MinifyContentCheckBox.Checked = false;
            this.CompressBackupCheckBox.Checked = false;
            this.BackupOnExitCheckBox.Checked = false;
            this.ShowProgressCheckBox.Checked = false;
            this.ShowStatusBarCheckBox.Checked = false;
            this.MatchCaseCheckBox.Checked = false;
            this.WordWrapCheckBox.Checked = true;
            this.GrammarCheckBox.Checked = true;
            this.DefaultPageTokenCheckBox.Checked = true;

            this.ShowHintsCheckBox.Enabled = visible;
            this.CustomPageTokenCheckBox.Enabled = visible;
            this.SpacingGroup.Enabled = visible;
            this.FooterTabGroupFour.Enabled = visible;

            this.KeepCommentsCheckBox.Checked = true;
            // KeepCommentsCheckBox is always checked here, and can be changed only when
            // PdfOutputCheckBox is off.
            this.KeepCommentsCheckBox.Enabled = !this.PdfOutputCheckBox.Checked;
            this.FooterEditorInfoTab.Visible = true;
        }

        private void ResetDependentFields(object sender, System.EventArgs e)
        {
            // The size field is disabled and the footer info box unchecked on every call, before
            // the word-wrap check.
            this.MaxFileSizeTextBox.Enabled = false;
            this.FooterEditorInfoCheckBox.Checked = false;
            // With word wrap on, both preview boxes are emptied and locked. With it off, they are
            // unlocked and keep their text.
            if (this.WordWrapCheckBox.Checked)
            {
                this.PreviewTextBoxSeven.Text = "";
                this.PreviewTextBoxSix.Text = "";
            }
            this.PreviewTextBoxSeven.Enabled = !this.WordWrapCheckBox.Checked;
            this.PreviewTextBoxSix.Enabled = !this.WordWrapCheckBox.Checked;
        }

        private void DisablePathField(object sender, System.EventArgs e)
        {
            this.MaxFileSizeTextBox.Enabled = false;
        }

        private void EnablePathField(object sender, System.EventArgs e)
        {
            this.MaxFileSizeTextBox.Enabled = true;
        }

        private void ValidatePathField(object sender, System.EventArgs e)
        {
            // An empty field is not checked.
            if (this.MaxFileSizeTextBox.Text.Length > 0)
            {
                try
                {
                    // The result is discarded. The call only triggers an exception for a path it
                    // rejects, which lands in the catch below.
                    System.IO.Path.GetDirectoryName(this.MaxFileSizeTextBox.Text.Trim());
                    // A rooted path is rejected by throwing into the same catch, so only relative
                    // paths pass without a message. This check uses the untrimmed text.
                    if (System.IO.Path.IsPathRooted(this.MaxFileSizeTextBox.Text))
                    {
                        throw new Exception();
                    }
                }
                catch (Exception)
                {
                    MessageBoxEx.Show(ResourceLookup.GetResourceString(44895), MessageCaptions.PrimaryValue);
                    // Focus returns to the field, but its text is left as typed.
                    this.MaxFileSizeTextBox.Focus();
                }
            }
        }

        private void AddFolderEntry(object sender, System.EventArgs e)
        {
            if (this.ExportFormatComboBox.Text.Trim().Length > 0)
            {
                this.ExportListView.Items.Add(this.ExportFormatComboBox.Text.Trim());
                // fieldItems mirrors ExportListView row for row, the same way colorEntries mirrors
                // ListItemsListView.
                this.fieldItems.Add(this.ExportFormatComboBox.Text.Trim());
            }
        }

        private void RemoveFolderEntry(object sender, System.EventArgs e)
        {
            if (this.ExportListView.SelectedItems.Count > 0)
            {
                // Removes only the first selected row, taking the backing entry out first by its
                // matching index.
                this.fieldItems.RemoveAt(this.ExportListView.SelectedIndices[0]);
                this.ExportListView.SelectedItems[0].Remove();
            }
        }
    }
}
