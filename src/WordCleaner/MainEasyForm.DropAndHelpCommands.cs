/*
 * Handles the main form's file drops, output-name edits in the grid, clipboard conversion, the
 * command-line run and the help, support, registration and website commands. Dropped paths pass
 * FileFilters.IsSupportedFile. Files with the output folder's extension are copied into that
 * folder as templates. Others go into the grid and, with the copy-back switch on, are converted at
 * once. A grid row's index selects its entries in the per-row lists in _settings, and those lists
 * also key the temp-path dictionaries, so any edit must keep all of them in step. RunConversion
 * checks a profile, gathers inputs from dropped files or a folder search, then either lists the
 * planned outputs or converts.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WordCleaner
{
	
	public partial class MainEasyForm : MetroAppForm
	{
		
		/// <summary>
		/// Handles each dropped file on its own by reusing a one-element array, so every file takes
		/// the single-file path through CopyFilesToOutput or AddFilesToGrid. Unsupported files are
		/// skipped silently, and with copy-back on ConvertFiles(true) runs once for each
		/// non-template file, right after it is added.
		/// </summary>
		private void ProcessDroppedFiles(DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] array = (string[])e.Data.GetData(DataFormats.FileDrop);
				if (array.Length != 0)
				{
					string[] array2 = new string[1];
					int num = 0;
					while (num < array.Length)
					{
						string text = array[num];
						if (FileFilters.IsSupportedFile(text))
						{
							array2[0] = text;
							// A file with OutputFolder.FileExtension is a template: it is copied
							// into the output folder, the template list is reloaded and the copy's
							// name without extension is selected.
							if (Path.GetExtension(text) == OutputFolder.FileExtension)
							{
								string text2 = this.baseFolder.CopyFilesToOutput(array2, this._settings);
								FillTemplates();
								SetTemplateInTemplatesDropDownList(Path.GetFileNameWithoutExtension(text2));
							}
							else
							{
								AddFilesToGrid(array2);
								// Refresh repaints synchronously, so the new row is drawn before
								// ConvertFiles starts.
								this.Refresh();
								if (this.copyBackSwitch.Value)
								{
									ConvertFiles(true);
								}
							}
						}
						num++;
					}
				}
			}
		}

		
		private void OnFileDragEnter(object sender, DragEventArgs e)
		{
			SetDragEffect(e);
		}

		
		/// <summary>
		/// Sets e.Effect only when at least one dragged path is supported and otherwise leaves it
		/// as it came in. The loop does not stop at the first match, so it assigns the same value
		/// again for each later supported path.
		/// </summary>
		private static void SetDragEffect(DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] array = (string[])e.Data.GetData(DataFormats.FileDrop);
				if (array.Length != 0)
				{
					int i = 0;
					while (i < array.Length)
					{
						string path = array[i];
						if (FileFilters.IsSupportedFile(path))
						{
							e.Effect = (DragDropEffects)ConstantTables.GetInt(95);
						}
						i++;
					}
				}
			}
		}

		
		private void OnGridDragDrop(object sender, DragEventArgs e)
		{
			ProcessDroppedFiles(e);
			// Shows the grid after processing, so it appears even if it was hidden before the
			// first drop.
			this.FileGrid.Visible = true;
		}

		
		private void OnFormDragEnter(object sender, DragEventArgs e)
		{
			SetDragEffect(e);
		}

		
		/// <summary>
		/// Only the typeColumn cell is treated as the row's output file name. The base folder is
		/// the converters' OutputFolder when set, else the directory of the row's source temp path.
		/// For example, base C:\out with the entry a.docx gives C:\out\a.docx, which GetFullPath
		/// then normalises.
		/// </summary>
		private void ValidateOutputPathEdit(object sender, GridEditEventArgs e)
		{
			if (e.GridCell.GridColumn.Name == "typeColumn")
			{
				int index = e.GridCell.GridRow.Index;
				string text = null;
				if (e.GridCell.Value != null)
				{
					text = (string)e.GridCell.Value;
					string text2;
					if (this._converters.OutputFolder != null)
					{
						text2 = this._converters.OutputFolder;
					}
					else
					{
						text2 = Path.GetDirectoryName(this._settings.mapSourceFilePathToTempFilePath[index].ToString());
					}
					string path = string.Concat(new string[]
					{
						text2,
						Path.DirectorySeparatorChar.ToString(),
						text
					});
					bool flag = false;
					try
					{
						path = Path.GetFullPath(path);
					}
					catch (Exception ex)
					{
						// A path that GetFullPath rejects shows its message, and the flag then
						// routes it to the invalid-name branch, which cancels the edit.
						ShowMessageMainForm(ex.Message, MessageCaptions.PrimaryValue);
						flag = true;
					}
					// Blank or whitespace-only names are also refused, and a name that resolves to
					// the current output path changes nothing.
					if (text.Trim().Length != 0 && !flag)
					{
						if (this._settings.mapOutputFilePathToTempFilePath[index].ToString() != path)
						{
							// An entry recorded under the old output path is moved to the new path
							// with the value 1; if there was none, no entry is added.
							if (this._settings.mapTempOutputFileToInitialTempFile.ContainsKey(this._settings.mapOutputFilePathToTempFilePath[index].ToString()))
							{
								this._settings.mapTempOutputFileToInitialTempFile.Remove(this._settings.mapOutputFilePathToTempFilePath[index].ToString());
								this._settings.mapTempOutputFileToInitialTempFile.Add(path, 1);
							}
							this._settings.mapOutputFilePathToTempFilePath[index] = path;
							// Adds or overwrites the entry for the row's source temp path, so
							// repeated renames leave one entry pointing at the latest path.
							if ((!this._settings.mapTempFilePathToSourceFilePath.ContainsKey(this._settings.mapSourceFilePathToTempFilePath[index].ToString()) ? 0 : 1) == 0)
							{
								this._settings.mapTempFilePathToSourceFilePath.Add(this._settings.mapSourceFilePathToTempFilePath[index].ToString(), path);
							}
							else
							{
								this._settings.mapTempFilePathToSourceFilePath[this._settings.mapSourceFilePathToTempFilePath[index].ToString()] = path;
							}
							ShowMessageMainForm("Output file has been renamed", MessageCaptions.PrimaryValue);
						}
					}
					else
					{
						ErrorNotifier.Show("Invalid file output name", MessageCaptions.PrimaryValue);
						e.Cancel = true;
					}
				}
			}
		}

		
		private void OnUpgradeClicked(object sender, EventArgs e)
		{
			ContactSupportForm contactSupportForm = new ContactSupportForm();
			contactSupportForm.ShowDialog();
			// Registration info is refreshed only when the support form reports an upgrade after
			// it closes.
			if (contactSupportForm.IsUpgraded)
			{
				UpdateRegistrationInfo();
				this.Refresh();
			}
		}

		
		private void OpenHelpPage()
		{
			Process.Start(ResourceLookup.GetResourceString(1490));
		}

		
		private void OnClipboardConvertClick(object sender, EventArgs e)
		{
			// The status is cleared first, so it keeps the success text only when the conversion
			// returns true.
			this.statusLabel.Text = "";
			if (ConvertClipboard((AppSettings.CopyBackMode)ConstantTables.GetInt(2)))
			{
				this.statusLabel.Text = ResourceLookup.GetResourceString(1532);
			}
		}

		
		/// <summary>
		/// Returns false only when neither checked text format is on the clipboard. Otherwise it
		/// writes the text to a temp file, adds that file to the grid once and converts it with
		/// clipboardOperation set to the requested mode.
		/// </summary>
		public bool ConvertClipboard(AppSettings.CopyBackMode copyBackToClipboard)
		{
			if (!Clipboard.ContainsText((TextDataFormat)ConstantTables.GetInt(3)) && !Clipboard.ContainsText(TextDataFormat.Text))
			{
				ShowMessageMainForm("Input data is a rich text and can't be passed to a plain text converter.", MessageCaptions.DefaultValue);
				return false;
			}
			// The default target is clipboardConverter.docx in the temp folder. Plain text that
			// fails the resource pattern switches the target to another name from the resource
			// table.
			string text = Path.GetTempPath() + "clipboardConverter.docx";
			string text2 = "";
			// Reset on every call, so a marker found on an earlier call does not carry over.
			this.KeepExistingFormat = false;
			if (Clipboard.ContainsText((TextDataFormat)ConstantTables.GetInt(3)))
			{
				text2 = Clipboard.GetText(TextDataFormat.Html);
				Match match = Regex.Match(text2, ResourceLookup.GetResourceString(1612));
				if (match.Success)
				{
					// The first regex group is read as a start offset and everything before it is
					// cut. For example, offset 100 on 500 characters keeps characters 100 to 499.
					// KeepExistingFormat turns on only when the rest holds the resource marker.
					int startIndex = int.Parse(match.Groups[1].Value);
					text2 = text2.Substring(startIndex, text2.Length - startIndex);
					if (text2.Contains(ResourceLookup.GetResourceString(1639)))
					{
						this.KeepExistingFormat = true;
					}
				}
			}
			else
			{
				text2 = Clipboard.GetText();
				if (!Regex.IsMatch(text2, ResourceLookup.GetResourceString(1656), (RegexOptions)ConstantTables.GetInt(14)))
				{
					text = Path.GetTempPath() + ResourceLookup.GetResourceString(1549);
				}
			}
			// Deletes temp files matching a resource mask before writing. The first failed delete
			// stops the loop, and the error is ignored.
			string[] files = Directory.GetFiles(Path.GetTempPath(), ResourceLookup.GetResourceString(1560));
			try
			{
				string[] array = files;
				int i = 0;
				while (i < array.Length)
				{
					string path = array[i];
					File.Delete(path);
					i++;
				}
			}
			catch (Exception)
			{
			}
			// Overwrites any earlier clipboard file with the new text in UTF-8.
			File.WriteAllText(text, text2, Encoding.UTF8);
			bool flag = false;
			// A path already among the source paths is not added again, so repeated clipboard
			// conversions reuse one grid row.
			foreach (string item in this._settings.mapSourceFilePathToTempFilePath)
			{
				if (item == text)
				{
					flag = true;
					break;
				}
			}
			if (!flag)
			{
				AddFileToGrid(text);
			}
			this.Refresh();
			this._settings.clipboardOperation = copyBackToClipboard;
			ConvertFiles(true);
			// Restored to FileOnly after converting, so later ordinary conversions do not copy
			// back to the clipboard.
			this._settings.clipboardOperation = AppSettings.CopyBackMode.FileOnly;
			return true;
		}

		
		private void ShowContactSupport(object sender, EventArgs e)
		{
			ContactSupportForm contactSupportForm = new ContactSupportForm();
			contactSupportForm.ShowDialog();
		}

		
		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			OpenHelpPage();
		}

		
		private void OnFormShown(object sender, EventArgs e)
		{
			// Files queued in droppedFiles before the form showed are loaded into the grid only
			// when openFilesInGrid is set.
			if (this.openFilesInGrid)
			{
				AddFilesToGrid((string[])this.droppedFiles.ToArray(typeof(string)));
			}
			// Unless SuppressUi is set, starts a background worker that runs OnBackgroundWork and
			// then reports to OnUpdateCheckCompleted.
			if (!MainEasyForm.SuppressUi)
			{
				this.backgroundWorker = new BackgroundWorker();
				this.backgroundWorker.DoWork += new DoWorkEventHandler(this.OnBackgroundWork);
				this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnUpdateCheckCompleted);
				this.backgroundWorker.RunWorkerAsync();
			}
		}

		
		/// <summary>
		/// The order matters: the profile check may close the form, the format guard stops the run,
		/// inputs are gathered, and only then does it either do a dry run or call
		/// ConvertFiles(false).
		/// </summary>
		private void RunConversion()
		{
			if (!ValidateInputFile())
			{
				return;
			}
			// This output-format check applies only when no export template is set and openFilesInGrid is
			// off.
			if ((int)this._converters.ExportTemplate == 0)
			{
				if (!this.openFilesInGrid)
				{
					if ((int)this._converters.OutputFormat == ConstantTables.GetInt(89) || (int)this._converters.OutputFormat == ConstantTables.GetInt(7) || (int)this._converters.OutputFormat == ConstantTables.GetInt(6))
					{
						ShowMessage("You are trying to convert from plain text/html to plain text/html.\r\n plain text/html is not available");
						if (!MainEasyForm.interactiveConsole)
						{
							// When the console is not interactive, it waits for a line of input
							// before returning.
							Console.ReadLine();
						}
						return;
					}
				}
			}
			if (this.droppedFiles.Count > 0)
			{
				AddFilesToGrid((string[])this.droppedFiles.ToArray(typeof(string)));
				// An output file name stands in for the single output path, so more than one input is
				// refused except in a dry run.
				if (this.OutputFileName.Length > 0)
				{
					if (this.droppedFiles.Count > 1 && !this.isDryRun)
					{
						ShowMessage(ResourceLookup.GetResourceString(2040));
						if (!MainEasyForm.interactiveConsole)
						{
							Console.ReadLine();
						}
						return;
					}
					// Replaces the output list with the single given name, so the lone input row
					// maps to it.
					this._settings.mapOutputFilePathToTempFilePath.Clear();
					this._settings.mapOutputFilePathToTempFilePath.Add(this.OutputFileName);
				}
			}
			else
			{
				// With no dropped files, it searches CustomFolder using either one all-types mask
				// or one mask per type. Each call checks its own setting key.
				ShowMessage(ResourceLookup.GetResourceString(30824) + this.CustomFolder);
				if (AppSettings.GetBool(SettingKeys.AllFileTypes))
				{
					CollectMatchingFiles(SettingKeys.AllFileTypes, ResourceLookup.GetResourceString(30841), this.CustomFolder, this.IncludeSubfolders);
				}
				else
				{
					CollectMatchingFiles(SettingKeys.FileType1, ResourceLookup.GetResourceString(30725), this.CustomFolder, this.IncludeSubfolders);
					CollectMatchingFiles(SettingKeys.FileType2, ResourceLookup.GetResourceString(30761), this.CustomFolder, this.IncludeSubfolders);
					CollectMatchingFiles(SettingKeys.FileType3, ResourceLookup.GetResourceString(30766), this.CustomFolder, this.IncludeSubfolders);
					CollectMatchingFiles(SettingKeys.FileType5, ResourceLookup.GetResourceString(30735), this.CustomFolder, this.IncludeSubfolders);
					CollectMatchingFiles(SettingKeys.FileType5, ResourceLookup.GetResourceString(30739), this.CustomFolder, this.IncludeSubfolders);
					CollectMatchingFiles(SettingKeys.FileType7, ResourceLookup.GetResourceString(30756), this.CustomFolder, this.IncludeSubfolders);
					CollectMatchingFiles(SettingKeys.FileType6, ResourceLookup.GetResourceString(30729), this.CustomFolder, this.IncludeSubfolders);
					CollectMatchingFiles(SettingKeys.FileType4, ResourceLookup.GetResourceString(30746), this.CustomFolder, this.IncludeSubfolders);
					CollectMatchingFiles(SettingKeys.FileType8, ResourceLookup.GetResourceString(30768), this.CustomFolder, this.IncludeSubfolders);
				}
			}
			if (this.isDryRun)
			{
				// A dry run lists the planned outputs and never calls ConvertFiles.
				WriteOutput(this.outputType, this.OutputFileName);
				return;
			}
			ConvertFiles(false);
		}

		
		/// <summary>
		/// Returns false and closes the form only when a profile path was given but no file exists
		/// there. A profile that is found becomes OutputPath and is applied before the run
		/// continues.
		/// </summary>
		private bool ValidateInputFile()
		{
			if (this.hasProfilePath)
			{
				if (File.Exists(this.profilePath))
				{
					this.OutputPath = this.profilePath;
					ApplyProfile();
					ShowMessage(ResourceLookup.GetResourceString(30778) + this.profilePath);
					return true;
				}
				Console.WriteLine(ResourceLookup.GetResourceString(30923) + this.profilePath);
				base.Close();
				return false;
			}
			return true;
		}

		
		private void CollectMatchingFiles(string settingKey, string filenameMask, string dir, bool recurse)
		{
			// Masks shorter than ConstantTables.GetInt(2) are refused with a message before any
			// search.
			if (filenameMask.Length < ConstantTables.GetInt(2))
			{
				ShowMessage("Search filter hasn't been passed or has incorrect format: " + filenameMask);
				return;
			}
			if (AppSettings.GetBool(settingKey))
			{
				string[] array = null;
				if (recurse)
				{
					array = Directory.GetFiles(dir, filenameMask, SearchOption.AllDirectories);
				}
				else
				{
					array = Directory.GetFiles(dir, filenameMask, SearchOption.TopDirectoryOnly);
				}
				ArrayList arrayList = new ArrayList();
				int i = 0;
				while (i < array.Length)
				{
					string text = array[i];
					if (filenameMask == ResourceLookup.GetResourceString(30970))
					{
						arrayList.Add(text);
					}
					else
					{
						// Unless the mask is the resource catch-all, the mask without its first
						// character must end the path, ignoring case. With *.doc,
						// Directory.GetFiles also returns a.docx for a three-letter extension, but
						// this check drops it because .doc is not at the end, while a.doc is kept.
						string text2 = filenameMask.Substring(1, filenameMask.Length - 1);
						int num = text.LastIndexOf(text2, StringComparison.CurrentCultureIgnoreCase);
						if (num > 0 && num == text.Length - text2.Length)
						{
							arrayList.Add(text);
						}
					}
					i++;
				}
				if (arrayList.Count > 0)
				{
					string[] array2 = new string[arrayList.Count];
					for (int j = 0; j < arrayList.Count; j++)
					{
						array2[j] = arrayList[j].ToString();
					}
					AddFilesToGrid(array2);
				}
			}
		}
		
		public void ShowRegExpModalForm(string sourceInput, string findRegExp, string replaceRegExp)
		{
			// The regex form is created on first use and reused on later calls.
			if (this._regExForm == null ? true : false)
			{
				this._regExForm = new RegExForm();
			}
			this._regExForm.ShowRegExpForm(sourceInput, findRegExp, replaceRegExp);
		}
		
		/// <summary>
		/// The grid rows, their per-row lists and all four maps are cleared together because the maps
		/// are indexed by row or keyed by the same temp paths.
		/// </summary>
		private void ResetResultsGrid(object sender, EventArgs e)
		{
			this.FileGrid.PrimaryGrid.Rows.Clear();
			foreach (ArrayList list in RowFileLists())
				list.Clear();
			this._settings.mapSourceFilePathToTempFilePath.Clear();
			this._settings.mapOutputFilePathToTempFilePath.Clear();
			this._settings.mapTempOutputFileToInitialTempFile.Clear();
			this._settings.mapTempFilePathToSourceFilePath.Clear();
		}
		
		/// <summary>
		/// Dry run: lists each input with the output it would get, without converting.
		/// </summary>
		private void WriteOutput(OutputType type, string outputFileName)
		{
			// PrepareOutputFiles fills the lists first. The loop stops at the shorter list, and a
			// non-empty outputFileName is shown in place of every output path.
			PrepareOutputFiles();
			for (int i = 0; i < this._settings.InputFilesPath.Count && i < this._settings.OutputFilesPath.Count; i++)
			{
				ShowMessage(this._settings.InputFilesPath[i] + " -> " + (outputFileName.Length > 0 ? outputFileName : this._settings.OutputFilesPath[i]) + " (" + type + ")");
			}
		}

		private void ShowConversionLog(object sender, EventArgs e)
		{
			// Show rather than ShowDialog, so the log window does not block the main form.
			this.conversionLogForm.Show();
		}
		
		private void OpenWebsite(object sender, EventArgs e)
		{
			// Opens the product website in the default browser through the shell.
			Process.Start("http://www.doc-converter-pro.com");
		}
		
		private void ShowRegistrationForm(object sender, EventArgs e)
		{
			RegistrationForm registrationForm = new RegistrationForm();
			// Registration info is refreshed only when the dialog returns OK.
			if (registrationForm.ShowDialog() == DialogResult.OK)
			{
				UpdateRegistrationInfo();
				this.Refresh();
			}
		}
	}
}
