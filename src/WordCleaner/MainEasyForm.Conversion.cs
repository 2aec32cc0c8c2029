/*
 * Runs a cleaning conversion over the grid's selected rows, or all of them, and reports the
 * outcome in the grid cells, the log window, desktop alerts and message boxes. ConvertFiles checks
 * for a profile and prepares input and output path lists whose indexes match the grid rows. Before
 * converting, it stops if an existing output file is locked. It then either queues one
 * ThreadedConversion per file on the thread pool and waits until EndWorker signals that the last
 * one has finished, or converts the files one at a time through ConvertSingleFile on the calling
 * thread. A shared ConversionJob carries the failure count and the cancel flag from the loop or
 * workers to the closing messages. The converter settings are cloned at the start and put back in
 * the finally block, so changes made during the run, apart from KeepSourceFiles, do not outlast
 * it.
 */
#define TRACE

using System;
using System.IO;
using DevComponents.DotNetBar;
using System.Collections;
using log4net;
using System.Xml.XPath;
using System.Threading;
using Microsoft.Win32;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using System.Management;

using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using ScintillaNET;

namespace WordCleaner {
    public partial class MainEasyForm : DevComponents.DotNetBar.Metro.MetroAppForm {
        /// <summary>
        /// Converts the files listed in the grid
        /// </summary>
        public bool ConvertFiles(bool selectdFileOnly) {
            // The job is created before the profile check, so a missing profile returns false
            // without entering the try block and without touching the converter settings.
            ConversionJob job = new ConversionJob();
            job.Form = this;
            if (!converterIsSelected())
                return false;

            statusLabel.Text = "";
            // Pumps pending window messages so the cleared status label repaints before the
            // long-running work blocks the UI thread.
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            FileGrid.Cursor = Cursors.WaitCursor;
            // This copy replaces _converters in the finally block, undoing the StartIndex,
            // UseDirectLinks, KeepHtmlComments and OutputFolder changes made below.
            DocumentConverter3 conv = (DocumentConverter3)_converters.Clone();

            job.FailedCount = 0;

            try {
                _settings.Text01 = new ArrayList();
                _converters.StartIndex = 0;

                TextCleaner dcp = new TextCleaner(ref _converters, ref _settings);

                #region activation

                if (!SuppressUi || IsBatchMode) {
                    dcp.CreateActivationFile(OutputPath);
                }
                #endregion activation

                if (SuppressUi) {
                    if (SkipFormatCheck) _converters.UseDirectLinks = true;
                }

                HasConverted = false;
                if (KeepExistingFormat) {
                    _converters.KeepHtmlComments = true;
                }
                #region advanced access
                if (ShowLog == true) {
                    conversionLogForm.Show();
                }

                #endregion advanced access

                job.EscapeMonitor = new KeyboardMonitor();

                // When only the selected rows are not requested, every row is selected first, so
                // the same index-gathering code below covers both cases.
                if (!selectdFileOnly == true){
                    FileGrid.ArrangeGrid();
                    FileGrid.PrimaryGrid.SelectAll();
                }

                // These row indexes are used directly as indexes into InputFilesPath and
                // OutputFilesPath, so those lists must be in grid row order; PrepareOutputFiles
                // builds them that way. With no rows selected, the body below is skipped and the
                // run goes straight to the closing messages and a summary of zero files.
                ArrayList fileNums = this.GetSelectedRowIndexes();
                DateTime start = System.DateTime.Now;

                job.Cancelled = 0;

                if (fileNums.Count > 0) {
                    if (!SuppressUi) {
                        // The path lists are rebuilt only in UI mode and only when no output file
                        // name is set or temp files are in use; otherwise the existing
                        // OutputFilesPath entries are reused.
                        if (OutputFileName.Length == 0 || _converters.UseTempFile) {
                            ApplyProfile();
                            PrepareOutputFiles();
                        }
                    }
                    // An early return here still runs the finally block, so the cursor and the
                    // converter settings are restored.
                    if (!this.CheckFileOpen()) {
                        FileGrid.Cursor = Cursors.Default;
                        return false;
                    }
                    
                    progressBar.Value = 0;
                    progressBar.Maximum = fileNums.Count;
                    dcp.SetSecurityValues();

					// Unless caching is enabled, an existing file at the template path is removed
					// so the run starts without it.
					if (dcp.Options.FileNameTemplate.Length > 0 && !dcp.Options.EnableCache) {
						if (File.Exists(dcp.Options.FileNameTemplate)) {
							File.Delete (dcp.Options.FileNameTemplate);
						}
					}

					bool printHdr = true;
					int TotalConversionCount = fileNums.Count;
                    // A trial licence caps the run at the first 10 selected rows; for example, 25
                    // selected rows show the message and convert rows 0 to 9 of the selection.
                    // fileNums.Count stays 25 for the progress bar and the summary.
                    if (_settings.LicenseMode == LicenseMode.Trial && TotalConversionCount > 10)
                    {
                        MessageBox.Show(this, ResourceLookup.GetResourceString(6077), MessageCaptions.DefaultValue);
                        TotalConversionCount = 10;
                    }

                    // For the three HTML outputs, the first selected input whose lower-cased
                    // extension matches the looked-up string triggers one notice, on the console
                    // in suppressed-UI mode or as a desktop alert otherwise.
                    if (_converters.OutputFormat == OutputType.HTML || _converters.OutputFormat == OutputType.XHTML || _converters.OutputFormat == OutputType.HTML5) {
                        foreach (int testNum in fileNums)
                        {
                            string testFile = _settings.InputFilesPath[testNum].ToString();

                            if (Path.GetExtension(testFile).ToLower() == ResourceLookup.GetResourceString(2082))
                            {
                                string message = ResourceLookup.GetResourceString(2095);

                                if (SuppressUi)
                                {
                                    if (!VerboseConsole) {
                                        System.Console.WriteLine("");
                                        System.Console.WriteLine(message);
                                        System.Console.WriteLine("");
                                    }
                                }
                                else
                                {
                                    DesktopAlert.Show(message, ResourceLookup.GetResourceString(2387), eSymbolSet.Awesome, Color.Empty, (eDesktopAlertColor)6, (eAlertPosition)2, 10, 0, null);
                                }
                                break; // just show it once
                            }
                        }
                    }

                    #region threadActivation

                    // The parallel path needs at least two files, since the count is positive here
                    // and not 1. It also needs a licence other than SingleUser, Parallel threading
                    // mode, and the single-threaded setting turned off. This path has no progress
                    // bar, no Escape check and no per-row status update.
                    if (TotalConversionCount != 1 && _settings.LicenseMode != LicenseMode.SingleUser
                        && _settings.ThreadingMode == ThreadingMode.Parallel
                        && !Properties.Settings.Default.SingleThreadedConversion)
                    {
                        // The event starts unsignalled and PendingCount is set to the full count
                        // before anything is queued, so an early finisher in EndWorker cannot
                        // bring the count to zero while workers are still being queued.
                        CompletionEvent = new ManualResetEvent(false);

                        PendingCount = TotalConversionCount;

                        this.AppendToConvertingLog(ResourceLookup.GetResourceString(2963) + PendingCount.ToString() + ResourceLookup.GetResourceString(2990)
                            + DateTime.Now.ToShortDateString() + ResourceLookup.GetResourceString(2428) + DateTime.Now.ToShortTimeString());

                        // job.FileIndex doubles as the loop counter, and every worker shares the
                        // same job object. Row and FileName are therefore read into the worker at
                        // once, before the counter moves on.
                        for (job.FileIndex = 0; job.FileIndex < TotalConversionCount; job.FileIndex++)
                        {
                            // Queue the work item.
                            ConversionWorker worker = new ConversionWorker();
                            worker.State = job;
                            worker.Row = (int)fileNums[worker.State.FileIndex];
                            worker.FileName = _settings.InputFilesPath[worker.Row].ToString();
                            string workerOutput = _settings.OutputFilesPath[worker.Row].ToString();
                            if (printHdr)
                            {
                                dcp.LogHeader(workerOutput);
                                printHdr = false;
                            }
                            // The position passed to the conversion is one-based, so the first
                            // file is 1.
                            worker.Conversion = new ThreadedConversion(worker.FileName, workerOutput, job.FileIndex + 1, OutputPath, IncludeSubfolders, UseSourceFolder, _converters, _settings, dcp);

                            ThreadPool.QueueUserWorkItem(new WaitCallback(worker.Execute), job.FileIndex);
                        }
                        // Blocks the UI thread until EndWorker, running on a pool thread, sees
                        // PendingCount reach zero.
                        CompletionEvent.WaitOne();
                    }
                    #endregion threadActivation
                    else
                    {
                        for (int fileNum = 0; fileNum < TotalConversionCount; fileNum++) {
                            int i = (int)fileNums[fileNum];
                            DateTime start1 = System.DateTime.Now;

                            // The footer shows how many files remain; with 5 files it reads 5 for
                            // the first file and 1 for the last.
                            FileGrid.PrimaryGrid.Footer.Text = ResourceLookup.GetResourceString(2399) + (fileNums.Count - fileNum).ToString();

                            string input = _settings.InputFilesPath[i].ToString();
                            string output = _settings.OutputFilesPath[i].ToString();

                            if (printHdr){
                                dcp.LogHeader(output);
                                printHdr = false;
                            }
                            try {

                                Random random = new Random();
                                if (TextCleaner.superGridMode && random.Next (1, 10) > 5) {
                                    Thread.Sleep (TimeSpan.FromSeconds (random.Next (ConstantTables.GetInt(87), ConstantTables.GetInt(84))));
                                }
                                // Runs of 10 files or fewer get a full log line per file and
                                // LogElapsed (log text plus cell status). Larger runs update only
                                // the cell status to keep the log short.
                                if (TotalConversionCount <= 10) {
                                    string footerCountText = (fileNum + 1).ToString() + ResourceLookup.GetResourceString(2423) + fileNums.Count.ToString() + ResourceLookup.GetResourceString(2416)
                                        + DateTime.Now.ToShortDateString() + ResourceLookup.GetResourceString(2428) + DateTime.Now.ToShortTimeString()
                                        + ResourceLookup.GetResourceString(2426) + input + ResourceLookup.GetResourceString(2310) + output;
                                    this.AppendToConvertingLog(footerCountText);
                                }

                                if (IncludeSubfolders && UseSourceFolder)
                                {
                                    // Each file's output goes to its own directory. This per-file
                                    // change of OutputFolder is undone when the finally block
                                    // restores the cloned settings.
                                    _converters.OutputFolder = Path.GetDirectoryName(output);
                                }

                                // Failures that the conversion reports through IsError arrive here
                                // as a plain Exception and are handled by the general catch below,
                                // not by the IOException, COMException or CacheException handlers.
                                ConvertSingleFile (input, output, OutputPath, dcp);

                                HasConverted = true;
                                if (TotalConversionCount <= 10) {
                                    this.LogElapsed (ResourceLookup.GetResourceString(2307), start1, i);
                                } else {
                                    this.UpdateCellStatus (ResourceLookup.GetResourceString(2307), start1, i);
                                }
                            } catch (IOException ioe) {
                                // An IOException whose message starts with the looked-up prefix is
                                // handled by converting a copy of the input, written beside it and
                                // overwritten if it already exists. An exception thrown by the
                                // copy, the retry or the delete is not caught by the sibling
                                // handlers; it leaves the loop and reaches the outer catch.
                                if (ioe.Message.StartsWith (ResourceLookup.GetResourceString(2313))) {
                                    TextCleaner.doLog (this, ioe.Message);
                                    TextCleaner.doLog (this, ResourceLookup.GetResourceString(2502));
                                    ErrorLogger.LogToFile (ioe.ToString ());

                                    // the file is in use: convert a copy of it instead
                                    string copyFile = Path.GetDirectoryName(input) + ResourceLookup.GetResourceString(2356)
                                        + Path.GetFileNameWithoutExtension(input) + ResourceLookup.GetResourceString(2354) + Path.GetExtension(input);
                                    File.Copy(input, copyFile, true);

                                    string copyCountText = (fileNum + 1).ToString() + ResourceLookup.GetResourceString(2423) + fileNums.Count.ToString() + ResourceLookup.GetResourceString(2416)
                                        + DateTime.Now.ToShortDateString() + ResourceLookup.GetResourceString(2428) + DateTime.Now.ToShortTimeString()
                                        + ResourceLookup.GetResourceString(2426) + copyFile + ResourceLookup.GetResourceString(2310) + output;
                                    this.AppendToConvertingLog(copyCountText);

                                    ConvertSingleFile (copyFile, output, OutputPath, dcp);
                                    File.Delete (copyFile);
                                    this.LogElapsed (ResourceLookup.GetResourceString(2307), start1, i);
                                    HasConverted = true;
                                } else {
                                    this.AddErrorLineToConvertingLog(ioe.Message);
                                    this.LogElapsed (ResourceLookup.GetResourceString (2644), start1, i);
                                    // In this loop FailedCount grows only on failure or
                                    // cancellation, and the summary and closing messages below
                                    // read it that way.
                                    job.FailedCount = job.FailedCount + 1;
                                }
                            } catch (System.Runtime.InteropServices.COMException cex) {
                                ErrorLogger.LogToFile (cex.ToString ());

                                if (cex.Message.Contains (ResourceLookup.GetResourceString(2654))) {
                                    this.AddErrorLineToConvertingLog(ResourceLookup.GetResourceString(2663));
                                } else {
                                    this.AddErrorLineToConvertingLog(cex.Message);
                                }
                                this.LogElapsed (ResourceLookup.GetResourceString (2644), start1, i);
                                job.FailedCount = job.FailedCount + 1;
                            } catch (CacheException mex) {
                                this.AddErrorLineToConvertingLog(mex.Message);
                                this.LogElapsed(ResourceLookup.GetResourceString(2644), start1, i);
                                job.FailedCount = job.FailedCount + 1;
                            } catch (Exception oex) {
                                // The default cursor is shown while the failure is logged and
                                // possibly written out, and the wait cursor is set again
                                // afterwards for the remaining files.
                                this.Cursor = Cursors.Default;
                                FileGrid.Cursor = Cursors.Default;
                                ErrorLogger.LogToFile(oex.ToString());

                                job.FailedCount = job.FailedCount + 1;

                                // In this branch only the fixed message is logged. LogElapsed is
                                // not called, so the row's grid cell keeps its previous status.
                                if (oex.Message.Contains(ResourceLookup.GetResourceString(2614)))
                                {
                                    string msg = ResourceLookup.GetResourceString(2779);
                                    this.AddErrorLineToConvertingLog(msg);

                                    if (Properties.Settings.Default.DisplayErrors)
                                    {
                                        TextCleaner.writeToFile(msg, oex.ToString(), input, baseFolder.OutputPath);
                                    }
                                }
                                else
                                {
                                    this.AddErrorLineToConvertingLog(oex.Message);
                                    this.LogElapsed(ResourceLookup.GetResourceString(2644), start1, i);
                                    if (Properties.Settings.Default.DisplayErrors)
                                    {
                                        TextCleaner.writeToFile(oex.Message, oex.ToString(), input, baseFolder.OutputPath);
                                    }
                                }
                                this.Cursor = Cursors.WaitCursor;
                                FileGrid.Cursor = Cursors.WaitCursor;
                            }

                            // Progress, message pumping and the Escape check happen only when the
                            // console is not in verbose mode.
                            if (!VerboseConsole)
                            {
                                progressBar.PerformStep();
                                // Messages are pumped on every tenth file (fileNum 0, 10, 20 and
                                // so on), which keeps the form responsive and lets Escape be
                                // detected without pumping after every file.
                                if (fileNum % 10 == 0) {
                                    Application.DoEvents();
                                }
                                job.EscapeMonitor.CheckKey(KeyboardMonitor.KeyCode.Escape);
                                if (job.EscapeMonitor.KeyWasDown)
                                {
                                    this.AddErrorLineToConvertingLog(ResourceLookup.GetResourceString(3047));
                                    // The index moves to the first file not converted, and the
                                    // rest are counted as failed. With 8 files and Escape after
                                    // fileNum 2, fileNum becomes 3 and 8 - 3 = 5 is added. After
                                    // the last file, fileNum stays 7 and 1 is added.
                                    if (fileNum < TotalConversionCount - 1)
                                        fileNum += 1;

                                    job.FailedCount = job.FailedCount + (TotalConversionCount - fileNum);
                                    // The cancelled row is logged with the current time as its
                                    // start, so its elapsed time shows as about zero.
                                    this.LogElapsed(ResourceLookup.GetResourceString(3056) + _settings.InputFilesPath[(int)fileNums[fileNum]].ToString(), System.DateTime.Now, (int)fileNums[fileNum]);
                                    // A non-zero Cancelled switches the closing alert to its
                                    // other text and suppresses the closing message box. In the
                                    // serial loop, only Escape sets it.
                                    job.Cancelled = 1;
                                    break;
                                }
                            }
                        }
                    }
                }

                this.Cursor = Cursors.Default;
                FileGrid.Cursor = Cursors.Default;

                FileGrid.PrimaryGrid.Footer.Text = "";

                // The finishing sound and alert appear only in UI mode and only when at least one
                // file converted; a cancelled run gets a different text and colour.
                if (HasConverted)
                {
                    if (!SuppressUi)
                    {
                        SystemSounds.Beep.Play();
                        if (job.Cancelled > 0)
                            DesktopAlert.Show(ResourceLookup.GetResourceString(2993), ResourceLookup.GetResourceString(3147), eSymbolSet.Awesome, Color.Empty, (eDesktopAlertColor)1, (eAlertPosition)2, 5, 0, null);
                        else
                            DesktopAlert.Show(fileNums.Count > 1 ? ResourceLookup.GetResourceString(3171) : ResourceLookup.GetResourceString(3159), ResourceLookup.GetResourceString(3196), eSymbolSet.Awesome, Color.Empty, (eDesktopAlertColor)5, (eAlertPosition)2, 5, 0, null);
                    }
                }
                // After a run that was not cancelled, the DisplayErrors setting chooses between
                // modal message boxes, covering failures or nothing converted, and a desktop alert
                // that appears only on failures.
                if (job.Cancelled == 0) {
                    string message = ResourceLookup.GetResourceString(3192);
                    if (Properties.Settings.Default.DisplayErrors)
                    {
                        if (job.FailedCount > 0)
                            MessageBox.Show(this, message, MessageCaptions.DefaultValue);
                        else if (!HasConverted)
                            MessageBox.Show(this, ResourceLookup.GetResourceString(3280), MessageCaptions.DefaultValue);
                    }
                    else if (job.FailedCount > 0)
                    {
                        DesktopAlert.Show(message, ResourceLookup.GetResourceString(3147), eSymbolSet.Awesome, Color.Empty, (eDesktopAlertColor)1, (eAlertPosition)2, 5, 0, null);
                    }
                }

                // FailedCount includes files skipped by Escape; for example, 12 files with 2
                // failed logs 12 file(s), 10 converted, 2 failed, and the elapsed seconds to two
                // decimals.
                LogSummary(fileNums.Count, job.FailedCount, start);
            }
            #region Exceptions
            catch (CacheException cex) {
                this.Cursor = Cursors.Default;
                this.AddErrorLineToConvertingLog(cex.Message);

                if (Properties.Settings.Default.DisplayErrors)
                {
                    // The message box appears only when DisplayErrors is set; otherwise the
                    // failure goes only to the conversion log.
                    MessageBox.Show(this, cex.Message, ResourceLookup.GetResourceString(2644));
                }
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                this.AddErrorLineToConvertingLog(ex.Message);
                ErrorLogger.LogToFile (ex.ToString());

                if (Properties.Settings.Default.DisplayErrors)
                {
                    // The full exception text has already been written to the error log file; the
                    // dialog is shown only when DisplayErrors is set.
                    ExceptionLogger.ShowAndReturnResult(ex.Message, ex.ToString());
                }
            }
            #endregion Exceptions
            finally {
                // This runs after normal completion, an early return and either outer handler.
                Cursor = Cursors.Default;

                // KeepSourceFiles is the one setting carried over from the run's instance to the
                // restored clone.
                bool keepSourceFiles = _converters.KeepSourceFiles;
                _converters = conv;
                _converters.KeepSourceFiles = keepSourceFiles;
            }
            // True when at least one file converted, whether in the serial loop or in any parallel
            // worker.
            return HasConverted;
        }

        /// <summary>
        /// Returns the grid row index of each selected row, in the order SelectedRows enumerates
        /// them.
        /// </summary>
        private ArrayList GetSelectedRowIndexes() {
            ArrayList fileNumList = new ArrayList();

            foreach (GridRow row in this.FileGrid.PrimaryGrid.SelectedRows)
            {
                fileNumList.Add(row.Index);
            }

            return fileNumList;
        }


        /// <summary>
        /// Rebuilds one output path per input file. An entry in mapTempFilePathToSourceFilePath keyed
        /// by the input path (a renamed output) replaces the generated name.
        /// </summary>
        private void BuildOutputNames() {
            // Both collections are rebuilt from scratch, so earlier entries do not survive into
            // this run.
            _settings.Bools.Clear();
            _settings.OutputFilesPath.Clear();

            for (int loopNum = 0; loopNum < _settings.InputFilesPath.Count; loopNum++)
            {
                try
                {
                    string outputDir = "";

                    // The output directory stays empty unless both the subfolder and source-folder
                    // options are on, in which case CustomFolder is used.
                    if (IncludeSubfolders && UseSourceFolder)
                        outputDir = CustomFolder;

                    string outputFile = _converters.ComputeOutputPath(_settings.InputFilesPath[loopNum].ToString(), _settings, outputDir);
                    // The as cast yields null when the mapped value is not a string, and that null
                    // becomes the output entry.
                    if (_settings.mapTempFilePathToSourceFilePath.ContainsKey(_settings.InputFilesPath[loopNum].ToString()))
                        outputFile = _settings.mapTempFilePathToSourceFilePath[_settings.InputFilesPath[loopNum].ToString()] as string;

                    _settings.OutputFilesPath.Add(outputFile);
                    // If this Add throws, the catch sees that OutputFilesPath already holds this
                    // index's entry and adds no blank.
                    _settings.Bools.Add(outputFile, 1);
                }
                catch
                {
                    // A failure for one file is reported and the loop moves on to the next input.
                    // An empty entry keeps OutputFilesPath aligned with InputFilesPath.
                    if (_settings.OutputFilesPath.Count == loopNum)
                        _settings.OutputFilesPath.Add("");
                    // For example, if the second of three inputs fails in ComputeOutputPath, the
                    // list holds one entry at this point, so a blank is added and the third
                    // input's output still lands at index 2.
                    ErrorNotifier.Show(ResourceLookup.GetResourceString(3313) + _settings.InputFilesPath[loopNum].ToString() + ResourceLookup.GetResourceString(3221), MessageCaptions.PrimaryValue);
                }
            }
        }


        /// <summary>
        /// Appends the status and the elapsed seconds, formatted with a looked-up format string, to
        /// the log editor, then marks the grid row through UpdateCellStatus.
        /// </summary>
        private void LogElapsed(string status, DateTime start, int fileNum) {
            Scintilla editor = conversionLogForm.RichText;
            editor.AppendText(status + ResourceLookup.GetResourceString(3233) + System.DateTime.Now.Subtract(start).TotalSeconds.ToString(ResourceLookup.GetResourceString(3260)) + ResourceLookup.GetResourceString(3259));
            conversionLogForm.RichText.AppendText(ResourceLookup.GetResourceString(3392));

            UpdateCellStatus(status, start, fileNum);
        }

        /// <summary>
        /// A run needs a chosen cleaning profile (OutputPath).
        /// </summary>
        private bool converterIsSelected() {
            // Trimming means a profile path made only of whitespace counts as not chosen.
            if (OutputPath.Trim().Length > 0)
                return true;
            ShowMessage("Choose a cleaning profile first.", MessageCaptions.TertiaryValue);
            return false;
        }

        /// <summary>
        /// Takes the grid's files, in grid order, as the run's inputs and builds their output names.
        /// </summary>
        private void PrepareOutputFiles() {
            // A new list is built from FileList, so the run's input list is a separate collection
            // from the grid's file list.
            _settings.InputFilesPath = new ArrayList(_settings.FileList);
            BuildOutputNames();
        }

        /// <summary>
        /// False (after a message) when an existing output file of the run is held open by another
        /// program, since it could not be overwritten.
        /// </summary>
        private bool CheckFileOpen() {
            // Only outputs that already exist are tested; the first one found locked stops the
            // check. Exceptions other than IOException propagate to the caller.
            foreach (string output in _settings.OutputFilesPath) {
                try {
                    if (File.Exists(output))
                        using (File.Open(output, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
                } catch (IOException) {
                    ShowMessage(output + " is open in another program. Close it and start again.", MessageCaptions.PrimaryValue);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Converts one file with the profile at templatePath into output. A failed conversion is
        /// thrown so the caller logs it for the row.
        /// </summary>
        internal void ConvertSingleFile(string input, string output, string templatePath, TextCleaner dcp) {
            // The conversion runs on the calling thread with position 1, and any failure it
            // records in IsError is rethrown with its Error text as the message.
            ThreadedConversion conversion = new ThreadedConversion(input, output, 1, templatePath, IncludeSubfolders, UseSourceFolder, _converters, _settings, dcp);
            conversion.RunThreadedConversion(null);
            if (conversion.IsError)
                throw new Exception(conversion.Error);
        }

        /// <summary>
        /// Converted is derived as total minus failed, and elapsed time is measured from the start
        /// passed in.
        /// </summary>
        private void LogSummary(int total, int failed, DateTime start) {
            AppendToConvertingLog(total + " file(s), " + (total - failed) + " converted, " + failed + " failed, "
                + DateTime.Now.Subtract(start).TotalSeconds.ToString("F2") + " s");
        }

        /// <summary>
        /// Called on a worker thread when a parallel conversion has finished. The last one to finish
        /// releases the run waiting on CompletionEvent.
        /// </summary>
        internal void EndWorker(ConversionWorker worker) {
            // Workers finish on pool threads, so this lock serialises their updates to
            // HasConverted, FailedCount and PendingCount. With 3 workers the count goes 3, 2, 1,
            // 0, and only the third finisher sets the event.
            lock (CompletionEvent) {
                if (worker.Error == null) {
                    HasConverted = true;
                } else {
                    worker.State.FailedCount = worker.State.FailedCount + 1;
                    ErrorLogger.LogToFile(worker.FileName + ": " + worker.Error);
                }
                PendingCount = PendingCount - 1;
                if (PendingCount == 0)
                    CompletionEvent.Set();
            }
        }

        private void UpdateCellStatus(string status, DateTime start, int fileNum)
        {
            // The elapsed time goes into the info text of column 2, and the status colour goes on
            // column 1.
            string footerText = ResourceLookup.GetResourceString(3405) + DateTime.Now.Subtract(start).TotalSeconds.ToString(ResourceLookup.GetResourceString(3418)) + ResourceLookup.GetResourceString(3417);

            GridCell cell = this.FileGrid.GetCell(fileNum, 1);
            GridCell cell2 = this.FileGrid.GetCell(fileNum, 2);

            cell2.CellStyles.Default.Padding.Top = 7;
            cell2.InfoText = footerText;

            // A status whose lower-cased text starts with the looked-up prefix marks the row as
            // failed, giving it the error icon and its own text colour; any other status gets the
            // OK icon.
            if (status.ToLower().StartsWith(ResourceLookup.GetResourceString(3438)))
            {
                cell.CellStyles.Default.TextColor = Color.FromArgb(ConstantTables.GetInt(90), ConstantTables.GetInt(91), ConstantTables.GetInt(79));
                cell2.Value = global::WordCleaner.Properties.Resources.Error_48;
                return;
            }

            cell.CellStyles.Default.TextColor = Color.FromArgb(ConstantTables.GetInt(92), ConstantTables.GetInt(30), ConstantTables.GetInt(93));
            cell2.Value = global::WordCleaner.Properties.Resources.OK;
        }
    }
}
