/*
 * Runs the main form's template and file-list commands: importing, duplicating, renaming and
 * deleting template files, and opening, copying or removing files listed in the grid. Template
 * commands act on the file at OutputPath. They build a target path with baseFolder.BuildFilePath
 * and check the disk before copying, moving or deleting. On success they call FillTemplates and
 * then reselect the affected entry. Grid commands turn a row's Index into a position in
 * _settings.AllFiles and AllLocalFiles, so these lists must stay in step with the grid rows,
 * including when rows are removed. Problems are reported through ErrorNotifier using looked-up
 * resource strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;

namespace WordCleaner
{
    public partial class MainEasyForm
    {
        /// <summary>
        /// Add file into list files for convert using explorer
        /// </summary>
        private void ImportProfileFiles()
        {
            // Clears any earlier selection so the dialog opens empty; the filter is three resource
            // strings joined with nothing added between them, so together they must form a valid
            // Filter value.
            openFileDialog.FileName = "";
            string filter = ResourceLookup.GetResourceString(291);
            filter += ResourceLookup.GetResourceString(316);
            filter += ResourceLookup.GetResourceString(314);
            openFileDialog.Filter = filter;
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // CopyFilesToOutput returns a single path even when several files were chosen;
                // FillTemplates runs first so that its name, without extension, is already in the
                // dropdown when it is selected.
                string openFilesPath = baseFolder.CopyFilesToOutput(openFileDialog.FileNames, _settings);
                FillTemplates();
                SetTemplateInTemplatesDropDownList(Path.GetFileNameWithoutExtension(openFilesPath));
            }

        }

        /// <summary>
        /// Save file as a copy of source
        /// </summary>
        private void DuplicateTemplate()
        {
            // An empty OutputPath means no template is loaded, so there is nothing to duplicate
            // and message 523 is shown instead.
            if (OutputPath.Length > 0)
            {
                // The prompt is pre-filled with the current template name without its extension,
                // as a starting point for the new name.
                InputBoxDialog inp = new InputBoxDialog(ResourceLookup.GetResourceString(450),
                    ResourceLookup.GetResourceString(485), Path.GetFileNameWithoutExtension(OutputPath));
                if (inp.ShowDialog() != DialogResult.OK)
                {
                    return;   //User press cancell button - exit
                }
                var newFileName = inp.InputResponse;
                // The checks use the trimmed text, so "   " is rejected as empty and " Report "
                // counts as the same name as an existing "Report" template.
                if (newFileName.Trim().Length == 0)
                {
                    ErrorNotifier.Show(ResourceLookup.GetResourceString(495), MessageCaptions.PrimaryValue);
                    return;
                }
                if (newFileName.Trim() == Path.GetFileNameWithoutExtension(OutputPath))
                {
                    ErrorNotifier.Show(ResourceLookup.GetResourceString(390), MessageCaptions.PrimaryValue);
                    return;
                }

                // The trimmed name becomes the full path that both the existence check and the
                // copy use.
                newFileName = baseFolder.BuildFilePath(newFileName.Trim());

                // An existing target is refused here; File.Copy without an overwrite flag would
                // otherwise throw on it.
                if (File.Exists(newFileName))
                {
                    ErrorNotifier.Show(ResourceLookup.GetResourceString(432), MessageCaptions.PrimaryValue);
                    return;
                }

                try
                {
                    var fileName = OutputPath;
                    // The copy is made from the file on disk, so edits that have not been saved to
                    // OutputPath are not included in the new template.
                    System.IO.File.Copy(fileName, newFileName);
                    FillTemplates();
                    SetTemplateInTemplatesDropDownList(Path.GetFileNameWithoutExtension(newFileName));

                    FillTemplates();
                }
                catch (Exception ex)
                {
                    // Any exception from the copy or the list refresh is reported with its message
                    // appended to the resource text.
                    ErrorNotifier.Show(ResourceLookup.GetResourceString(631) + ex.Message, MessageCaptions.PrimaryValue);
                }
            }
            else
            {
                ErrorNotifier.Show(ResourceLookup.GetResourceString(523), MessageCaptions.SecondaryValue);
            }
        }

        /// <summary>
        /// Rename file
        /// </summary>
        private void RenameTemplate()
        {
            // There is no else branch, so with an empty OutputPath the command does nothing and
            // shows no message.
            if (OutputPath.Length > 0)
            {
                var oldFileName = OutputPath;

                // The old file is checked before the name prompt, so the user is never asked to
                // rename a file that is already gone.
                if (!File.Exists(oldFileName))
                {
                    ErrorNotifier.Show(oldFileName + ResourceLookup.GetResourceString(880), MessageCaptions.SecondaryValue);
                    return;
                }

                InputBoxDialog inp = new InputBoxDialog(ResourceLookup.GetResourceString(555), ResourceLookup.GetResourceString(714), Path.GetFileNameWithoutExtension(OutputPath));
                if (inp.ShowDialog() != DialogResult.OK)
                {
                    return; //User press cancell button - exit
                }
                var newFileName = inp.InputResponse;
                if (newFileName.Trim().Length == 0)
                {
                    ErrorNotifier.Show(ResourceLookup.GetResourceString(724), MessageCaptions.PrimaryValue);
                    return;
                }

                //If anythig the same to old name - return
                if (newFileName.Trim() == Path.GetFileNameWithoutExtension(OutputPath))
                {
                    ErrorNotifier.Show(ResourceLookup.GetResourceString(751), MessageCaptions.PrimaryValue);
                    return;
                }

                // Same path building as in DuplicateTemplate; the target is checked next because
                // File.Move throws when the destination exists.
                newFileName = baseFolder.BuildFilePath(newFileName.Trim());

                if (File.Exists(newFileName))
                {
                    ErrorNotifier.Show(ResourceLookup.GetResourceString(665), MessageCaptions.PrimaryValue);
                    return;
                }

                try
                {
                    // The list is refilled only after the move succeeds, so a failed move leaves
                    // the dropdown as it was.
                    File.Move(oldFileName, newFileName); //Change file name

                    FillTemplates(); //clear load from editor
                    SetTemplateInTemplatesDropDownList(inp.InputResponse); //Load document to editor
                }
                catch (Exception ex)
                {
                    ErrorNotifier.Show(ResourceLookup.GetResourceString(860) + ex.Message, MessageCaptions.PrimaryValue);
                    return;
                }
            }
        }

        private void DeleteTemplate()
        {
            if (!File.Exists(OutputPath))
            {
                ErrorNotifier.Show(OutputPath + ResourceLookup.GetResourceString(817), MessageCaptions.SecondaryValue);
                return;
            }
            if (ShowMessage(ResourceLookup.GetResourceString(781) + Path.GetFileName(OutputPath) + ResourceLookup.GetResourceString(810), MessageCaptions.DefaultValue, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }

            // The index is taken before FillTemplates rebuilds the list. For example, selected
            // index 4 gives 3, which is reselected afterwards; selected index 1 gives 0, which is
            // not above zero, so no selection is set here.
            var index = choiceComboBox.SelectedIndex - 1;
            var fileToDelete = OutputPath;
            // Checked again because the file may have been removed while the confirmation box was
            // open.
            if (File.Exists(fileToDelete))
            {
                File.Delete(fileToDelete);
                FillTemplates();
                if (index > 0)
                {
                    choiceComboBox.SelectedIndex = index;
                }
            }
        }



        /// <summary>
        /// Refresh template list after templates were saved
        /// </summary>
        public void AfterSaveTemplate()
        {
            try
            {
                // The stored OldTemplatesExist flag is copied into _settings before the list is
                // refilled; only CacheException is caught, and other exceptions propagate.
                _settings.OldTemplatesExists = AppSettings.GetBool(SettingKeys.OldTemplatesExist);
                FillTemplates();

            }
            catch (CacheException ex)
            {
                ExceptionLogger.ShowAndReturnResult(ex.Message, ex.ToString());
            }
        }



        /// <summary>
        /// Show template setting form and allow to edit template parameters
        /// </summary>
        /// <param name="isLoadSeconFile"></param>
        /// <param name="openInPrepare"></param>
        private void ShowTemplateView(bool isLoadSeconFile, bool openInPrepare)
        {
            try
            {
                //Prepare TemplateManagementSettingForm
                if (templateManager == null)
                {
                    // A new TemplateManagement is created on every call and shares _settings by
                    // reference.
                    templateManager = new TemplateManagement(ref _settings);
                }
                else
                {
                    // Any previous instance is closed if visible and then disposed, so only one
                    // manager form exists at a time.
                    if (templateManager.Visible)
                    {
                        templateManager.Close();
                    }
                    templateManager.Dispose();
                    templateManager = new TemplateManagement(ref _settings);
                }

                //Load template files
                if (openInPrepare == false)
                {
                    // Edits the existing template at OutputPath with the current converter
                    // settings.
                    templateManager.ShowDialog(OutputPath, isLoadSeconFile, _converters, this);
                }
                else
                {
                    // For a new template, _converters is replaced by a fresh DocumentConverter3
                    // before the dialog, and the list is refilled afterwards so a newly saved
                    // template appears.
                    _converters = new DocumentConverter3();
                    templateManager.ShowDialogNewTemplate(OutputPath, isLoadSeconFile, _converters, this);
                    FillTemplates();
                }

                // Runs after the modal dialog has returned.
                templateManager.Focus();
            }
            catch (CacheException ex)
            {
                ExceptionLogger.ShowAndReturnResult(ex.Message, ex.ToString());
            }
        }



        /// <summary>
        /// Load file to application - all forms
        /// </summary>
        private void ReloadConverterSettings()
        {
            //Get current output folder
            var currentOutputFolder = _converters.OutputFolder;

            //Load converters
            _converters = LoadConverterSet(OutputPath);

            // The output folder read before the reload is restored only when SuppressUi is set;
            // otherwise the folder from the loaded file applies. A null previous folder also
            // leaves the loaded one in place.
            if (SuppressUi)
            {
                if (currentOutputFolder != null)
                {
                    _converters.OutputFolder = currentOutputFolder;
                }
            }

            // The title shows the template name without extension, e.g. "Clean" for
            // "...\Clean.xml".
            UpdateTitle(Path.GetFileNameWithoutExtension(OutputPath));
            Refresh();
        }



        /// <summary>
        /// Filing list files for programm beginning
        /// </summary>
        private void RefreshFileNames()
        {
            // Row i shows the file name of AllFiles[i], e.g. "C:\in\a.doc" becomes "a.doc";
            // AllFiles must have at least as many entries as the grid has rows.
            for (int i = 0; i < this.FileGrid.PrimaryGrid.Rows.Count; i++ )
            {
                GridRow row = (GridRow)this.FileGrid.PrimaryGrid.Rows[i];
                row.Cells[1].Value = Path.GetFileName(_settings.AllFiles[i].ToString());
            }
        }



        /// <summary>
        /// Load convertors from client settings
        /// </summary>
        /// <returns></returns>
        private DocumentConverter3 LoadConverterSet(string fileName)
        {
            // TextCleaner is used only to load the file and expose its Options; the caller stores
            // the result in _converters.
            TextCleaner userSettingsGetter = new TextCleaner(ref _settings);
            userSettingsGetter.TryLoadSource(fileName);

            return userSettingsGetter.Options;
        }



        /// <summary>
        /// Show message box with converter
        /// </summary>
        /// <param name="mess">Message</param>
        /// <param name="title">Title</param>
        /// <returns></returns>
        private static DialogResult ShowOkMessage(string mess, string title)
        {
            // Wrapper around ShowMessage with a single OK button.
            return ShowMessage(mess, title, MessageBoxButtons.OK);
        }

        private static DialogResult ShowErrorReport(string mess, string title, string string_debug1, string string_debug2)
        {
            // With SuppressUi no form is shown; the message goes to the console only when
            // VerboseConsole is false, and OK is returned so callers carry on as if it had been
            // acknowledged.
            if (SuppressUi)
            {
                if (!VerboseConsole)
                {
                    Console.WriteLine(mess);
                }

                return DialogResult.OK;
            }
            // Otherwise a modal ReportErrorForm shows the message with both debug strings, and its
            // result is returned.
            ReportErrorForm err = new ReportErrorForm(mess, title, string_debug1, string_debug2);
            return err.ShowDialog();
        }



        /// <summary>
        /// Open converter file in external editor
        /// </summary>
        public void EditFileInEditor()
        {
            // A selected row is required even when the converter names its own template file.
            if (this.FileGrid.GetSelectedRows().Count > 0)
            {
                var fileName = "";

                // A template file name set on the converter takes priority over the selected row's
                // file.
                if (!String.IsNullOrEmpty(_converters.FileNameTemplate))
                {
                    fileName = _converters.FileNameTemplate;
                }
                else
                {
                    GridRow selectedRow = this.FileGrid.GetSelectedRows()[0] as GridRow;
                    int index = selectedRow.Index;
                    fileName = _settings.AllFiles[index].ToString();
                }

                if (File.Exists(fileName))
                {
                    // The UseClientEditor setting chooses the built-in editor, which opens the
                    // file with the converter's input and output encodings; otherwise the external
                    // program is started with the path in quotes, so paths with spaces arrive as
                    // one argument.
                    if (AppSettings.GetBool(SettingKeys.UseClientEditor))
                    {
                        EditorForm frmEdt = new EditorForm();
                        frmEdt.LoadFile(fileName, _converters.InputEncoding, _converters.OutputEncoding);
                        frmEdt.ShowDialog();
                    }
                    else
                    {
                        Process.Start(DefaultTextProvider.GetTemplatePath(), "\"" + fileName + "\"");
                    }
                }
                else
                {
                    ErrorNotifier.Show(fileName + ResourceLookup.GetResourceString(970), MessageCaptions.DefaultValue);
                }
            }
            else
            {
                ErrorNotifier.Show(ResourceLookup.GetResourceString(1008), MessageCaptions.DefaultValue);
            }
        }



        /// <summary>
        /// Open converter file with the application associated with it
        /// </summary>
        public void ViewConverterFile()
        {
            if (this.FileGrid.GetSelectedRows().Count > 0)
            {
                // Only the first selected row is used.
                GridRow selectedRow = this.FileGrid.GetSelectedRows()[0] as GridRow;
                int index = selectedRow.Index;
                string fileName = _settings.AllFiles[index].ToString();

                if (File.Exists(fileName))
                {
                    // Starting a file path opens it with the program associated with its type.
                    Process.Start(fileName);
                }
                else
                {
                    ErrorNotifier.Show(fileName + ResourceLookup.GetResourceString(928), MessageCaptions.SecondaryValue);
                }
            }
            else
            {
                ErrorNotifier.Show(ResourceLookup.GetResourceString(1107), MessageCaptions.DefaultValue);
            }
        }



        /// <summary>
        /// Delete selected rows
        /// </summary>
        /// <param name="onlyFirst">True - only first selected row</param>
        public void DeleteSelectedFilesFromGrid(bool onlyFirst = true)
        {
            if (this.FileGrid.GetSelectedRows().Count > 0)
            {
                List<int> listOfRowIndexesToDelete = new List<int>();

                // With onlyFirst true the loop stops after the first selected row; otherwise every
                // selected row is collected.
                foreach (GridRow row in this.FileGrid.PrimaryGrid.SelectedRows)
                {
                    // The unsaved conversion parameters are keyed by the AllFiles entry and are
                    // removed while that entry still exists.
                    _settings.AllProfilesConversionParametersBeforeSave.Remove(_settings.AllFiles[row.Index]);

                    // The backup entry is keyed by the AllLocalFiles path, so it is looked up and
                    // removed before the lists drop that path. AllFiles and AllLocalFiles are
                    // indexed by grid row here.
                    if (_settings.AllLocalBackupFiles.ContainsKey(_settings.AllLocalFiles[row.Index].ToString()))
                    {
                        _settings.AllLocalBackupFiles.Remove(_settings.AllLocalFiles[row.Index].ToString());

                    }

                    listOfRowIndexesToDelete.Add(row.Index);

                    if (onlyFirst)
                    { break; }
                }

                //Sort indexes and reverse to delete rows properly from bottom
                listOfRowIndexesToDelete.Sort();
                // Indexes are removed from the highest down. For rows 2 and 5, 5 goes first;
                // removing 2 first would move the old row 5 to index 4.
                listOfRowIndexesToDelete.Reverse();
                foreach (var rowIndex in listOfRowIndexesToDelete)
                {
                    // RemoveRowFiles runs before the grid row is removed, while the index still
                    // points at the same list entries.
                    RemoveRowFiles(rowIndex); //Lists follow the rows, also from the bottom
                    this.FileGrid.PrimaryGrid.Rows.RemoveAt(rowIndex);
                }
            }
            else
            {
                ErrorNotifier.Show(ResourceLookup.GetResourceString(1027), MessageCaptions.DefaultValue);
            }
        }



		/// <summary>
		/// Open selected file directory in explorer
		/// </summary>
		public void OpenSelectedFileFolder()
		{
            // Only the first selected row is used.
            if (this.FileGrid.GetSelectedRows().Count > 0)
            {
                GridRow row = this.FileGrid.GetSelectedRows()[0] as GridRow;
                string fileName = (string)_settings.AllFiles[row.Index];
                if (!File.Exists(fileName))
                {
                    // When the path in AllFiles is missing, the local copy at the same index is
                    // used instead.
                    fileName = (string)_settings.AllLocalFiles[row.Index];
                }

                string dir = Path.GetDirectoryName(fileName);

                // The folder is opened only if it exists; otherwise its path is reported.
                if (Directory.Exists(dir))
                {
                    Process.Start(dir);
                }
                else
                {
                    ErrorNotifier.Show(dir + ResourceLookup.GetResourceString(1075), MessageCaptions.DefaultValue);
                }
            }
            else
            {
                ErrorNotifier.Show(ResourceLookup.GetResourceString(1238), MessageCaptions.DefaultValue);
            }
		}



        /// <summary>
        /// Copy selected file to clipboard
        /// </summary>
        public void CopySelectedFileToClipboard()
        {
            if (this.FileGrid.GetSelectedRows().Count > 0)
            {
                GridRow row = this.FileGrid.GetSelectedRows()[0] as GridRow;
                string fileName = (string)_settings.AllFiles[row.Index];

                if (File.Exists(fileName))
                {
                    // The file is always read as UTF-8, whatever encoding it was saved in.
                    string content = File.ReadAllText(fileName, System.Text.Encoding.UTF8);
                    Clipboard.SetText(content);
                }
                else
                {
                    // The local copy at the same index is checked next.
                    fileName = (string)_settings.AllLocalFiles[row.Index];
                    if (File.Exists(fileName))
                    {
                        var content = File.ReadAllText(fileName, System.Text.Encoding.UTF8);
                        Clipboard.SetText(content);
                    }
                    else
                    {
                        // fileName now holds the local path, so that is the path named in the
                        // message.
                        ErrorNotifier.Show(fileName + ResourceLookup.GetResourceString(1158), MessageCaptions.DefaultValue);
                    }
                }
            }
            else
            {
                ErrorNotifier.Show(ResourceLookup.GetResourceString(1193), MessageCaptions.DefaultValue);
            }
        }



        private void OnGridRowDeleting(object sender, GridRowDeletingEventArgs e)
        {
            // Keeps the form's file lists and settings in step when the grid deletes a row.
            RemoveRowFiles(e.GridRow.Index); //Update file list on form and in settings
        }



        private void OnFileDragDrop(object sender, DragEventArgs e)
        {
            // All drop handling is done in ProcessDroppedFiles.
            ProcessDroppedFiles(e);
        }
    }
}
