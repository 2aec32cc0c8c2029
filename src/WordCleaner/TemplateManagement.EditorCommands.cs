using DevComponents.DotNetBar;
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace WordCleaner
{
    /// <summary>
    /// The form to create new or edit templates.
    /// </summary>
    public partial class TemplateManagement : Office2007Form
    {
        //-------------------------------------------------
        #region Load

        /*
         * If the template type selector gets changed, we need to show and reset the correct controls on the form
         */
        private void OnTemplateSelectionChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, including after
            // ResetTemplateSelection, and then nothing changes.
            if(LanguageComboBox.SelectedIndex >= 0)
            {
                if(LanguageComboBox.SelectedIndex == 0)
                {
                    FillPresetList();
                }
                else
                {
                    FillFileTypeList();
                }

                bool visArg = true;

                // Rows of the grid follow the order of the type selector's items. Columns 1, 2, 3
                // and 4 hold the hint for each of the four value boxes.
                string tmp = OutputFolder.LocalizedTextGrid[LanguageComboBox.SelectedIndex, 1];
                toolTip.SetToolTip(DescriptionTextBox, tmp);
                DescriptionTextBox.WatermarkText = tmp;

                // An empty hint means the type has no such value. The box and its label are
                // hidden, and InsertTemplateIntoEditor then leaves that value out.
                if(tmp.Length < 1)
                {
                    visArg = false;
                }

                DescriptionTextBox.Visible = visArg;
                FirstValueLabel.Visible = visArg;

                // The flag is reset before each field because the previous field may have cleared
                // it.
                visArg = true;

                tmp = OutputFolder.LocalizedTextGrid[LanguageComboBox.SelectedIndex, 2];
                toolTip.SetToolTip(PathTextBox, tmp);
                PathTextBox.WatermarkText = tmp;

                if (tmp.Length < 1)
                {
                    visArg = false;
                }

                PathTextBox.Visible = visArg;
                CategoryLabel.Visible = visArg;

                visArg = true;

                tmp = OutputFolder.LocalizedTextGrid[LanguageComboBox.SelectedIndex, 3];
                toolTip.SetToolTip(NameTextBox, tmp);
                NameTextBox.WatermarkText = tmp;

                if (tmp.Length < 1)
                {
                    visArg = false;
                }

                NameTextBox.Visible = visArg;
                DescriptionLabel.Visible = visArg;

                visArg = true;

                tmp = OutputFolder.LocalizedTextGrid[LanguageComboBox.SelectedIndex, 4];
                toolTip.SetToolTip(FourthValueBox, tmp);
                FourthValueBox.WatermarkText = tmp;

                if (tmp.Length < 1)
                {
                    visArg = false;
                }

                FourthValueBox.Visible = visArg;
                FourthValueLabel.Visible = visArg;
            }
        }

        /*
         * Reset the type selector and clear the value fields and their watermarks
         */
        private void ResetTemplateSelection(object sender, EventArgs e)
        {
            LanguageComboBox.SelectedIndex = -1;

            DescriptionTextBox.Text = "";
            DescriptionTextBox.WatermarkText = "";
            PathTextBox.Text = "";
            PathTextBox.WatermarkText = "";
            NameTextBox.Text = "";
            NameTextBox.WatermarkText = "";
            FourthValueBox.Text = "";
            FourthValueBox.WatermarkText = "";
        }

        /*
         * If the type selector still shows the placeholder text, clear it
         */
        private void ClearPlaceholderText(object sender, EventArgs e)
        {
            if(LanguageComboBox.Text == PlaceholderText)
            {
                LanguageComboBox.Text = "";
            }
        }

        /*
         * Ignore all key presses on the select box. Prevent user from being able to type in it
         */
        private void SuppressKey(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            return;
        }

        private void AppendInsertToFirstValue(object sender, EventArgs e)
        {
            DescriptionTextBox.Text += CategoryComboBox.Text;
        }

        private void AppendInsertToSecondValue(object sender, EventArgs e)
        {
            PathTextBox.Text += CategoryComboBox.Text;
        }

        private void AppendInsertToThirdValue(object sender, EventArgs e)
        {
            NameTextBox.Text += CategoryComboBox.Text;
        }

        /*
         * When the insert button is pressed, the selected template type and the visible fields
         * are stitched together into a string and appended to the editor.
         */
        private void InsertTemplateIntoEditor(object sender, EventArgs e)
        {
            if(LanguageComboBox.SelectedIndex >= 0)
            {
                var buildFrom = "";

                buildFrom = LanguageComboBox.Items[LanguageComboBox.SelectedIndex].ToString() + "\r\n";

                // Only visible boxes contribute, so the written line matches the fields of the
                // chosen type.
                if (DescriptionTextBox.Visible == true)
                {
                    buildFrom += ResourceLookup.GetResourceString(46849) + DescriptionTextBox.Text + ResourceLookup.GetResourceString(46849);
                }

                if (PathTextBox.Visible == true)
                {
                    buildFrom += ResourceLookup.GetResourceString(46863) + PathTextBox.Text + ResourceLookup.GetResourceString(46849);
                }

                if(NameTextBox.Visible == true)
                {
                    buildFrom += ResourceLookup.GetResourceString(46863) + NameTextBox.Text + ResourceLookup.GetResourceString(46849);
                }

                if (FourthValueBox.Visible == true)
                {
                    buildFrom += ResourceLookup.GetResourceString(46863) + FourthValueBox.Text + ResourceLookup.GetResourceString(46849);
                }

                buildFrom += "END_DATA";

                //Insert into the template box
                PageEditor.AppendText(buildFrom);
                PageEditor.Focus();
                PageEditor.Scrolling.ScrollToLine(PageEditor.Lines.Count - 1);
            }
        }

        private void ShowDocumentation(object sender, EventArgs e)
        {
            ShowHelpTopic(sender, e);
        }

        /*
         * Look at the current line of the editor to find the template type it starts with,
         * select that type and split the line to fill the value fields.
         */
        private void SelectTemplateFromEditor()
        {
            var split = new string[0];
            var line = PageEditor.Lines.Current.Text;
            var found = false;

            // The first grid row whose column 0 plus the suffix starts the line wins. The order of
            // rows therefore decides between type names that share a prefix.
            for (var z = 0; z < OutputFolder.LocalizedTextGrid.GetLength(0); z++)
            {
                if (line.StartsWith(OutputFolder.LocalizedTextGrid[z, 0] + ResourceLookup.GetResourceString(46871)))
                {
                    LanguageComboBox.SelectedIndex = z;
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                return;
            }

            line = line.Replace(ResourceLookup.GetResourceString(46869), ResourceLookup.GetResourceString(46864));
            split = line.Split((char)ConstantTables.GetInt(286));

            // Only the odd pieces 1, 3, 5 and 7 are read, in the same order
            // InsertTemplateIntoEditor writes the values. A shorter line leaves the later fields
            // with whatever text they already held.
            if (split.Length > 1)
            {
                DescriptionTextBox.Text = split[1].Replace(ResourceLookup.GetResourceString(46864), ResourceLookup.GetResourceString(46886));
            }

            if(split.Length > 3)
            {
                PathTextBox.Text = split[3].Replace(ResourceLookup.GetResourceString(46864), ResourceLookup.GetResourceString(46886));
            }

            if(split.Length > 5)
            {
                NameTextBox.Text = split[5].Replace(ResourceLookup.GetResourceString(46864), ResourceLookup.GetResourceString(46886));
            }

            if(split.Length > 7)
            {
                FourthValueBox.Text = split[7].Replace(ResourceLookup.GetResourceString(46864), ResourceLookup.GetResourceString(46886));
            }

            // A line with more pieces than four values give is reported after the fields have
            // been filled.
            if(split.Length > 9)
            {
                MessageBoxEx.Show(ResourceLookup.GetResourceString(46884), MessageCaptions.SecondaryValue);
                return;
            }
        }

        /*
         * If the current line of the editor is a template line, select it and remove it
         */
        private void SelectCurrentTemplateLine(object sender, EventArgs e)
        {
            var line = PageEditor.Lines.Current.Text;

            for (var z = 0; z < OutputFolder.LocalizedTextGrid.GetLength(0); z++)
            {
                if (line.StartsWith(OutputFolder.LocalizedTextGrid[z, 0] + ResourceLookup.GetResourceString(47093)))
                {
                    // Selecting the line and then clearing the selection deletes that line's text.
                    // Lines that start with no template type are left alone.
                    PageEditor.Lines.Current.Select();
                    PageEditor.Selection.Clear();
                    return;
                }
            }
        }

        private void ShowHelpTopic(object sender, EventArgs e)
        {
            Help.ShowHelp(this, ResourceLookup.GetResourceString(47091));
        }
        #endregion
        //-------------------------------------------------
        #region CloseOpenFunctions

        //When closing, delete the files created this session and hide the form instead of closing it.
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            SaveLayout();

            foreach (string file in OpenedFiles)
            {
                if (File.Exists(file))
                {
                    // Each delete is tried on its own so that one locked file does not stop the
                    // rest. A file that fails is still dropped from the list and is not retried.
                    try
                    {
                        File.Delete(file);

                        // Each preview may also leave a folder next to it, built from the file's
                        // name, which is removed recursively.
                        var folder = Path.GetDirectoryName(file) + ResourceLookup.GetResourceString(46853) + Path.GetFileNameWithoutExtension(file);

                        if (Directory.Exists(folder))
                        {
                            Directory.Delete(folder, true);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            OpenedFiles = new ArrayList();

            // Cancelling and hiding keeps the same form instance for reuse. The list is reset
            // above so the next session starts with no files. Other close reasons (application
            // exit, shutdown) let the form close.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            if (e.Cancel)
                Hide();
        }

        //Open the browse for file dialog
        private void BrowseTemplateFile(object sender, EventArgs e)
        {
            // The dialog is shared, so the previous file name is cleared before showing it.
            FileOpenDialog.FileName = "";
            var dialog = FileOpenDialog; //just keep the variable short

            dialog.Filter = DocumentConverter3.GetDialogFilters();
            dialog.Multiselect = false;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FilePathBox.Text = dialog.FileName;
            }
        }

        /*
         * Convert the selected file with the template in the editor and show the result
         */
        private void OpenAndPreviewFile(object sender, EventArgs e)
        {
            // While this option is checked no preview is made; only the message is shown.
            if (KeepSourceFilesCheckBox.Checked)
            {
                MessageBoxEx.Show(ResourceLookup.GetResourceString(47016), MessageCaptions.TertiaryValue);
                return;
            }

            if (File.Exists(FilePathBox.Text))
            {
                Cursor = Cursors.WaitCursor;

                try
                {
                    SaveLayout();

                    var content = ConvertEncoding(PageEditor.Text, Encoding.UTF8, Settings.InputEncoding);

                    CurrentOutputPath = GetConvertedFilePathForTemplateCode(FilePathBox.Text, content);

                    // Keeping one entry per path means the close handler visits each preview once.
                    if (!OpenedFiles.Contains(CurrentOutputPath))
                    {
                        OpenedFiles.Add(CurrentOutputPath);
                    }

                    PreviewOutputEditor.Text = File.ReadAllText(CurrentOutputPath, Settings.InputEncoding);
                    PreviewBrowser.Navigate(CurrentOutputPath);
                    FooterEditorInfoButtonFive.Enabled = true;
                }
                catch (IOException err)
                {
                    // The cursor is reset here because a rethrow skips the reset after the try
                    // block. Errors whose message does not match are passed on.
                    Cursor = Cursors.Default;
                    if (!err.Message.StartsWith("The specified drive (Drive Letter): "))
                    {
                        throw;
                    }
                    else
                    {
                        MessageBoxEx.Show("Sorry, we cannot read that template file. This may be a bug within WCP. Please, report this error and attach the file you were attempting to select.", MessageCaptions.PrimaryValue);
                    }
                }
                catch (COMException err)
                {
                    Cursor = Cursors.Default;
                    if (!err.Message.Contains("A reference to a floppy or CD drive has been passed in"))
                    {
                        throw;
                    }
                    else
                    {
                        MessageBoxEx.Show("It looks like you are trying to open a file from a floppy or CD rom drive. We cannot convert files on floppy or CD drive(s) currently.", MessageCaptions.PrimaryValue);
                    }
                }
                catch (CacheException err)
                {
                    Cursor = Cursors.Default;
                    ErrorLogger.LogToFile(err.ToString());
                    MessageBoxEx.Show(err.Message, MessageCaptions.PrimaryValue);
                }
                Cursor = Cursors.Default;
                return;
            }
            MessageBoxEx.Show("File does not exist. Please select a valid path.", MessageCaptions.PrimaryValue);
        }
        #endregion
        //-------------------------------------------------
        #region Save

        /*
         * This saves the template back to its file.
         */
        private void SaveTemplate()
        {
            // When the setting is off, the file is saved without asking. When it is on, the dialog
            // is shown and the save goes ahead only on the matching result.
            if (!AppSettings.GetBool(SettingKeys.ShowSaveTemplateWarning) || SaveWarningForm.ShowDialog() == DialogResult.OK)
            {
                // The editor text is converted from UTF-8 to the input encoding, then written with
                // that same encoding.
                var content = ConvertEncoding(PageEditor.Text, Encoding.UTF8, Settings.InputEncoding);

                File.WriteAllText(CurrentFilePath, content, Settings.InputEncoding);

                ClearModifiedFlags();

                MainForm.AfterSaveTemplate();
            }
        }

        /*
         * Converts the given file with the given template source code into a temporary file
         * and returns the path of the converted file.
         */
        public string GetConvertedFilePathForTemplateCode(string fileName, string templateSourceCode)
        {
            TextCleaner cleaner = null;
            string docName = null, outPath = null;
            var oldTemplates = MainForm._converters;

            cleaner = new TextCleaner(ref converterOptions);
            cleaner.Options = new DocumentConverter3();
            cleaner.ParseOptions(templateSourceCode);

            // The main form's converters are swapped for the preview and restored below, also
            // when the conversion throws.
            MainForm._converters = cleaner.Options;

            var name = Path.GetFileNameWithoutExtension(fileName);
            // The output name depends only on the input file name, so previews of the same name
            // overwrite each other. Example: "report.docx" with TxtOutputCheckBox checked
            // becomes "<temp>\report.html". The .html extension takes precedence over .tex, and
            // .tex over .rtf.
            outPath = Path.GetTempPath() + name;

            // preview html
            if (TxtOutputCheckBox.Checked)
                outPath += ".html";
            else
            {
                // preview rtf or latex
                if (AlternateModeCheckBox.Checked) outPath += ".tex";
                else outPath += ".rtf";
            }

            // The template source goes to a randomly named file so that concurrent previews do not
            // share a file. It is deleted once the conversion returns.
            var folder = new OutputFolder();
            docName = folder.OutputPath + Path.GetRandomFileName();

            File.WriteAllText(docName, templateSourceCode, cleaner.Options.OutputEncoding);

            Cursor = Cursors.WaitCursor;

            try
            {
                MainForm.ConvertSingleFile(fileName, outPath, docName, cleaner);
            }
            finally
            {
                File.Delete(docName);

                MainForm._converters = oldTemplates;

                Cursor = Cursors.Default;
            }

            return outPath;
        }

        /*
         * If the template name was changed, rename the template file before saving.
         */
        private bool RenameTemplateFile()
        {
            if (Path.GetFileNameWithoutExtension(CurrentFilePath) != FileNameBox.Text)
            {
                var cPath = Path.GetDirectoryName(CurrentFilePath);
                // Example: "C:\T\old" plus the name "new" gives "C:\T\new" followed by
                // OutputFolder.FileExtension.
                var numPath = cPath + Path.DirectorySeparatorChar + FileNameBox.Text + OutputFolder.FileExtension;

                // File.Move does not overwrite, so an existing target is reported instead of
                // attempting the move.
                if (!File.Exists(numPath))
                {
                    File.Move(CurrentFilePath, numPath);

                    CurrentFilePath = numPath;
                    MainForm.FillTemplates();
                    MainForm.SetTemplateInTemplatesDropDownList(System.IO.Path.GetFileNameWithoutExtension(CurrentFilePath));
                    return true;
                }
                else
                {
                    MessageBoxEx.Show("The specified template name already exists, so the template file could not be renamed. Please specify another name.", MessageCaptions.PrimaryValue);
                }

                // On failure the first tabs are shown and the name box is focused so the user can
                // correct the name. Returning false tells the caller not to save.
                MainTabControl.SelectedTabIndex = 0;
                OptionTabs.SelectedTabIndex = 0;
                FileNameBox.Focus();
                return false;
            }

            return true;
        }
        #endregion
        //-------------------------------------------------
        #region TextOps

        //When the undo button is pressed
        private void UndoEdit(object sender, EventArgs e)
        {
            if (PageEditor.UndoRedo.CanUndo)
            {
                PageEditor.UndoRedo.Undo();
            }
        }

        private void NoOpHandler(object sender, EventArgs e)
        {
        }

        private void ShowDocumentationLink(object sender, EventArgs e)
        {
            ShowHelpTopic(sender, e);
        }
        #endregion

        private void BrowseOutputFolder(object sender, EventArgs e)
        {
            // The folder dialog is shared with BrowseImageFolder. When the box holds no existing
            // folder, the dialog opens at its last path.
            if(Directory.Exists(DefaultFolderTextBox.Text))
            {
                FolderDialog.SelectedPath = DefaultFolderTextBox.Text;
            }

            if (FolderDialog.ShowDialog() == DialogResult.OK)
            {
                DefaultFolderTextBox.Text = FolderDialog.SelectedPath;
            }
        }

        private void BrowseImageFolder(object sender, EventArgs e)
        {
            if (Directory.Exists(ExtensionTextBox.Text))
            {
                FolderDialog.SelectedPath = ExtensionTextBox.Text;
            }

            if (FolderDialog.ShowDialog() == DialogResult.OK)
            {
                ExtensionTextBox.Text = FolderDialog.SelectedPath;
            }
        }
    }
}
