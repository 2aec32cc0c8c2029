/*
 * Handles the main form's menu commands, the merge of the listed documents into one output file,
 * and row edits on the file grid. Most click handlers pass straight to other form methods, and
 * some then record a usage code. MergeFiles reads _settings.FileList and PathList in grid row
 * order, drops files by extension, builds an output path and passes the kept files to
 * MergeDocuments.Merge. Row insert, delete and move change the grid and every list from
 * RowFileLists at the same index, so one row index still finds matching entries in each list.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Media;
using System.Web;
using System.Windows.Forms;

namespace WordCleaner
{
public partial class MainEasyForm : MetroAppForm {

private void PositionRadialMenu(object sender, DevComponents.DotNetBar.Events.CancelableEventSourceArgs e)
{
// The sender is cast directly, so this handler only works when attached to a RadialMenu event; any
// other sender throws InvalidCastException.
DevComponents.DotNetBar.RadialMenu oRD = (DevComponents.DotNetBar.RadialMenu)sender;
Point oPoint;

// Adds up the working-area widths of all screens and uses the sum as the right edge, as if the
// monitors were placed side by side.
Screen[] oScreens = Screen.AllScreens;
int totalWidth = ConstantTables.GetInt(0);
for (int i = ConstantTables.GetInt(0); i < oScreens.Length; i = i + ConstantTables.GetInt(1))
{
Screen oScreen = oScreens[i];
totalWidth = totalWidth + oScreen.WorkingArea.Width;
}

Screen oScreenLocation = Screen.FromControl(oRD);

oPoint = oRD.PointToScreen(Point.Empty);

// If the menu's screen X plus a table offset goes past that edge, the menu moves left by a table
// amount plus the overflow and up by another table amount; otherwise it gets a fixed table
// location.
if ((oPoint.X + ConstantTables.GetInt(96) > totalWidth))
{
oRD.MenuLocation = new Point(oPoint.X - ConstantTables.GetInt(83) - (oPoint.X + ConstantTables.GetInt(96) - totalWidth), oPoint.Y - ConstantTables.GetInt(97));
}
else
{
oRD.MenuLocation = new Point(ConstantTables.GetInt(0), ConstantTables.GetInt(0));
}
}

private void OpenMarkupLink(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e)
{
// Sample link handler that launches browser 
Process.Start(e.HRef);
}

private void OnEditProfileClicked(object sender, EventArgs e)
{
ShowTemplateView(false, false);

// Edit, add and delete each record a different table code, and only after their action has run.
UsageRecorder.UpdateRecordUse((byte)ConstantTables.GetInt(0));
}

private void OnAddProfileClicked(object sender, EventArgs e)
{
SaveAsNewFile();

UsageRecorder.UpdateRecordUse((byte)ConstantTables.GetInt(1));
}

private void OnDeleteProfileClicked(object sender, EventArgs e)
{
DeleteTemplate();

UsageRecorder.UpdateRecordUse((byte)ConstantTables.GetInt(2));
}

private void OnDuplicateClicked(object sender, EventArgs e)
{
DuplicateTemplate();
}

private void OnRenameClicked(object sender, EventArgs e)
{
RenameTemplate();
}

private void OnRegexTestClicked(object sender, EventArgs e)
{
ShowRegExpModalForm("", "", "");
}

private void OnEditFileClicked(object sender, EventArgs e)
{
EditFileInEditor();
}

private void OnViewFileClicked(object sender, EventArgs e)
{
ViewConverterFile();
}

private void OnOpenFolderClicked(object sender, EventArgs e)
{
OpenSelectedFileFolder();
}

private void OnCopyFileClicked(object sender, EventArgs e)
{
CopySelectedFileToClipboard();
}

private void OnRemoveFileClicked(object sender, EventArgs e)
{
DeleteSelectedFilesFromGrid();
}

private void OnGridPanelClick(object sender, MouseEventArgs e)
{
BrowseFiles();
}

private void OnMergeOptionsConfirmed(object sender, EventArgs e)
{
// The merge runs only when the dialog result, cast to int, equals a table value; any other result
// closes the dialog with no merge.
if ((int)mergeOptionsForm.ShowDialog() == ConstantTables.GetInt(1))
MergeFiles(mergeOptionsForm.GetOutputFormat(), mergeOptionsForm.GetOutputFileName(), mergeOptionsForm.GetPdfCompliance(), mergeOptionsForm.GetIsImageFormatJpg(), mergeOptionsForm.GetJpgImageQuality());
}

public bool MergeFiles(OutputType outputType, string outputFileName, PdfCompliance pdfCompliance = PdfCompliance.PDFA1A, bool isPdfJpg = false, int jpgQuality = 90)
{
// An empty FileList returns here, before the cursors change, so nothing has to be restored.
if (_settings.FileList.Count == 0)
{
ErrorNotifier.Show(ResourceLookup.GetResourceString(30908), MessageCaptions.DefaultValue);
return false;
}
this.statusLabel.Text = "";
// DoEvents lets the cleared status label repaint before the long merge blocks the UI thread.
Application.DoEvents();
this.Cursor = Cursors.WaitCursor;
this.FileGrid.Cursor = Cursors.WaitCursor;
try
{
HasConverted = ConstantTables.GetInt(0) != 0;
if (ShowLog)
conversionLogForm.Show();
FileGrid.ArrangeGrid();
// Every row is selected first, so GetSelectedRowIndexes returns the whole grid rather than the
// user's own selection.
FileGrid.PrimaryGrid.SelectAll();
ArrayList al = GetSelectedRowIndexes();
if (al.Count <= ConstantTables.GetInt(0))
{
this.Cursor = Cursors.Default;
return HasConverted;
}


progressBar.Value = ConstantTables.GetInt(0);
progressBar.Maximum = al.Count;
int d = al.Count;
// When LicenseMode is zero, d is capped at a table value after a message. The progress maximum
// stays at al.Count.
if ((int)_settings.LicenseMode == 0 && d > ConstantTables.GetInt(5))
{
ShowMessageMainForm(ResourceLookup.GetResourceString(31075), MessageCaptions.DefaultValue);
d = ConstantTables.GetInt(5);
}

DateTime start = DateTime.Now;
DocumentConverter3 converterOption = new DocumentConverter3();
converterOption.PdfComplianceLevel = pdfCompliance;
converterOption.ImageFormat = (ImageType)ConstantTables.GetInt(0);
converterOption.OutputFormat = outputType;

if (isPdfJpg)
{
converterOption.ImageFormat = (ImageType)ConstantTables.GetInt(39);
converterOption.ImageResolution = jpgQuality;
}

//get the output path & file name
string outPath
= Path.GetDirectoryName(_settings.PathList[ConstantTables.GetInt(0)].ToString()) + Path.DirectorySeparatorChar;
// The output folder comes from the first PathList entry. For example, with "C:\docs\a.docx" first
// and "merged.pdf" as a relative name, outPath becomes "C:\docs\merged" plus the type suffix. A
// rooted name such as "D:\out\x.docx" gives "D:\out\x".
if (string.IsNullOrEmpty(outputFileName))
{
outPath += Path.GetFileNameWithoutExtension(_settings.PathList[ConstantTables.GetInt(0)].ToString()) + ResourceLookup.GetResourceString(31181);
}
else
{
string output = Path.GetFileNameWithoutExtension(outputFileName);
if (outputFileName.Length == 0)
output = Path.GetFileNameWithoutExtension(_settings.PathList[ConstantTables.GetInt(0)].ToString()) + ResourceLookup.GetResourceString(31181);
if (Path.IsPathRooted(outputFileName))
{
outPath
= Path.GetDirectoryName(outputFileName) + Path.DirectorySeparatorChar + output;
}
else
{
outPath += output;
}
}

// The suffix is picked from outputType. Any type that does not match the three checks takes the
// last branch.
if ((int)outputType == ConstantTables.GetInt(5))
{
outPath += ResourceLookup.GetResourceString(31189);
}
else if ((int)outputType == ConstantTables.GetInt(19))
{
outPath += ResourceLookup.GetResourceString(31198);
}
else if ((int)outputType == ConstantTables.GetInt(3))
{
outPath += ResourceLookup.GetResourceString(31195);
}
else
{
outPath += ResourceLookup.GetResourceString(31204);
}
try
{
ArrayList pl = new ArrayList();

for (int i = ConstantTables.GetInt(0); i < d; i = i + ConstantTables.GetInt(1))
{
// al holds row indexes in grid order, so pl and the merged document follow the order shown in the
// grid.
int rowIndex = (int)al[i];

string f = _settings.FileList[rowIndex].ToString();
string fileExtension = Path.GetExtension(f).ToLower();

// A file whose lowercased extension matches none of these resource values is logged and skipped
// instead of being merged.
if (fileExtension != ResourceLookup.GetResourceString(31204) && fileExtension != ResourceLookup.GetResourceString(31189)
&& fileExtension != ResourceLookup.GetResourceString(31195) && fileExtension != ResourceLookup.GetResourceString(31214)
&& fileExtension != ResourceLookup.GetResourceString(31211) && fileExtension != ResourceLookup.GetResourceString(31221))
{
AddErrorLineToConvertingLog(Path.GetFileName(f) + ResourceLookup.GetResourceString(31230));
LogElapsed(ResourceLookup.GetResourceString(31285), start, rowIndex);
continue;
}
pl.Add(f);
}

if (pl.Count == 0)
{
ErrorNotifier.Show(ResourceLookup.GetResourceString(31295), MessageCaptions.DefaultValue);
return ConstantTables.GetInt(0) != 0;
}

MergeDocuments.Merge(pl, outPath, converterOption, _settings);
// SuppressUi turns off the sound, status text, log line and alert, but HasConverted is still set
// once Merge returns.
if (!SuppressUi)
{
SystemSounds.Beep.Play();
SetStatusText(pl.Count + ResourceLookup.GetResourceString(31368), ConstantTables.GetInt(0) != 0);
LogElapsed(ResourceLookup.GetResourceString(31398) + outPath, start, ConstantTables.GetInt(0));

DesktopAlert.Show(ResourceLookup.GetResourceString(31398) + outPath, ResourceLookup.GetResourceString(31413), (eSymbolSet)ConstantTables.GetInt(0), Color.Empty, (eDesktopAlertColor)ConstantTables.GetInt(5), (eAlertPosition)ConstantTables.GetInt(2), ConstantTables.GetInt(5), (long)ConstantTables.GetInt(0), null);
}
HasConverted = ConstantTables.GetInt(1) != 0;
}
catch (Exception oEx)
{
// Failures in filtering or merging stop here, so the outer catches only see errors raised before
// this block.
ErrorLogger.LogToFile(oEx.ToString());
AddErrorLineToConvertingLog(oEx.Message);

if (Properties.Settings.Default.DisplayErrors)
{
ExceptionLogger.ShowAndReturnResult(oEx.Message, oEx.ToString());
}
}
finally
{
this.Cursor = Cursors.Default;
this.FileGrid.Cursor = Cursors.Default;
}
}
catch (CacheException ex)
{
// CacheException is caught apart from other errors: it is shown through ShowMessageMainForm with a
// resource caption and is not written to the error file.
this.Cursor = Cursors.Default;
AddErrorLineToConvertingLog(ex.Message);
if (Properties.Settings.Default.DisplayErrors)
{
ShowMessageMainForm(ex.Message, ResourceLookup.GetResourceString(31285));
}
}
catch (Exception oEx)
{
this.Cursor = Cursors.Default;
AddErrorLineToConvertingLog(oEx.Message);
ErrorLogger.LogToFile(oEx.ToString());
if (Properties.Settings.Default.DisplayErrors)
{
ExceptionLogger.ShowAndReturnResult(oEx.Message, oEx.ToString());
}
}
this.Cursor = Cursors.Default;
return HasConverted;
}

private void OnGridRowMoved(object sender, GridRowMovedEventArgs e)
{
}

/// <summary>
/// During a drag, the PathList and FileList entries are moved from SrcIndex to DestIndex so they
/// follow the grid row. Only these two lists are reordered here.
/// </summary>
private void OnGridRowMoving(object sender, GridRowMovingEventArgs e)
{
object oPathName;
oPathName = _settings.PathList[e.SrcIndex];
_settings.PathList.Remove(oPathName);
_settings.PathList.Insert(e.DestIndex, oPathName);

object oFileName;
oFileName = _settings.FileList[e.SrcIndex];
_settings.FileList.Remove(oFileName);
_settings.FileList.Insert(e.DestIndex, oFileName);
}

/// <summary>
/// The row the per-row radial menu works on: the first selected row, or null.
/// </summary>
public GridRow WorkingRow
{
get { return GetSelectedDocumentRow() as GridRow; }
}

/// <summary>
/// Inserts an empty row at the top or below the working row.
/// </summary>
public void InsertGridRowWithDefaultValue(bool atTop = false)
{
// When atTop is false, a selected row is needed. For example, with working row 2 the new row goes
// in at index 3.
int index = atTop ? 0 : WorkingRow.Index + 1;
// The new row's cells are two empty strings, a null, and a radial menu edit control bound to this
// form.
FileGrid.PrimaryGrid.Rows.Insert(index, new GridRow(new object[] { "", "", null, new MyGridRadialMenuEditControl(this) }));
foreach (ArrayList list in RowFileLists())
{
// The test uses <= so that an insert exactly at a list's end appends. For example, a list of 3
// items gets the entry at index 3 but skips index 4.
if (index <= list.Count)
list.Insert(index, "");
}
}

public void DeleteWorkingRow()
{
// The index is read before anything is removed, because removing the grid row changes what
// WorkingRow returns.
int index = WorkingRow.Index;
RemoveRowFiles(index);
FileGrid.PrimaryGrid.Rows.RemoveAt(index);
}

/// <summary>
/// Moves the working row one place up or down; the file lists move with it.
/// </summary>
public void MoveRowUpDown(bool up = false)
{
GridRow row = WorkingRow;
int src = row.Index;
int dest = up ? src - 1 : src + 1;
// Moving the top row up or the bottom row down leaves everything unchanged.
if (dest < 0 || dest >= FileGrid.PrimaryGrid.Rows.Count)
return;
foreach (ArrayList list in RowFileLists())
{
if (dest < list.Count)
{
object item = list[src];
list.RemoveAt(src);
list.Insert(dest, item);
}
}
// The same GridRow object is removed and inserted again, so its cells and editor control move with
// it.
FileGrid.PrimaryGrid.Rows.RemoveAt(src);
FileGrid.PrimaryGrid.Rows.Insert(dest, row);
}

public void RadialMenuClose()
{
// Clearing the selection when the menu closes means WorkingRow returns null until a row is
// selected again.
ClearGridSelection();
}

/// <summary>
/// The settings lists that hold one entry per grid row, in row order.
/// </summary>
private ArrayList[] RowFileLists()
{
// The array holds the live _settings lists, so any change made through it changes the settings
// themselves.
return new ArrayList[] { _settings.InputFileList, _settings.AllFiles, _settings.AllLocalFiles, _settings.FileList, _settings.PathList, _settings.mapSourceFilePathToTempFilePath, _settings.mapOutputFilePathToTempFilePath };
}

/// <summary>
/// Takes a deleted row's entries out of the per-row lists.
/// </summary>
private void RemoveRowFiles(int index)
{
foreach (ArrayList list in RowFileLists())
{
// Lists shorter than the grid are left unchanged at indexes past their end.
if (index < list.Count)
list.RemoveAt(index);
}
}

/// <summary> 
/// Clean up any resources being used.
/// </summary>
/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
protected override void Dispose( bool disposing )
{
if( disposing )
{
if (components != null) 
{
components.Dispose();
}
}
base.Dispose( disposing );
}
}
}
