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


        // Answers every InputBoxDialog the action opens with the given text (OK); other modal boxes are closed.
        private static void Answering(string text, Action action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms)
                {
                    if (box is InputBoxDialog && box.Visible)
                    {
                        ((TextBox)typeof(InputBoxDialog).GetField("txtInput", Any).GetValue(box)).Text = text;
                        ((Button)typeof(InputBoxDialog).GetField("btnOK", Any).GetValue(box)).PerformClick();
                        return;
                    }
                    if (box.Modal && !(box is MainEasyForm))
                    {
                        box.Close();
                        return;
                    }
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
        }

        private static string NewFile(string text)
        {
            string file = Path.Combine(Path.GetTempPath(), "maintest-" + Guid.NewGuid().ToString("N") + ".docx");
            File.WriteAllText(file, text);
            return file;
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
            Assert.Equal("C:\\out\\a.pdf", Field(form, "OutputFileName"));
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
                // A browsed folder without files of an enabled format adds an empty list.
                Call(form, "AddFilesToGrid", (object)new string[0]);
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

        [Fact]
        public void ClosedWindowReopensWithItsSizeAndPlace()
        {
            MainEasyForm form = NewForm();
            form.Show();
            form.Size = new System.Drawing.Size(713, 517);
            form.Location = new System.Drawing.Point(31, 47);
            form.Close();
            MainEasyForm again = NewForm();
            again.Show();
            Assert.Equal(new System.Drawing.Size(713, 517), again.Size);
            Assert.Equal(new System.Drawing.Point(31, 47), again.Location);
            again.Close();
        }

        // Clicks the named item of the main window's context menus.
        private static void Click(MainEasyForm form, string item)
        {
            ((ToolStripMenuItem)Field(form, item)).PerformClick();
        }

        [Fact]
        public void ProfileFilesAreCreatedEditedDuplicatedRenamedAndDeleted()
        {
            MainEasyForm form = NewForm();
            OutputFolder folder = (OutputFolder)Field(form, "baseFolder");
            string name = "maintest" + Guid.NewGuid().ToString("N");
            Answering(name, () => Click(form, "addProfileMenuItem"));
            Assert.True(File.Exists(folder.BuildFilePath(name)));
            // The chooser's file pattern is hidden, so the list stays empty: select the file as the list would.
            typeof(MainEasyForm).GetField("OutputPath", Any).SetValue(form, folder.BuildFilePath(name));
            Click(form, "editProfileMenuItem");
            TemplateManagement editor = (TemplateManagement)Field(form, "templateManager");
            Assert.True(editor.Visible);
            editor.Dispose();
            Answering(name + "b", () => Click(form, "duplicateMenuItem"));
            Assert.Equal(File.ReadAllText(folder.BuildFilePath(name)), File.ReadAllText(folder.BuildFilePath(name + "b")));
            typeof(MainEasyForm).GetField("OutputPath", Any).SetValue(form, folder.BuildFilePath(name + "b"));
            Answering(name + "c", () => Click(form, "renameMenuItem"));
            Assert.False(File.Exists(folder.BuildFilePath(name + "b")));
            Assert.True(File.Exists(folder.BuildFilePath(name + "c")));
            InConsoleMode(() => Click(form, "deleteMenuItem"));
            Assert.False(File.Exists(folder.BuildFilePath(name + "c")));
            File.Delete(folder.BuildFilePath(name));
            form.Dispose();
        }

        [Fact]
        public void GridRowsAreInsertedMovedDeletedCopiedAndRenamed()
        {
            MainEasyForm form = NewForm();
            string a = NewFile("text of a"), b = NewFile("text of b"), c = NewFile("text of c");
            InConsoleMode(() => Call(form, "AddFilesToGrid", (object)new[] { a, b, c }));
            GridPanel grid = ((SuperGridControl)Field(form, "FileGrid")).PrimaryGrid;
            Func<int, object> nameAt = i => ((GridRow)grid.Rows[i]).Cells[0].Value;
            MyGridRadialMenuEditControl menu = (MyGridRadialMenuEditControl)((GridRow)grid.Rows[0]).Cells[3].Value;
            Action<int, int> click = (row, item) =>
            {
                grid.ClearSelectedCells();
                grid.SetSelectedRows(row, 1, true);
                typeof(MyGridRadialMenuEditControl).GetMethod("OnMenuItemClick", Any).Invoke(menu, new object[] { menu.Items[item], EventArgs.Empty });
            };
            click(0, 5);    // down
            Assert.Equal(Path.GetFileName(b), nameAt(0));
            Assert.Equal(b, form._settings.AllFiles[0]);
            click(2, 2);    // add below
            Assert.Equal(4, grid.Rows.Count);
            Assert.Equal("", form._settings.AllFiles[3]);
            click(3, 1);    // delete
            Assert.Equal(3, grid.Rows.Count);
            grid.ClearSelectedCells();
            grid.SetSelectedRows(0, 2, true);
            Click(form, "removeFileMenuItem");    // the first selected row only
            Assert.Equal(new object[] { a, c }, form._settings.AllFiles.ToArray());
            grid.ClearSelectedCells();
            grid.SetSelectedRows(1, 1, true);
            Click(form, "copyFileMenuItem");
            Assert.Equal("text of c", Clipboard.GetText());
            GridCell output = ((GridRow)grid.Rows[1]).Cells[1];
            output.Value = "renamed.pdf";
            var edit = new GridEditEventArgs(grid, output);
            InConsoleMode(() => Call(form, "ValidateOutputPathEdit", form, edit));
            Assert.False(edit.Cancel);
            Assert.EndsWith("renamed.pdf", (string)form._settings.mapOutputFilePathToTempFilePath[1]);
            Call(form, "PrepareOutputFiles");
            Assert.EndsWith("renamed.pdf", (string)form._settings.OutputFilesPath[1]);
            // Clearing the grid lets its files be added again.
            ((DevComponents.DotNetBar.ButtonItem)Field(form, "runButton")).RaiseClick();
            string written = InConsoleMode(() => Call(form, "AddFilesToGrid", (object)new[] { c }));
            Assert.DoesNotContain(c, written);
            Assert.Equal(new object[] { c }, form._settings.InputFileList.ToArray());
            foreach (string file in new[] { a, b, c })
                File.Delete(file);
            form.Dispose();
        }

        // The conversion itself stops at "choose a profile": the profile list stays empty while the
        // profile file pattern is a hidden string.
        [Fact]
        public void ClipboardTextBecomesADocumentRow()
        {
            MainEasyForm form = NewForm();
            Clipboard.SetText("clipboard words");
            bool converted = false;
            InConsoleMode(() => converted = form.ConvertClipboard(0));
            Assert.True(converted);
            Assert.Equal(1, form._settings.InputFileList.Count);
            Assert.Equal("clipboard words", File.ReadAllText((string)form._settings.InputFileList[0]));
            form.Dispose();
        }

        [Fact]
        public void CommandLineStartOfAnUnregisteredCopyStops()
        {
            Assert.True(Environment.GetCommandLineArgs().Length > 1);
            MethodInfo main = typeof(MainEasyForm).GetMethod("Main", Any);
            try
            {
                Answering("", () => main.Invoke(null, null));
            }
            finally
            {
                Application.ThreadException -= (System.Threading.ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(System.Threading.ThreadExceptionEventHandler), typeof(MainEasyForm).GetMethod("ThreadExceptionHandler", Any));
                AppDomain.CurrentDomain.UnhandledException -= (UnhandledExceptionEventHandler)Delegate.CreateDelegate(typeof(UnhandledExceptionEventHandler), typeof(MainEasyForm).GetMethod("UnhandledExceptionHandler", Any));
            }
            Assert.Equal(RegisteredAppType.Unregistered, LicenseStatusSource.GetAppType());
            foreach (Form open in Application.OpenForms)
                Assert.IsNotType<MainEasyForm>(open);
        }

        [Fact]
        public void LogWindowShowsColouredLinesAndHidesOnClose()
        {
            MainEasyForm form = NewForm();
            ConversionLogForm log = (ConversionLogForm)Field(form, "conversionLogForm");
            Call(form, "ShowConversionLog", form, EventArgs.Empty);
            Assert.True(log.Visible);
            form.AddAlertLineToConvertingLog("alert line");
            form.AddErrorLineToConvertingLog("error line");
            log.RichText.Select(log.RichText.Text.IndexOf("alert"), 5);
            Assert.Equal(System.Drawing.Color.DarkOrange.ToArgb(), log.RichText.SelectionColor.ToArgb());
            log.RichText.Select(log.RichText.Text.IndexOf("error"), 5);
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), log.RichText.SelectionColor.ToArgb());
            log.Close();
            Assert.False(log.Visible);
            Assert.False(log.IsDisposed);
            form.Dispose();
        }
    }
}
