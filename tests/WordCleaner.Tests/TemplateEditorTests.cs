using System;
using System.IO;
using System.Reflection;
using System.Web;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace WordCleaner.Tests
{
    // The template editor, driven through its own controls and handlers (run under Xvfb).
    [Collection("UI")]
    public class TemplateEditorTests
    {
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        private static T Field<T>(TemplateManagement editor, string name)
        {
            return (T)typeof(TemplateManagement).GetField(name, Any).GetValue(editor);
        }

        private static string NewTemplate(string text)
        {
            string file = Path.Combine(Path.GetTempPath(), "tm" + Guid.NewGuid().ToString("N") + OutputFolder.FileExtension);
            File.WriteAllText(file, text);
            return file;
        }

        private static TemplateManagement NewEditor()
        {
            StartupHelper.Initialize();
            // Messages go to a log hook, as the main form sets one, rather than to message boxes.
            AppSettings settings = new AppSettings { _raiseTemplatesEvent = message => { } };
            return new TemplateManagement(ref settings);
        }

        // Opens the editor on the file as the main window does.
        private static TemplateManagement Open(string file, bool advanced)
        {
            TemplateManagement editor = NewEditor();
            editor.ShowDialog(file, advanced, new DocumentConverter3(), new MainEasyForm());
            Application.DoEvents();
            return editor;
        }

        [Fact]
        public void EditorInsertsACommandAndSavesIt()
        {
            string file = NewTemplate("");
            TemplateManagement editor = Open(file, true);
            // Row 5 of the command table takes no values, so only the command and its end go in.
            Field<ComboBoxEx>(editor, "LanguageComboBox").SelectedIndex = 5;
            Field<ButtonX>(editor, "buttonInsertTemplateIntoEditor").PerformClick();
            Field<ButtonX>(editor, "SaveButton").PerformClick();
            editor.Dispose();

            Assert.Contains(OutputFolder.LocalizedTextGrid[5, 0] + "\r\nEND_DATA", File.ReadAllText(file));
        }

        [Fact]
        public void TemplateSectionsAreLoadedIntoTheTabs()
        {
            MessageCatalog catalog = SettingsProvider2.GetInstance();
            string header = ResourceLookup.GetResourceString(48029) + " \"h\" \"" + HttpUtility.UrlEncode("<p class=\"x\">") + "\"";
            string file = NewTemplate(catalog.GetEntryText((TemplateKind)0)
                + catalog.GetValue(TemplateKind.Lines, ResourceLookup.GetResourceString(46590) + "alpha" + ResourceLookup.GetResourceString(46586))
                + catalog.GetValue(TemplateKind.Header, header));
            TemplateManagement editor = Open(file, false);

            Assert.True(Field<CheckBoxX>(editor, "ShowStatusBarCheckBox").Checked);
            Assert.False(Field<CheckBoxX>(editor, "CompressBackupCheckBox").Checked);
            Assert.Equal("alpha", Field<TextBoxX>(editor, "ExcludePatternTextBox").Text);
            Assert.Equal("<p class=\"x\">", Field<ScintillaNET.Scintilla>(editor, "HeaderEditor").Text);
            editor.Dispose();
        }

        [Fact]
        public void SavedOptionsReadBackIntoTheTabs()
        {
            string file = NewTemplate("");
            TemplateManagement editor = Open(file, false);
            // An HTML type with the export switch on: the sections are written, without a warning.
            Field<CheckBoxX>(editor, "HtmlOutputCheckBox").Checked = true;
            Field<CheckBoxX>(editor, "AutoSaveCheckBox").Checked = true;
            Field<CheckBoxX>(editor, "ShowStatusBarCheckBox").Checked = true;
            Field<TextBoxX>(editor, "ExcludePatternTextBox").Text = "beta";
            Field<ScintillaNET.Scintilla>(editor, "CodeEditor").Text = "var x = 1;";
            typeof(TemplateManagement).GetMethod("ValidateAndClose", Any).Invoke(editor, null);
            editor.Dispose();

            TemplateManagement reopened = Open(file, false);
            Assert.True(Field<CheckBoxX>(reopened, "ShowStatusBarCheckBox").Checked);
            Assert.Equal("beta", Field<TextBoxX>(reopened, "ExcludePatternTextBox").Text);
            Assert.Equal("var x = 1;", Field<ScintillaNET.Scintilla>(reopened, "CodeEditor").Text.Trim());
            reopened.Dispose();
        }

        [Fact]
        public void PreviewConvertsTheSampleDocumentWithTheEditedTemplate()
        {
            ConverterTests.PlaceTidyWhereTheProgramLooks();
            string sample = Path.Combine(Path.GetTempPath(), "tms" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(sample, "Hello preview");
            // 93940 is the regex-replace rule keyword of TextCleaner (a hidden string, so its id).
            TemplateManagement editor = Open(NewTemplate("93940 \"Hello\" \"Goodbye\""), true);
            Field<CheckBoxX>(editor, "TxtOutputCheckBox").Checked = true;
            Field<TextBoxX>(editor, "FilePathBox").Text = sample;
            typeof(TemplateManagement).GetMethod("OpenAndPreviewFile", Any).Invoke(editor, new object[] { null, EventArgs.Empty });
            string shown = Field<ScintillaNET.Scintilla>(editor, "PreviewOutputEditor").Text;
            editor.Dispose();

            Assert.Contains("Goodbye preview", shown);
        }

        [Fact]
        public void NewTemplateIsWrittenWithTheGivenOptions()
        {
            string file = Path.Combine(Path.GetTempPath(), "tmn" + Guid.NewGuid().ToString("N") + OutputFolder.FileExtension);
            TemplateManagement editor = NewEditor();
            editor.ShowDialogNewTemplate(file, false, new DocumentConverter3 { EmbedImages = true }, new MainEasyForm());
            editor.Dispose();

            Assert.Contains(TextCleaner.BuildActionCommand(CleanupAction.EmbedImages, OutputFolder.BooleanToText(true)), File.ReadAllText(file));
        }
    }
}
