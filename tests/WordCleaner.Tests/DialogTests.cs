using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WordCleaner.Tests
{
    // The dialogs, driven through their own controls and handlers (run under Xvfb).
    [Collection("UI")]
    public class DialogTests
    {
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Runs the action while every message box it opens is closed at once; returns the texts
        // each box held (caption and message).
        private static List<string> WithMessageBoxes(Action action)
        {
            var shown = new List<string>();
            var known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !known.Contains(f) && f.Modal).ToList())
                {
                    known.Add(box);
                    shown.AddRange(box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)).Where(t => t != null));
                    shown.Add(box.Text);
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return shown;
        }

        [Fact]
        public void RegExFormListsMatchesWithTheirGroups()
        {
            StartupHelper.Initialize();
            var main = new MainEasyForm();
            Field<ToolStripMenuItem>(main, "regexMenuItem").PerformClick();
            var form = Field<RegExForm>(main, "_regExForm");
            Assert.True(form.Visible);
            Field<Control>(form, "EditorTest").Text = "a1 b2";
            Field<Control>(form, "txtbFindRegEx").Text = @"(\w)(\d)";
            Field<Button>(form, "btonTestka").PerformClick();
            string result = Field<Control>(form, "EditorRegEx").Text;
            Assert.Contains("Match found at position 2: b2", result);
            Assert.Contains("Match contains 3", result);
            Assert.Contains("Group #3: 2", result);
            main.Dispose();
        }

        [Fact]
        public void RegExFormReplacesEveryMatch()
        {
            var form = new RegExForm();
            form.ShowRegExpForm("a1 b2", @"(\w)(\d)", "$2$1");
            Field<Button>(form, "btnReplace").PerformClick();
            Assert.Equal("1a 2b", Field<Control>(form, "EditorRegEx").Text);
            form.Dispose();
        }

        [Fact]
        public void RegExFormHighlightsTheMatches()
        {
            var form = new RegExForm();
            form.ShowRegExpForm("a1 b2", @"b\d", null);
            Field<CheckBox>(form, "cb_highLight").Checked = true;
            Field<Button>(form, "btonTestka").PerformClick();
            var editor = Field<RichTextBox>(form, "EditorTest");
            editor.Select(3, 2);
            Assert.Equal(System.Drawing.Color.Yellow.ToArgb(), editor.SelectionBackColor.ToArgb());
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), editor.SelectionColor.ToArgb());
            form.Dispose();
        }

        [Fact]
        public void SettingsAreSavedOnOkAndLoadedAgain()
        {
            bool stored = AppSettings.GetBool(SettingKeys.Paste);
            try
            {
                var form = new SettingsForm();
                form.Show();
                Field<CheckBox>(form, "checkBoxPaste").Checked = !stored;
                WithMessageBoxes(() => Field<Button>(form, "buttonOK").PerformClick());
                form.Dispose();

                var again = new SettingsForm();
                Assert.Equal(!stored, Field<CheckBox>(again, "checkBoxPaste").Checked);
                again.Dispose();
            }
            finally
            {
                AppSettings.SetBool(SettingKeys.Paste, stored);
            }
        }

        [Fact]
        public void SettingsTempFolderIsCheckedAndStoredWithASeparator()
        {
            string stored = AppSettings.GetString(SettingKeys.TempDir);
            string folder = Path.Combine(Path.GetTempPath(), "wc-temp-" + Guid.NewGuid().ToString("N"));
            var form = new SettingsForm();
            MethodInfo leave = typeof(SettingsForm).GetMethod("TextBoxTempDirPath_Leave", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                form.Show();
                Field<TextBox>(form, "textBoxTempDirPath").Text = folder;
                List<string> shown = WithMessageBoxes(() => leave.Invoke(form, new object[] { form, EventArgs.Empty }));
                Assert.Contains(ResourceLookup.GetResourceString(20114), shown);
                Assert.Equal(stored, AppSettings.GetString(SettingKeys.TempDir));

                Directory.CreateDirectory(folder);
                leave.Invoke(form, new object[] { form, EventArgs.Empty });
                Assert.Equal(folder + Path.DirectorySeparatorChar, AppSettings.GetString(SettingKeys.TempDir));

                // Opened again, as the main window opens it, the dialog shows the stored folder.
                form.Hide();
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) => { if (form.Modal) form.DialogResult = DialogResult.Cancel; };
                timer.Start();
                form.OpenSettings(new AppSettings());
                timer.Stop();
                Assert.Equal(folder + Path.DirectorySeparatorChar, Field<TextBox>(form, "textBoxTempDirPath").Text);
            }
            finally
            {
                AppSettings.SetString(SettingKeys.TempDir, stored);
                form.Dispose();
                Directory.Delete(folder);
            }
        }

        [Fact]
        public void RegistrationRefusesTheSerialAndSaysSo()
        {
            var form = new RegistrationForm();
            form.Show();
            Field<TextBox>(form, "m_SerialNumberTextBox").Text = "AAAA-BBBB-CCCC-DDDD";
            List<string> shown = WithMessageBoxes(() => Field<Button>(form, "btnOK").PerformClick());
            Assert.Contains(ResourceLookup.GetResourceString(22326), shown);
            Assert.False(form.IsRegistered());
            form.Dispose();
        }

        [Fact]
        public void ErrorReportIsStoredByTheReportService()
        {
            string reports = Path.Combine(Path.GetTempPath(), "WordCleaner", "reports");
            var before = Directory.Exists(reports) ? Directory.GetDirectories(reports) : new string[0];
            var form = new ReportErrorForm("It broke", "System.Exception: It broke", "", "");
            form.Show();
            Field<TextBox>(form, "txtEmailTo").Text = "tester@example.org";
            Field<TextBox>(form, "txtDescription").Text = "Clicked convert";
            List<string> shown = WithMessageBoxes(() => Field<Button>(form, "btnSend").PerformClick());

            string folder = Directory.GetDirectories(reports).Except(before).Single();
            string report = File.ReadAllText(Path.Combine(folder, "report.txt"));
            Assert.Contains("tester@example.org", report);
            Assert.Contains("Clicked convert", report);
            Assert.Contains("Report was sent to developer successfully", shown);
            Assert.Equal("Send", Field<Button>(form, "btnSend").Text);
        }

        [Fact]
        public void EditorSavesTheChangedTextToTheFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "editortest-" + Guid.NewGuid().ToString("N") + ".docx");
            File.WriteAllText(file, "old text");
            bool clientEditor = AppSettings.GetBool(SettingKeys.UseClientEditor);
            StartupHelper.Initialize();
            var main = new MainEasyForm();
            string shown = null;
            // The grid menu's "edit" opens the row's file in the program's editor (a modal dialog).
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (EditorForm form in Application.OpenForms.OfType<EditorForm>().Where(f => f.Visible).ToList())
                {
                    shown = Field<Control>(form, "textEditor").Text;
                    Field<Control>(form, "textEditor").Text = "new text";
                    Field<ToolStripButton>(form, "btnSave").PerformClick();
                    form.Close();
                }
            };
            try
            {
                AppSettings.SetBool(SettingKeys.UseClientEditor, true);
                typeof(MainEasyForm).GetMethod("AddFilesToGrid", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { new[] { file } });
                Field<DevComponents.DotNetBar.SuperGrid.SuperGridControl>(main, "FileGrid").PrimaryGrid.SetSelectedRows(0, 1, true);
                timer.Start();
                Field<ToolStripMenuItem>(main, "editFileMenuItem").PerformClick();
                Assert.Equal("old text", shown);
                Assert.Equal("new text", File.ReadAllText(file));
            }
            finally
            {
                timer.Stop();
                AppSettings.SetBool(SettingKeys.UseClientEditor, clientEditor);
                main.Dispose();
                File.Delete(file);
            }
        }

        [Fact]
        public void SupportDialogShowsTheCopyAsUnregistered()
        {
            var form = new ContactSupportForm();
            Assert.Equal(ResourceLookup.GetResourceString(6581), Field<Control>(form, "licenseStatusLabel").Text);
            Assert.False(Field<Button>(form, "licenseButton").Enabled);
            Assert.EndsWith(Application.ProductVersion, Field<Control>(form, "versionLabel").Text);
            form.Dispose();
        }

        [Fact]
        public void TestFormDumpsTheEntityMap()
        {
            var encoder = new HtmlEntityEncoder();
            var form = new TestForm();
            MethodInfo copy = typeof(TestForm).GetMethod("copyButton_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            List<string> shown = WithMessageBoxes(() => copy.Invoke(form, new object[] { form, EventArgs.Empty }));
            string dump = Field<Control>(form, "textBoxX1").Text;
            foreach (System.Collections.DictionaryEntry item in encoder.EncodeMap)
            {
                object mapped = encoder.CharEncodeMap[item.Value];
                if (mapped != null)
                    Assert.Contains("{\"" + item.Key + "\", \"" + mapped + "\"},", dump);
                else
                    Assert.Contains("xls: Style not found: " + item.Key, shown);
            }
            form.Dispose();
        }

        [Fact]
        public void ImageViewerShowsTheImageInAWindowOfItsSize()
        {
            var form = new ViewImageForm();
            var image = new System.Drawing.Bitmap(120, 80);
            WithMessageBoxes(() => form.ShowImageDialog(image));
            Assert.Same(image, Field<PictureBox>(form, "pictureBox1").Image);
            Assert.Equal(image.Size, form.ClientSize);
            form.Dispose();
        }

        [Fact]
        public void MergeOptionsChosenOnOkAreReadBack()
        {
            var form = new MergeOptionsForm();
            form.Show();
            Field<CheckBox>(form, "chkHtml").Checked = true;
            Field<TextBox>(form, "txtRenameConvertedFiles").Text = "  merged  ";
            Field<Button>(form, "btnOk").PerformClick();

            var again = new MergeOptionsForm();
            again.Show();
            Assert.Equal(OutputType.HTML, again.GetOutputFormat());
            Assert.Equal("merged", again.GetOutputFileName());
            form.Dispose();
            again.Dispose();
        }
    }
}
