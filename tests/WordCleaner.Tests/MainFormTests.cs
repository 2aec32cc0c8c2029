using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using Xunit;

namespace WordCleaner.Tests
{
    // The main window (run under Xvfb).
    [Collection("UI")]
    public class MainFormTests
    {
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        private static object Field(object form, string name)
        {
            return typeof(MainEasyForm).GetField(name, Any).GetValue(form);
        }

        private static object Call(object form, string name, params object[] args)
        {
            return typeof(MainEasyForm).GetMethod(name, Any).Invoke(form, args);
        }

        private static MainEasyForm NewForm()
        {
            StartupHelper.Initialize();
            return new MainEasyForm();
        }

        // Runs the action as a console run (messages go to the console) and returns what it wrote.
        private static string InConsoleMode(Action action)
        {
            FieldInfo suppressUi = typeof(MainEasyForm).GetField("SuppressUi", Any);
            TextWriter console = Console.Out;
            var output = new StringWriter();
            suppressUi.SetValue(null, true);
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
                suppressUi.SetValue(null, false);
            }
            return output.ToString();
        }

        [Fact]
        public void MainWindowComesUpWithItsControls()
        {
            MainEasyForm form = NewForm();
            form.Show();
            Application.DoEvents();
            Assert.True(form.Visible);
            foreach (string name in new[] { "metroShell", "choiceComboBox", "FileGrid", "radialMenu", "statusBar" })
            {
                Control control = (Control)Field(form, name);
                Assert.NotNull(control);
                Assert.Same(form, control.FindForm());
            }
            form.Close();
        }

        [Fact]
        public void CommandLineSwitchesFillTheBatchFields()
        {
            MainEasyForm form = NewForm();
            bool windowed = true;
            InConsoleMode(() => windowed = (bool)Call(null, "ProcessCommandLine", form,
                new[] { "WordCleaner.exe", "/silent", "/recurse", "/folder:C:\\in", "/out:C:\\out\\a.pdf", "/type:pdf", "/dryrun", "a.docx" }));
            Assert.False(windowed);
            Assert.True((bool)Field(form, "IncludeSubfolders"));
            Assert.True((bool)Field(form, "isDryRun"));
            Assert.Equal("C:\\in", Field(form, "CustomFolder"));
            Assert.Equal("C:\\out\\a.pdf", Field(form, "ProfileName"));
            Assert.Equal(OutputType.PDF, Field(form, "outputType"));
            Assert.Equal(new object[] { "a.docx" }, ((ArrayList)Field(form, "droppedFiles")).ToArray());
            form.Dispose();
        }

        [Fact]
        public void FileAddedTwiceIsReportedAndListedOnce()
        {
            MainEasyForm form = NewForm();
            string file = Path.Combine(Path.GetTempPath(), "maintest-" + Guid.NewGuid().ToString("N") + ".docx");
            File.WriteAllText(file, "x");
            string written = InConsoleMode(() =>
            {
                Call(form, "AddFilesToGrid", (object)new[] { file });
                Call(form, "AddFilesToGrid", (object)new[] { file });
            });
            Assert.Contains(file, written);
            Assert.Equal(1, ((SuperGridControl)Field(form, "FileGrid")).PrimaryGrid.Rows.Count);
            Assert.Equal(1, form._settings.InputFileList.Count);
            File.Delete(file);
            form.Dispose();
        }

        [Fact]
        public void RowShowsTheOutputNameOfItsFile()
        {
            MainEasyForm form = NewForm();
            string file = Path.Combine(Path.GetTempPath(), "maintest-" + Guid.NewGuid().ToString("N") + ".docx");
            File.WriteAllText(file, "x");
            string expected = Path.GetFileName(form._converters.ComputeOutputPath(file, form._settings, ""));
            InConsoleMode(() => Call(form, "AddFilesToGrid", (object)new[] { file }));
            GridRow row = (GridRow)((SuperGridControl)Field(form, "FileGrid")).PrimaryGrid.Rows[0];
            Assert.Equal(expected, row.Cells[1].Value);
            Assert.Equal(Path.GetFileName(file), row.Cells[0].Value);
            File.Delete(file);
            form.Dispose();
        }
    }
}
