/*
 * Loads a template file into the PageEditor source editor, parses its options into a copy of
 * TemplateDataStore and into the option controls, and splits its sections into lists and editors
 * on the form's tabs. LoadFile reads the file with its detected encoding, re-encodes it to UTF-8,
 * passes it through ApplyContent and ApplyTemplateSettings, then clears the editors' modified
 * flags. Each list field is cleared and refilled by its loader, and resultItems is kept in the
 * same order as PreviewListView's items. Saving runs the other way: SaveOptions rebuilds the
 * template text from the option tabs into PageEditor before saving it. TemplateDataStore must be
 * set before any file is loaded, and MainForm before RefreshCurrentKey runs.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Web;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ScintillaNET;

namespace WordCleaner
{
    public partial class TemplateManagement : Office2007Form
    {
        /// <summary>
        /// Shown as LanguageComboBox's text until a language is picked.
        /// </summary>
        string PlaceholderText = ResourceLookup.GetResourceString(47403);
        string CurrentFilePath = "";
        string currentTitle = "";
        string currentKey = "";
        ArrayList categoryItems = new ArrayList();
        ArrayList pendingOptions = new ArrayList();
        ArrayList entryItems = new ArrayList();
        ArrayList excludeList = new ArrayList();
        ArrayList colorEntries = new ArrayList();
        ArrayList pathItems = new ArrayList();
        ArrayList fieldItems = new ArrayList();
        ArrayList linkItems = new ArrayList();
        ArrayList optionItems = new ArrayList();
        ArrayList resultItems = new ArrayList();
        int selectedIndex = -1;
        AppSettings converterOptions = new AppSettings();
        /// <summary>
        /// Options of the template being edited; ApplyContent replaces it with a fresh clone of
        /// TemplateDataStore on each load.
        /// </summary>
        DocumentConverter3 Settings = new DocumentConverter3();
        ArrayList OpenedFiles = new ArrayList();
        string CurrentOutputPath = string.Empty;
        SaveTemplateWarningForm SaveWarningForm = WordCleaner.SaveTemplateWarningForm.getInstance();
        string lastSavedName = "";
        string lastSavedPath = "";
        ProfileInfo activeProfile = SnippetLoader.Load();

        /// <summary>
        /// Keeps the caller's settings object in converterOptions rather than a copy, so
        /// TextCleaner instances built here work on the caller's settings; InitializeComponent has
        /// to run first because every later step uses its controls.
        /// </summary>
        public TemplateManagement(ref AppSettings wcSettings)
        {
            InitializeComponent();
            int i, j;
            this.converterOptions = wcSettings;
            LanguageComboBox.Items.Clear();
            // One language item per row of LocalizedTextGrid, using column 0.
            for (i = 0; i < OutputFolder.LocalizedTextGrid.GetLength(0); i++)
            {
                LanguageComboBox.Items.Add(OutputFolder.LocalizedTextGrid[i, 0]);
            }
            LanguageComboBox.Text = PlaceholderText;

            QuoteStyleComboBox.Items.Clear();
            // Items are the counter's values as text, from the start value up to the limit
            // inclusive, stepping by the start value.
            for (j = ConstantTables.GetInt(5); j <= ConstantTables.GetInt(97); j = j + ConstantTables.GetInt(5))
            {
                QuoteStyleComboBox.Items.Add(j.ToString());
            }
            InitializeEditors();
            InitializeLists();

            // All three editors get the same margin width and wrapping mode.
            PageEditor.Margins[0].Width = ConstantTables.GetInt(73);
            PageEditor.LineWrapping.Mode = (LineWrappingMode)ConstantTables.GetInt(2);
            PageEditor.LineWrapping.VisualFlags = (LineWrappingVisualFlags)ConstantTables.GetInt(3);

            CodeEditor.Margins[0].Width = ConstantTables.GetInt(73);
            CodeEditor.LineWrapping.Mode = (LineWrappingMode)ConstantTables.GetInt(2);
            CodeEditor.LineWrapping.VisualFlags = (LineWrappingVisualFlags)ConstantTables.GetInt(3);

            ImageUrlPrefixEditor.Margins[0].Width = ConstantTables.GetInt(73);
            ImageUrlPrefixEditor.LineWrapping.Mode = (LineWrappingMode)ConstantTables.GetInt(2);
            ImageUrlPrefixEditor.LineWrapping.VisualFlags = (LineWrappingVisualFlags)ConstantTables.GetInt(3);

            PreviewComboBoxThree.Items.Clear();
            // The locale list comes from the web service wrapper each time the form is built.
            foreach (object crrLocale in WCWebService.DCPWebServiceWrapper.Library.getSupportedLocales())
            {
                PreviewComboBoxThree.Items.Add(crrLocale);
            }
        }

        ~TemplateManagement()
        {
            if (PageEditor != null)
                PageEditor.Dispose();

            if (PreviewOutputEditor != null)
                PreviewOutputEditor.Dispose();

            if (ImageUrlPrefixEditor != null)
                ImageUrlPrefixEditor.Dispose();

        }

        /// <summary>
        /// Fills five boxes from ReplacementKeys in array order; only TemplateTypeComboBox is
        /// sorted.
        /// </summary>
        private void FillTemplateLists()
        {
            int tableIndex;
            TemplateTypeComboBox.Items.Clear();
            TemplateTypeComboBox.Sorted = true;
            ListStyleComboBox.Items.Clear();
            ListBulletComboBox.Items.Clear();
            ExportFormatComboBox.Items.Clear();
            PreviewComboBoxTwo.Items.Clear();

            for (tableIndex = 0; tableIndex < OutputFolder.ReplacementKeys.Length; tableIndex++)
            {
                TemplateTypeComboBox.Items.Add(OutputFolder.ReplacementKeys[tableIndex]);
                ListStyleComboBox.Items.Add(OutputFolder.ReplacementKeys[tableIndex]);
                ListBulletComboBox.Items.Add(OutputFolder.ReplacementKeys[tableIndex]);
                ExportFormatComboBox.Items.Add(OutputFolder.ReplacementKeys[tableIndex]);
                PreviewComboBoxTwo.Items.Add(OutputFolder.ReplacementKeys[tableIndex]);
            }
        }

        private void FillLanguageList()
        {
            int tableIndex;
            SnippetTypeComboBox.Items.Clear();
            SnippetTypeComboBox.Sorted = true;
            for (tableIndex = 0; tableIndex < OutputFolder.ReplacementValues.Length; tableIndex++)
                SnippetTypeComboBox.Items.Add(OutputFolder.ReplacementValues[tableIndex]);
        }

        /// <summary>
        /// Both this and FillPresetList refill CategoryComboBox, so whichever runs last decides its
        /// items and prompt text.
        /// </summary>
        private void FillFileTypeList()
        {
            int tableIndex;
            CategoryComboBox.Items.Clear();
            CategoryComboBox.Sorted = true;
            for (tableIndex = 0; tableIndex < OutputFolder.LocalizedTextList.Length; tableIndex++)
                CategoryComboBox.Items.Add(OutputFolder.LocalizedTextList[tableIndex]);

            CategoryComboBox.Text = ResourceLookup.GetResourceString(47568);
        }

        private void FillPresetList()
        {
            int tableIndex;
            CategoryComboBox.Items.Clear();
            CategoryComboBox.Sorted = true;
            for (tableIndex = 0; tableIndex < TextCleaner.ActionNames.Length; tableIndex++)
                CategoryComboBox.Items.Add(TextCleaner.ActionNames[tableIndex]);

            CategoryComboBox.Text = ResourceLookup.GetResourceString(47597);
        }

        private void LoadFile(string fileName)
        {
            MainTabControl.SelectedTabIndex = 0;
            TextCleaner cleaner = new TextCleaner(ref converterOptions);
            Encoding encoding = cleaner.GetEncoding(fileName);
            // ReadAllText already decodes with the detected encoding; the string is encoded back
            // with that encoding and converted to UTF-8, so PageEditor, set to UTF-8 next,
            // receives it as UTF-8 text.
            string content = ConvertEncoding(File.ReadAllText(fileName, encoding), encoding, Encoding.UTF8);
            PageEditor.Encoding = Encoding.UTF8;
            PageEditor.Text = content;
            ApplyContent(content);
            // Runs after the content is applied so that filling the editors is not counted as a
            // user edit.
            ClearModifiedFlags();
        }

        private void ClearModifiedFlags()
        {
            PageEditor.Modified = false;
            HeaderEditor.Modified = false;
            FooterEditor.Modified = false;
            CodeEditor.Modified = false;
            ImageUrlPrefixEditor.Modified = false;
        }

        private void RefreshCurrentKey()
        {
            // The key hashes the text together with the product version, so the same text gives
            // another key under another version.
            currentKey = StringHasher.ComputeHash(PageEditor.Text + Application.ProductVersion).ToString();
            currentTitle = Path.GetFileNameWithoutExtension(CurrentFilePath);
            MainForm.FillTemplates();
        }

        /// <summary>
        /// Each loader reads its own section of the content; an empty content clears the lists and
        /// unchecks nothing beyond what the loaders do with no section.
        /// </summary>
        private void ApplyTemplateSettings(string content)
        {
            categoryItems.Clear();
            LoadCheckState(content, (TemplateKind)ConstantTables.GetInt(0), ref ShowStatusBarCheckBox);
            LoadCheckState(content, (TemplateKind)ConstantTables.GetInt(1), ref CompressBackupCheckBox);
            LoadCheckState(content, (TemplateKind)ConstantTables.GetInt(2), ref BackupOnExitCheckBox);
            PopulateLists(content);
            ApplyOptions(content);
            PopulateItemList(content);
            LoadBackupFolders(content);
            ExcludePatternTextBox.Text = ReadExcludePattern(content);
            LoadSettingsControls(content);
            // When the section is missing the editor keeps its current text instead of being
            // blanked.
            CodeEditor.Text = templateRepository.FindEntry(content, (TemplateKind)ConstantTables.GetInt(89))?.Content ?? CodeEditor.Text;
            ParseTemplateLines(content);
            InsertTemplateText(content, (TemplateKind)ConstantTables.GetInt(19), ref HeaderEditor);
            InsertTemplateText(content, (TemplateKind)ConstantTables.GetInt(88), ref FooterEditor);
            PopulateLinkList(content);
        }

        private void ParseTemplateLines(string content)
        {
            int tableIndex;
            // The list field and the list view are cleared together so their items stay index for
            // index; with no section both stay empty.
            resultItems.Clear();
            PreviewListView.Items.Clear();

            SectionBlock section = templateRepository.FindEntry(content, (TemplateKind)ConstantTables.GetInt(36));
            if (section == null)
                return;

            string text = section.Content;
            string[] lines = text.Split((char)ConstantTables.GetInt(19));
            for (tableIndex = 0; tableIndex < lines.Length; tableIndex++)
            {
                string line = lines[tableIndex];
                string trimmed = line.Trim();
                // The lowercased copy is used only for prefix matching; the trimmed line with its
                // case kept is what gets stored.
                string lower = line.Trim().ToLower();

                if (lower.Length <= ConstantTables.GetInt(5))
                    continue;

                // Lines with this prefix are dropped before kind matching, and the first matching
                // prefix decides the kind.
                if (lower.StartsWith(ResourceLookup.GetResourceString(47877)))
                    continue;

                if (lower.StartsWith(ResourceLookup.GetResourceString(47872)))
                    AddResultItem(trimmed, (SearchKind)ConstantTables.GetInt(0));
                else if (lower.StartsWith(ResourceLookup.GetResourceString(47906)))
                    AddResultItem(trimmed, (SearchKind)ConstantTables.GetInt(1));
                else if (lower.StartsWith(ResourceLookup.GetResourceString(48071)))
                    AddResultItem(trimmed, (SearchKind)ConstantTables.GetInt(2));
                else if (lower.StartsWith(ResourceLookup.GetResourceString(48089)))
                    AddResultItem(trimmed, (SearchKind)ConstantTables.GetInt(3));
            }
        }

        private void AddResultItem(string text, SearchKind kind)
        {
            text = text.Replace(ResourceLookup.GetResourceString(48122), ResourceLookup.GetResourceString(48121));
            string[] parts = text.Split((char)ConstantTables.GetInt(286));
            // A line that does not split into exactly the expected number of parts is written to
            // the console and dropped, so no list entry appears for it.
            if (parts.Length != ConstantTables.GetInt(5))
            {
                Console.WriteLine(ResourceLookup.GetResourceString(48015) + text);
                return;
            }

            // Part 1 holds the name and the later part the value, both URL-decoded before the
            // record is built.
            string name = HttpUtility.UrlDecode(parts[1]);
            string value = HttpUtility.UrlDecode(parts[ConstantTables.GetInt(3)]);
            TaskRecord record = new TaskRecord(value, name, kind);
            resultItems.Add(record);

            ListViewItem item = new ListViewItem();
            item.Text = record.Describe();
            item.ToolTipText = item.Text;
            // The record and its list item are added in the same order, so item i of
            // PreviewListView describes resultItems[i].
            PreviewListView.Items.Add(item);
        }

        private bool IsUpdating;
        /// <summary>
        /// Base options that ApplyContent clones for each loaded template; it has to be set before
        /// a file is opened.
        /// </summary>
        private DocumentConverter3 TemplateDataStore;
        /// <summary>
        /// Receives FillTemplates from RefreshCurrentKey after a template's key and title change.
        /// </summary>
        private MainEasyForm MainForm;

        private void InitializeEditors()
        {
            PageEditor.CharAdded += EnableOnCharAdded;
        }

        private void InitializeLists()
        {
            FillTemplateLists();
            FillLanguageList();
            FillPresetList();
        }

        /// <summary>
        /// Re-encodes the text: characters the target encoding cannot hold are replaced as that
        /// encoding does.
        /// </summary>
        private string ConvertEncoding(string text, Encoding from, Encoding to)
        {
            // Characters the source encoding cannot hold are already replaced when the text is
            // first encoded with it.
            return to.GetString(Encoding.Convert(from, to, from.GetBytes(text)));
        }

        /// <summary>
        /// Item text of the encoding boxes for an encoding, chosen as PopulateOptionControls
        /// chooses the item: the flag gives item 0, the system default 2, ASCII 3, others 1.
        /// </summary>
        private string DescribeEncoding(Encoding encoding, bool flag)
        {
            // The flag is tested first, so a flagged ASCII encoding still gives item 0; if the
            // system default code page is ASCII the result is 2, never 3.
            int index = flag ? 0 : encoding.CodePage == Encoding.Default.CodePage ? 2 : encoding.CodePage == Encoding.ASCII.CodePage ? 3 : 1;
            // LanguageSelectBox needs at least four items for these indexes.
            return LanguageSelectBox.Items[index].ToString();
        }

        /// <summary>
        /// Loads the template's options into Settings and the option controls, then its sections
        /// into the tabs.
        /// </summary>
        private void ApplyContent(string content)
        {
            // Cloning keeps edits to the loaded template out of TemplateDataStore.
            Settings = (DocumentConverter3)TemplateDataStore.Clone();
            TextCleaner cleaner = new TextCleaner(ref Settings, ref converterOptions);
            // ParseOptions fills Settings from the text before the controls read it.
            cleaner.ParseOptions(content);
            PopulateOptionControls(Settings);
            ApplyTemplateSettings(content);
        }

        /// <summary>
        /// Body of the Lines section (written by BuildLinesText), one entry a line.
        /// </summary>
        private string ReadExcludePattern(string content)
        {
            SectionBlock section = templateRepository.FindEntry(content, TemplateKind.Lines);
            if (section == null)
                return "";
            string prefix = ResourceLookup.GetResourceString(46590);
            string suffix = ResourceLookup.GetResourceString(46586).Trim();
            StringBuilder text = new StringBuilder();
            // For example, with prefix P and suffix S, the lines "  PoneS", "other" and "Ptwo"
            // give "one\r\ntwo": lines without the prefix are skipped and the suffix is cut only
            // where present.
            foreach (string line in section.Content.Split((char)ConstantTables.GetInt(19)))
            {
                string value = line.Trim();
                if (!value.StartsWith(prefix))
                    continue;
                value = value.Substring(prefix.Length);
                // An empty suffix cuts nothing, so each value is everything after the prefix.
                if (suffix.Length > 0 && value.EndsWith(suffix))
                    value = value.Substring(0, value.Length - suffix.Length);
                text.Append(value).Append("\r\n");
            }
            // TrimEnd removes the last line break, along with any trailing whitespace of the final
            // entry.
            return text.ToString().TrimEnd();
        }

        private void advancedEdit(string templateFileName)
        {
            LoadFile(templateFileName);
            // LoadFile switches to tab 0 first, so this must follow it to leave tab 1 showing.
            MainTabControl.SelectedTabIndex = 1;
        }

        private void simpleEdit(string templateFileName)
        {
            LoadFile(templateFileName);
        }

        /// <summary>
        /// Clears the lists, shows the given options and writes them as a new template text into
        /// the source editor; returns the new template's title.
        /// </summary>
        private string saveNewTemplate(DocumentConverter3 options)
        {
            // Passing empty content makes every section loader find nothing, which clears the
            // lists before the given options are shown.
            ApplyTemplateSettings("");
            PopulateOptionControls(options);
            PageEditor.Text = BuildSettingsText();
            // CurrentFilePath is not changed here, so the title is that of the current file path.
            return Path.GetFileNameWithoutExtension(CurrentFilePath);
        }

        /// <summary>
        /// A new template opens on its first option page.
        /// </summary>
        private void initNewTemplate()
        {
            MainTabControl.SelectedTabIndex = 0;
            OptionTabs.SelectedTabIndex = 0;
        }

        /// <summary>
        /// The options Save: a renamed template is moved first, then the text built from the
        /// option tabs replaces the source and is saved.
        /// </summary>
        private void SaveOptions()
        {
            // When the rename does not succeed, nothing is rebuilt or saved.
            if (!RenameTemplateFile())
                return;
            // Any text typed directly into PageEditor is overwritten here by the text built from
            // the option tabs.
            PageEditor.Text = BuildSettingsText();
            SaveTemplate();
        }
    }
}
