/*
 * Turns the template editor's on-screen state into template text and handles opening, loading and
 * saving the form's layout. Most builder methods walk one collection or control and wrap each item
 * in marker strings fetched by numeric id from ResourceLookup. The joined text then goes to
 * templateRepository.GetValue under a TemplateKind. Both opening methods set the file path,
 * settings, main form and title before an editor is loaded, and they end with Show. OnFormLoad
 * restores the window bounds and combo-box contents that SaveLayout and the application settings
 * keep.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using ScintillaNET;
using System;
using System.IO;
using System.Web;
using System.Windows.Forms;

namespace WordCleaner
{
    public partial class TemplateManagement : Office2007Form
    {
        /// <summary>
        /// Each record in resultItems first gets a section-marker prefix, but only when Source is
        /// one of the four section kinds; any other Source adds no prefix. For example, one
        /// sSection record followed by one other record gives the section marker, then
        /// open+name1+middle+key1+close, then open+name2+middle+key2+close. An empty resultItems
        /// passes an empty string to GetValue.
        /// </summary>
        private string BuildTokenText()
        {
            var text = "";
            foreach (TaskRecord record in resultItems)
            {
                if (record.Source == SearchKind.sSection)
                {
                    text += ResourceLookup.GetResourceString(46250);
                }
                else if (record.Source == SearchKind.sSectionPageBreak)
                {
                    text += ResourceLookup.GetResourceString(46414);
                }
                else if (record.Source == SearchKind.sSectionEvenPageBreak)
                {
                    text += ResourceLookup.GetResourceString(46437);
                }
                else if (record.Source == SearchKind.sSectionOddPageBreak)
                {
                    text += ResourceLookup.GetResourceString(46457);
                }

                // Name and Key are URL-encoded, so for example a space becomes '+'. A null value
                // gives null from UrlEncode, and string concatenation adds nothing for it.
                text = text + ResourceLookup.GetResourceString(46364) + HttpUtility.UrlEncode(record.Name) + ResourceLookup.GetResourceString(46363) + HttpUtility.UrlEncode(record.Key) + ResourceLookup.GetResourceString(46375);
            }

            return templateRepository.GetValue(TemplateKind.Body, text);
        }

        private string BuildHeaderSection()
        {
            // The header body is read from HeaderEditor. Its text is URL-encoded
            // before the surrounding markers are added.
            var text = ResourceLookup.GetResourceString(46369) + HttpUtility.UrlEncode(HeaderEditor.Text) + ResourceLookup.GetResourceString(46397);
            return templateRepository.GetValue(TemplateKind.Header, text);
        }

        /// <summary>
        /// Works like the header builder, but reads FooterEditor, uses its own pair of markers and
        /// files the result under the Footer kind.
        /// </summary>
        private string BuildFooterSection()
        {
            var text = ResourceLookup.GetResourceString(46535) + HttpUtility.UrlEncode(FooterEditor.Text) + ResourceLookup.GetResourceString(46547);
            return templateRepository.GetValue(TemplateKind.Footer, text);
        }

        /// <summary>
        /// Unlike the token and header builders, findText and replaceText go in as they are,
        /// without URL-encoding. Each Replacement adds three markers, in order of optionItems.
        /// </summary>
        private string BuildSnippetText()
        {
            var text = "";
            foreach (Replacement replacement in optionItems)
            {
                text = text + ResourceLookup.GetResourceString(46557) + replacement.findText + ResourceLookup.GetResourceString(46568) + replacement.replaceText + ResourceLookup.GetResourceString(46580);
            }

            return templateRepository.GetValue(TemplateKind.Snippets, text);
        }

        /// <summary>
        /// Each element of the text box's Lines array becomes its own entry, blank ones included.
        /// For example, "a", an empty line and then "b" give three entries, and the middle one has
        /// nothing between its markers.
        /// </summary>
        private string BuildLinesText()
        {
            var text = "";
            var lines = ExcludePatternTextBox.Lines;
            for (var i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                text = text + ResourceLookup.GetResourceString(46590) + line + ResourceLookup.GetResourceString(46586);
            }

            return templateRepository.GetValue(TemplateKind.Lines, text);
        }

        /// <summary>
        /// The output keeps a fixed order: the cleanup options, then colors, then excludes, then
        /// fields, then the optional headers flag. Enabled and disabled options differ only in
        /// their opening marker. All four lists share the same closing marker.
        /// </summary>
        private string BuildListsSection()
        {
            var text = "";
            foreach (CleanupOption option in entryItems)
            {
                if (option.Enabled)
                {
                    text = text + ResourceLookup.GetResourceString(46585) + option.Text + ResourceLookup.GetResourceString(46495);
                }
                else
                {
                    text = text + ResourceLookup.GetResourceString(46489) + option.Text + ResourceLookup.GetResourceString(46495);
                }
            }

            foreach (string color in colorEntries)
            {
                text = text + ResourceLookup.GetResourceString(46506) + color + ResourceLookup.GetResourceString(46495);
            }

            foreach (string exclude in excludeList)
            {
                text = text + ResourceLookup.GetResourceString(46670) + exclude + ResourceLookup.GetResourceString(46495);
            }

            foreach (string field in fieldItems)
            {
                text = text + ResourceLookup.GetResourceString(46685) + field + ResourceLookup.GetResourceString(46495);
            }

            // The flag is added once, at the very end, and only when the box is checked; an
            // unchecked box writes nothing for it.
            if (ExportIncludeHeadersCheckBox.Checked)
            {
                text += ResourceLookup.GetResourceString(46696);
            }

            return templateRepository.GetValue(TemplateKind.Options, text);
        }

        private string BuildLinksSection()
        {
            var text = "";
            foreach (StringPair pair in linkItems)
            {
                text = text + ResourceLookup.GetResourceString(46607) + pair.Left + ResourceLookup.GetResourceString(46619) + pair.Right + ResourceLookup.GetResourceString(46631);
            }

            return templateRepository.GetValue(TemplateKind.Replace, text);
        }

        /// <summary>
        /// GetMessage(kind) is called again for every block. The comparison uses string ==, which
        /// is ordinal and case-sensitive, so names that differ only by case do not match.
        /// </summary>
        private string FindLookupItem(TemplateKind kind)
        {
            foreach (SectionBlock sectionBlock in categoryItems)
            {
                // The first block whose key matches wins, and later duplicates are ignored. With
                // no match, the repository default for the kind is returned. Both are whole blocks.
                if (sectionBlock.SectionName == templateRepository.GetMessage(kind))
                {
                    return sectionBlock.FullBlock;
                }
            }

            return templateRepository.GetEntryText(kind);
        }

        /// <summary>
        /// Each TemplateItem picks one of six layouts from three tests: IsRegex, whether Condition
        /// is empty, and whether Count is at least 1. For example, IsRegex true, Condition "" and
        /// Count 3 give marker+Source+sep+Replacement+sep+"3"+close. With Count null, the same item
        /// gives marker+Source+sep+Replacement+close. Every layout uses the same separator and the
        /// same closing marker.
        /// </summary>
        private string BuildEntryText()
        {
            var text = "";
            foreach (TemplateItem item in pendingOptions)
            {
                if (item.IsRegex)
                {
                    if (item.Condition.Length == 0)
                    {
                        // A null, zero or negative Count selects the form without a count.
                        // Only a value of 1 or more is written out.
                        if (item.Count.HasValue && item.Count > 0)
                        {
                            text = text + ResourceLookup.GetResourceString(46625) + item.Source + ResourceLookup.GetResourceString(46789) + item.Replacement + ResourceLookup.GetResourceString(46789) + item.Count.ToString() + ResourceLookup.GetResourceString(46785);
                        }
                        else
                        {
                            text = text + ResourceLookup.GetResourceString(46795) + item.Source + ResourceLookup.GetResourceString(46789) + item.Replacement + ResourceLookup.GetResourceString(46785);
                        }
                    }
                    else if (item.Count.HasValue && item.Count > 0)
                    {
                        text = text + ResourceLookup.GetResourceString(46821) + item.Condition + ResourceLookup.GetResourceString(46789) + item.Source + ResourceLookup.GetResourceString(46789) + item.Replacement + ResourceLookup.GetResourceString(46789) + item.Count.ToString() + ResourceLookup.GetResourceString(46785);
                    }
                    else
                    {
                        text = text + ResourceLookup.GetResourceString(46734) + item.Condition + ResourceLookup.GetResourceString(46789) + item.Source + ResourceLookup.GetResourceString(46789) + item.Replacement + ResourceLookup.GetResourceString(46785);
                    }
                }
                else if (item.Count.HasValue && item.Count > 0)
                {
                    text = text + ResourceLookup.GetResourceString(46753) + item.Source + ResourceLookup.GetResourceString(46789) + item.Replacement + ResourceLookup.GetResourceString(46789) + item.Count.ToString() + ResourceLookup.GetResourceString(46785);
                }
                else
                {
                    text = text + ResourceLookup.GetResourceString(46778) + item.Source + ResourceLookup.GetResourceString(46789) + item.Replacement + ResourceLookup.GetResourceString(46785);
                }
            }

            return templateRepository.GetValue(TemplateKind.Entries, text);
        }

        /// <summary>
        /// currentTitle and currentKey are joined with no separator between them.
        /// </summary>
        private void UpdateEditorText()
        {
            PageEditor.Text = currentTitle + currentKey;
        }

        /// <summary>
        /// The file path, the settings clone, the main form and the title are all set before
        /// advancedEdit or simpleEdit runs. Show returns at once and displays the form modelessly,
        /// even though the method is named ShowDialog.
        /// </summary>
        public void ShowDialog(string templateFileName, bool advancedEditor, DocumentConverter3 globalSettings, MainEasyForm mainFrm)
        {
            CurrentFilePath = templateFileName;
            TemplateDataStore = (DocumentConverter3)globalSettings.Clone();
            MainForm = mainFrm;
            UpdateTitle(templateFileName);
            if (advancedEditor)
            {
                advancedEdit(templateFileName);
            }
            else
            {
                simpleEdit(templateFileName);
            }

            Show();
        }

        /// <summary>
        /// Settings is cloned a second time from TemplateDataStore and is used to create the new
        /// template, whose result becomes currentTitle. After the controls are filled,
        /// PageEditor.Text is written to the path with Settings.InputEncoding, so the file exists
        /// before simpleEdit opens it. File.WriteAllText replaces any file already at that path.
        /// </summary>
        public void ShowDialogNewTemplate(string templateFileName, bool advancedEditor, DocumentConverter3 globalSettings, MainEasyForm mainFrm)
        {
            CurrentFilePath = templateFileName;
            TemplateDataStore = (DocumentConverter3)globalSettings.Clone();
            MainForm = mainFrm;
            UpdateTitle(templateFileName);
            Settings = (DocumentConverter3)TemplateDataStore.Clone();
            currentTitle = saveNewTemplate(Settings);
            initNewTemplate();
            PopulateOptionControls(Settings);
            File.WriteAllText(templateFileName, PageEditor.Text, Settings.InputEncoding);
            simpleEdit(templateFileName);
            Show();
        }

        /// <summary>
        /// Both the window caption and FileNameBox drop the folder and extension; for example, a
        /// path ending in Letter.tpl shows Letter.
        /// </summary>
        private void UpdateTitle(string templateFileName)
        {
            Text = ResourceLookup.GetResourceString(46925) + Path.GetFileNameWithoutExtension(templateFileName);
            FileNameBox.Text = Path.GetFileNameWithoutExtension(templateFileName);
        }

        /// <summary>
        /// When the saved state is maximized, size and position are not applied. Otherwise the size
        /// is used only if both sides are positive, and the location only if both coordinates are
        /// zero or more. A saved position of (-1200, 100), for example, is skipped and the default
        /// location kept.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            ShowHintsCheckBox.Checked = AppSettings.GetBool(SettingKeys.ShowHints);
            FilePathBox.Text = Properties.Settings.Default.TemplatePreviewFileName;
            if (Properties.Settings.Default.TemplateManagementMaximized)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                if (Properties.Settings.Default.TemplateManagementSize.Width > 0 && Properties.Settings.Default.TemplateManagementSize.Height > 0)
                {
                    Size = Properties.Settings.Default.TemplateManagementSize;
                }

                if (Properties.Settings.Default.TemplateManagementPosition.X >= 0 && Properties.Settings.Default.TemplateManagementPosition.Y >= 0)
                {
                    Location = Properties.Settings.Default.TemplateManagementPosition;
                }
            }

            PreviewOutputEditor.Margins[0].Width = ConstantTables.GetInt(41);
            PreviewOutputEditor.ConfigurationManager.Language = ResourceLookup.GetResourceString(46945);
            PreviewOutputEditor.LineWrapping.Mode = LineWrappingMode.Char;
            PreviewOutputEditor.LineWrapping.VisualFlags = LineWrappingVisualFlags.End | LineWrappingVisualFlags.Start;
            FooterEditorComboBox.Items.Clear();
            foreach (LanguageItem language in activeProfile.Languages)
            {
                var comboItem = new ComboBoxItem();
                comboItem.Text = language.Name;
                FooterEditorComboBox.Items.Add(comboItem);
            }

            // When FindCSSRules is null, the combo keeps whatever items it had at design time and
            // is not cleared.
            if (Properties.Settings.Default.FindCSSRules != null)
            {
                FooterEditorInfoComboBoxTwo.Items.Clear();
                foreach (string infoItem in Properties.Settings.Default.FindCSSRules)
                {
                    FooterEditorInfoComboBoxTwo.Items.Add(infoItem);
                }
            }

            // ReplaceCSSRules and ReplaceCSSRulesWithCode are read as parallel lists: item i takes
            // its text from the first and its Tag from the second. The loop count comes only from
            // the first list, so the second needs at least as many entries.
            if (Properties.Settings.Default.ReplaceCSSRules != null && Properties.Settings.Default.ReplaceCSSRulesWithCode != null)
            {
                FooterEditorInfoComboBox.Items.Clear();
                for (var i = 0; i < Properties.Settings.Default.ReplaceCSSRules.Count; i++)
                {
                    var comboItem = new ComboBoxItem();
                    comboItem.Text = Properties.Settings.Default.ReplaceCSSRules[i];
                    comboItem.Tag = Properties.Settings.Default.ReplaceCSSRulesWithCode[i];
                    FooterEditorInfoComboBox.Items.Add(comboItem);
                }
            }

            PreviewBrowser.DocumentText = ResourceLookup.GetResourceString(46954);
            // The cast requires the global renderer to be an Office2007Renderer, or it throws
            // InvalidCastException. The border widths are changed on the shared color table, so
            // they affect every BlueWithBackground button drawn by that renderer, not only the
            // ones on this form.
            var colorTable = ((Office2007Renderer)GlobalManager.Renderer).ColorTable;
            var buttonColors = colorTable.ButtonItemColors[Enum.GetName(typeof(eButtonColor), eButtonColor.BlueWithBackground)];
            buttonColors.Default.OuterBorderWidth = 0;
            buttonColors.Disabled.OuterBorderWidth = 0;
        }

        /// <summary>
        /// Size and position are stored only when the window is not maximized, so a maximized close
        /// keeps the last normal bounds for OnFormLoad. Save writes all of these values to the user
        /// settings store.
        /// </summary>
        private void SaveLayout()
        {
            Properties.Settings.Default.TemplatePreviewFileName = FilePathBox.Text;
            Properties.Settings.Default.TemplateManagementMaximized = WindowState == FormWindowState.Maximized;
            if (WindowState != FormWindowState.Maximized)
            {
                Properties.Settings.Default.TemplateManagementSize = Size;
                Properties.Settings.Default.TemplateManagementPosition = Location;
            }

            Properties.Settings.Default.Save();
        }
    }
}
