/*
 * The form gathers input documents, either from a multi-select file dialog or from every matching
 * file in a chosen folder, and turns each one into a grid row paired with the output path it will
 * be written to. BrowseFiles and BrowseFolder both send their paths into AddFilesToGrid.
 * AddFilesToGrid skips paths already in _settings.InputFileList, asks _converters for an output
 * path, appends the file to several shared settings lists and adds a selected row. After loading,
 * both entry points clear the selection and show the total held in InputFileList. When
 * copyBackSwitch is on, they reselect only the newly added rows and call ConvertFiles(true).
 * Folder loading sets CustomFolder, UseSourceFolder and IncludeSubfolders before any files are
 * added, because AddFilesToGrid reads them to pick the destination folder.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;


namespace WordCleaner
{

	public partial class MainEasyForm : DevComponents.DotNetBar.Metro.MetroAppForm
	{

		#region Form events


		/// <summary>
		/// pop-up Open Files Dialog
		/// </summary>
		private void BrowseFiles()
		{
			// Row count before adding, so that later only the rows added by this call are
			// reselected.
			int gridCount = 0;
			try
			{
                // Clearing FileName keeps the previous selection from being prefilled in the
                // dialog.
                openFileDialog.FileName = "";

                openFileDialog.Multiselect = true;
				openFileDialog.Filter = DocumentConverter3.GetDialogFilters();

				if (openFileDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				selectedFiles = openFileDialog.FileNames;

				if (selectedFiles.Length > 0)
				{
					// The next dialog opens in the folder of the first chosen file.
					openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(selectedFiles[0]);
				}

				// Message warning is file limit exceeded
				if (selectedFiles.Length > ConstantTables.GetInt(84))
				{
					// The answer from ConfirmTrialLimit is not used here, so every chosen file is
					// added whatever the user answers; LoadFiles, by contrast, returns on No.
					if (_converters.UseTempFile)
                    {
						ConfirmTrialLimit();
					}
				}

                // Add files tothe Grid
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				gridCount = FileGrid.PrimaryGrid.Rows.Count;
				AddFilesToGrid(selectedFiles);
				this.Cursor = System.Windows.Forms.Cursors.Default;

				ClearGridSelection();

                // Update grid counter
                MainEasyForm fm = this;
				// This is the running total in InputFileList, not the size of this batch.
				int i = _settings.InputFileList.Count;
                fm.SetStatusText(i.ToString() + " documents in grid. ", false);

                if (copyBackSwitch.Value)
				{
					int newCount = FileGrid.PrimaryGrid.Rows.Count;
					// Example: 3 rows before and 5 new rows after gives SetSelectedRows(3, 5,
					// true), which selects rows 3 to 7. Skipped duplicates make the range smaller,
					// and with no new rows nothing is selected.
					if (gridCount < newCount)
					{
						FileGrid.PrimaryGrid.SetSelectedRows(gridCount, newCount - gridCount, true);
					}

					// The same call OnConvertAllClick makes, but with true instead of false.
					ConvertFiles(true);
				}
			}
			catch (Exception ex)
			{
				// Any failure is written to debug output and shown to the user instead of escaping
				// the click handler.
				Debug.Print(ex.ToString());
				MainEasyForm.ShowMessage(ex.Message, MessageCaptions.PrimaryValue);
			}
		}

		private bool ConfirmExit()
		{
			// Returns true only when the user picks Yes.
			DialogResult result = MessageBoxEx.Show(
                this,
                "Would you like to clear the grid first?",
                MessageCaptions.TertiaryValue,
                MessageBoxButtons.YesNo
				);

			if (result == DialogResult.Yes)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private void SelectLastRow()
		{
			ClearGridSelection();
			// After clearing, only the final row is selected.
			FileGrid.PrimaryGrid.SetSelectedRows(FileGrid.PrimaryGrid.Rows.Count - 1, 1, true);
		}

		// clear the Grid
		private void ClearGrid()
		{
			FileGrid.Visible = true;
			FileGrid.PrimaryGrid.ClearAll();
			FileGrid.ArrangeGrid();
		}

		private void AddFileToGrid(string path)
		{
			string[] fileList = new string[1];
			fileList[0] = path;
			AddFilesToGrid(fileList);
		}

		private void OnClearSelectionClick(object sender, EventArgs e)
		{

			// Clears all cell selection and then selects just the first row (start 0, count 1).
			FileGrid.PrimaryGrid.ClearSelectedCells();
			FileGrid.PrimaryGrid.SetSelectedRows(0, 1, true);

		}



		/// <summary>
		/// pop-up settings form
		/// </summary>
		private void OnSettingsClick(object sender, EventArgs e)
		{
			settingsForm.OpenSettings(_settings);
			// The settings form may have changed ShowLog, so it is read again.
			ShowLog = AppSettings.GetBool(SettingKeys.ShowLog);

			// When the configured output directory no longer matches baseFolder, the folder is
			// reset, OutputPath is emptied, and the choice dropdown is opened so the user picks
			// again.
			if (baseFolder.OutputPath != AppSettings.GetString(SettingKeys.OutputDirectory))
			{
				baseFolder = new OutputFolder();
				Refresh();
				OutputPath = "";
				ShowMessage(ResourceLookup.GetResourceString(5933), MessageCaptions.SecondaryValue);
				choiceComboBox.Focus();
				choiceComboBox.DroppedDown = true;
			}
		}

		private void OnBrowseFolderClick(object sender, EventArgs e)
		{
			BrowseFolder();
		}

		private void OnBrowseFilesClick(object sender, EventArgs e)
		{
			BrowseFiles();
		}

		private void OnConvertAllClick(object sender, EventArgs e)
		{
			ConvertFiles(false);
		}




		#endregion

		#region Private methods

		/// <summary>
		/// bring up Folder Pop-up
		/// </summary>
		private void BrowseFolder()
		{
            // The dialog starts at the last folder saved in settings, and the new choice is saved
            // below.
            folderBrowser.SelectedPath = AppSettings.GetString(SettingKeys.LastFolder);

            if (folderBrowser.ShowDialog() == DialogResult.OK)
			{
				Cursor = Cursors.WaitCursor; // set busy cursor

				DateTime t1 = DateTime.Now;

				AppendToConvertingLog("Load: " + t1.ToShortTimeString());

				AppSettings.SetString(SettingKeys.LastFolder, folderBrowser.SelectedPath);

				int gridCount = FileGrid.PrimaryGrid.Rows.Count;

	            // KeepFolderStructure makes the chosen folder the root that AddFilesToGrid passes
	            // to ComputeOutputPath. That only happens when IncludeSubfolders is also set.
	            if (AppSettings.GetBool(SettingKeys.KeepFolderStructure))
	            {
	                CustomFolder = folderBrowser.SelectedPath;
	                UseSourceFolder = true;
	            }
	            else
	            {
					CustomFolder = "";
					UseSourceFolder = false;
				}

				// With AllFormats, a single search runs and FilterFiles is skipped. Otherwise each
				// format key is tried with its own extension, and LoadFiles adds nothing for keys
				// whose setting is off.
				if (AppSettings.GetBool(SettingKeys.AllFormats))
				{
					LoadFiles(SettingKeys.AllFormats, ResourceLookup.GetResourceString(6142));
				}
				else
				{
					LoadFiles(SettingKeys.Format1, ResourceLookup.GetResourceString(6140));
					LoadFiles(SettingKeys.Format2, ResourceLookup.GetResourceString(6029));
					LoadFiles(SettingKeys.Format3, ResourceLookup.GetResourceString(6136));
					LoadFiles(SettingKeys.Format5, ResourceLookup.GetResourceString(6047));
					LoadFiles(SettingKeys.Format5, ResourceLookup.GetResourceString(6038));
					LoadFiles(SettingKeys.Format7, ResourceLookup.GetResourceString(6021));
					LoadFiles(SettingKeys.Format6, ResourceLookup.GetResourceString(6017));
					LoadFiles(SettingKeys.Format8, ResourceLookup.GetResourceString(6035));
					LoadFiles(SettingKeys.Format4, ResourceLookup.GetResourceString(6043));
				}

				Cursor = Cursors.Default; // reset cursor

				ClearGridSelection();

				// Update grid counter
				MainEasyForm fm = this;
				int i = _settings.InputFileList.Count;
				fm.SetStatusText(i.ToString() + ResourceLookup.GetResourceString(6055), false);

				if (copyBackSwitch.Value)
				{
					int newCount = FileGrid.PrimaryGrid.Rows.Count;
					if (gridCount < newCount)
					{
						FileGrid.PrimaryGrid.SetSelectedRows(gridCount, newCount - gridCount, true);
					}

					ConvertFiles(true);
				}
			}
		}

		private void LoadFiles(string formatKey, string extension)
		{
			if (AppSettings.GetBool(formatKey))
			{
				string[] files;
				if (AppSettings.GetBool(SettingKeys.IncludeSubfolders))
				{
					IncludeSubfolders = true;
					// AllDirectories searches the whole tree under the chosen folder.
					files = Directory.GetFiles(folderBrowser.SelectedPath, "*." + extension, System.IO.SearchOption.AllDirectories);
				}
				else
				{
					files = Directory.GetFiles(folderBrowser.SelectedPath, "*." + extension, System.IO.SearchOption.TopDirectoryOnly);
				}

				if (formatKey == SettingKeys.AllFormats)
				{
					selectedFiles = files;
				}
				else
				{
					// FilterFiles keeps only exact extension matches from the search results.
					selectedFiles = FilterFiles(files, extension);
				}

				// The limit is checked against this one format's file count. A No answer skips
				// only this format, and later LoadFiles calls still run.
				if (selectedFiles.Length > ConstantTables.GetInt(84))
				{
					if (_converters.UseTempFile)
					{
						if (!ConfirmTrialLimit())
						{
							return;
						}
					}
				}

				AddFilesToGrid(selectedFiles);
			}
		}

		/// <summary>
		/// Update grid list
		/// </summary>
		private void AddFilesToGrid(string[] fileList)
		{
            // Maximum equals the file count, and Value starts at 1, or 0 for an empty list.
            // PerformStep below therefore advances once per file, duplicates and failures
            // included.
            progressBar.Maximum = fileList.Length;

			// Initialize progress bar
			progressBar.Value = Math.Min(1, fileList.Length);

            // Add files from the list 
            foreach (string file in fileList)
			{   
                // Make sure file does not already exist
                if (ContainsFile(file))
				{
					MainEasyForm.ShowMessage(file + ResourceLookup.GetResourceString(6013), MessageCaptions.SecondaryValue);
				}
				else
				{
	                // Get destination folder for each file
	                string lastDestinationFolder = "";
	                // The custom root applies only when subfolders were searched and folder
	                // structure is kept; otherwise an empty string is passed.
	                if (IncludeSubfolders && UseSourceFolder)
	                {
	                    lastDestinationFolder = CustomFolder;
	                }

					string destFolder = _converters.ComputeOutputPath(file, _settings, lastDestinationFolder);


	                // Fill grid with INPUT and OUTPUT files separately
	                string _file = "";
	                try
	                {
	                    // An output path ending in a separator yields an empty name, which is
	                    // reported as a failure below and adds no row.
	                    _file = System.IO.Path.GetFileName(destFolder);

						if (_file.Trim().Length > 0)
						{
							// The history is keyed by output path. A repeated output path opens
							// the log and writes the path, but the file is still added.
							if (_settings.ConversionHistoryFilenames.ContainsKey(destFolder))
							{
								conversionLogForm.Show();
								AppendToConvertingLog("--------------------------" + destFolder);
							}
							else
							{
								_settings.ConversionHistoryFilenames.Add(destFolder, 1);
							}

	                        // Each list gets one entry per accepted file, so their indexes line up
	                        // with the order rows are added.
	                        _settings.NewFilesCreated.Add(destFolder);

	                        // Add input file to list
	                        _settings.InputFileList.Add(file);
	                        _settings.AllFiles.Add(file); _settings.AllLocalFiles.Add(file); _settings.FileList.Add(file); _settings.PathList.Add(file);
	                        _settings.mapSourceFilePathToTempFilePath.Add(file); _settings.mapOutputFilePathToTempFilePath.Add(destFolder);

	                        string inputName = System.IO.Path.GetFileName(file);
	                        MyGridRadialMenuEditControl menu = new MyGridRadialMenuEditControl(this);

	                        // Column 2 is left null, and column 3 holds the row's radial menu
	                        // control.
	                        object[] values = new object[4];
	                        values[0] = inputName;
	                        values[1] = _file;
	                        values[3] = menu;
							GridRow row = new GridRow(values);

							// Set cell properties
							GridCell cell = row.GetCell(0);
							cell.CellStyles.Default.Padding.Left = 85;
							cell.CellStyles.Default.Padding.Top = 7;
							cell.InfoText = ResourceLookup.GetResourceString(5783) + file + ResourceLookup.GetResourceString(5784) + destFolder;

							// Set row properties
							row.IsSelected = true;
							row.RowHeight = 0;
							row.InfoText = _file;

							// Add GridRow to PrimaryGrid
							FileGrid.PrimaryGrid.Rows.Add(row);
							FileGrid.Visible = true;
						}
						else
						{
							MainEasyForm.ShowMessage(@"Failed to generate " + destFolder + @", this is often caused by a corrupt or blank source file.", MessageCaptions.PrimaryValue);
						}
					}
					catch (ArgumentException ex)
					{
						MainEasyForm.ShowMessage(@"Failed to generate " + destFolder + @", this is often caused by a corrupt or blank source file. " + ex.Message, MessageCaptions.PrimaryValue);
					}
				}

				// Increment status counter
				progressBar.PerformStep();

				// Handles all the updates to the UI
				if (progressBar.Value % 25 == 0)
				{
					System.Windows.Forms.Application.DoEvents();
				}
			}
        }

		/// <summary>
		/// Asks whether to go on when more files were chosen than the trial handles; false skips them.
		/// </summary>
		private bool ConfirmTrialLimit()
		{
			// Any answer other than No counts as consent. With SuppressUi set, the overload
			// returns OK, so loading goes on without asking.
			return ShowMessage("More than " + ConstantTables.GetInt(84) + " files were chosen. The trial version converts only the first 10 files of a run. Add them anyway?", MessageCaptions.DefaultValue, MessageBoxButtons.YesNo) != DialogResult.No;
		}

		private void ClearGridSelection()
		{
			FileGrid.PrimaryGrid.ClearSelectedCells();
			// Passing false over the full range, from 0 to the row count, deselects every row.
			FileGrid.PrimaryGrid.SetSelectedRows(0, FileGrid.PrimaryGrid.Rows.Count, false);
		}

		/// <summary>
		/// Keeps the files whose extension is exactly "." + extension ("*.doc" also finds .docx).
		/// </summary>
		private string[] FilterFiles(string[] files, string extension)
		{
			return Array.FindAll(files, f => string.Equals(Path.GetExtension(f), "." + extension, StringComparison.OrdinalIgnoreCase));
		}

		bool ContainsFile(string name)
		{
			for (int i = 0; i < _settings.InputFileList.Count; i++)
			{
				// ToString is called on each stored entry before an ordinal, case-sensitive
				// comparison.
				if (_settings.InputFileList[i].ToString() == name)
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Writes the message to the console when the UI is suppressed,
		/// otherwise shows it in a message box.
		/// </summary>
		public static void ShowMessage(string message, string title)
		{

			// With SuppressUi on, output goes to the console only when VerboseConsole is off;
			// otherwise the message is dropped.
			if (SuppressUi)
			{
				if (!VerboseConsole)
				{
					// An empty title is left out, so only the message is printed.
					if (title.Length > 0)
					{
						Console.Write(title + "\t");
					}
					Console.WriteLine(message);
				}
			}
			else
			{
				MessageBoxEx.Show(message, title);
			}
		}

		public static DialogResult ShowMessage(string message, string title, MessageBoxButtons buttons)
		{
			if (SuppressUi)
			{
				if (!VerboseConsole)
				{
					// Unlike the two-argument overload, the title and tab are written even when
					// the title is empty.
					Console.Write(title + "\t");
					Console.WriteLine(message);
				}

				// Returning OK lets callers that test for No or Yes go on as if no one said no.
				return DialogResult.OK;
			}
			else
			{
				return MessageBoxEx.Show(message, title, buttons);
			}
		}

		public static void ShowMessage(string message)
		{
			// The empty title means the console output has no title prefix.
			ShowMessage(message, "");
		}
		#endregion
    }
}
