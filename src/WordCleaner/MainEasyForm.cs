/*
 * Main window and entry point of the cleaner. Main installs exception handlers, reads command-line
 * switches into the form's fields, checks the licence status and a named single-instance mutex,
 * and then either runs the form or exits. The form keeps a combo box of templates (profiles) built
 * from the output folder in one of three sort orders. Picking an entry sets OutputPath and loads
 * that file's converter settings into _converters, skipping header rows tagged with SeparatorKey.
 * The licence mode and a static tamper flag are kept alongside the settings.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.Controls;

namespace WordCleaner {
	public partial class MainEasyForm : MetroAppForm {
		public AppSettings _settings;

		/// <summary>
		/// Converter settings of the current profile; ApplyProfile replaces it whenever a selected
		/// profile file exists on disk.
		/// </summary>
		public DocumentConverter3 _converters;

		private OutputFolder baseFolder;

		private string[] selectedFiles;

		/// <summary>
		/// Plain instance field that the shown code neither sets nor reads.
		/// </summary>
		private bool KeepExistingFormat;

		private TemplateManagement templateManager;

		private ConversionLogForm conversionLogForm;

		private SettingsForm settingsForm;

		/// <summary>
		/// Static backing value for HasBeenTampered, so one value is shared by every instance of
		/// the form.
		/// </summary>
		private static bool tamperedFlag;

		/// <summary>
		/// Tag that marks header rows in choiceComboBox; OnTemplateSelectionChanged compares Tag
		/// against it to step past them.
		/// </summary>
		private const string SeparatorKey = "Separator";

		/// <summary>
		/// Full path of the selected profile file; it starts empty, so the title set in the
		/// constructor is built from an empty name.
		/// </summary>
		private string OutputPath;

		private bool HasConverted;

		/// <summary>
		/// Created unsignalled in the constructor.
		/// </summary>
		private ManualResetEvent CompletionEvent;

		private int PendingCount;

		private string updateMessage;

		private BackgroundWorker backgroundWorker;

		private RegExForm _regExForm;
		/// <summary>
		/// These three values are compared with Properties.Settings.Default.TemplateSortingMode in
		/// FillTemplates; any value other than 1 or 2 gets the unsorted list.
		/// </summary>
		public const byte SORT_TEMPLATES_DEFAULT = 0;
		public const byte SORT_TEMPLATES_BY_NAME = 1;
		public const byte SORT_TEMPLATES_BY_MODIFICATION_DATE = 2;

		private MergeOptionsForm mergeOptionsForm;

		/// <summary>
		/// Required designer variable.
		/// </summary>

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer mainSplitter;
		private System.Windows.Forms.SplitContainer sideSplitter;
		private DevComponents.DotNetBar.Controls.ComboBoxEx choiceComboBox;
		private DevComponents.DotNetBar.SuperTooltip superTooltip;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private DevComponents.DotNetBar.RadialMenu radialMenu;
		private DevComponents.DotNetBar.RadialMenuItem cleanRadialItem;
		private DevComponents.DotNetBar.RadialMenuItem previewRadialItem;
		private DevComponents.DotNetBar.RadialMenuItem saveAsRadialItem;
		private DevComponents.DotNetBar.RadialMenuItem removeRadialItem;
		private DevComponents.DotNetBar.RadialMenuItem editRadialItem;
		private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn editColumn;
		private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn deleteColumn;
		private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn previewColumn;
		private DevComponents.DotNetBar.SuperGrid.SuperGridControl FileGrid;
		private DevComponents.DotNetBar.SuperGrid.GridColumn nameColumn;
		private DevComponents.DotNetBar.SuperGrid.GridColumn pathColumn;
		private DevComponents.DotNetBar.SuperGrid.GridColumn menuColumn;
		private DevComponents.DotNetBar.SuperGrid.GridColumn statusColumn;
		private DevComponents.DotNetBar.Metro.MetroShell metroShell;
		private DevComponents.DotNetBar.StyleManager styleManager;
		private System.Windows.Forms.FolderBrowserDialog folderBrowser;
		private ButtonItem cleanButton;
		private ButtonItem previewButton;
		private ButtonItem openButton;
		private ButtonItem settingsButton;
		private System.Windows.Forms.SplitContainer contentSplitter;
		private DevComponents.DotNetBar.Metro.MetroStatusBar statusBar;
		private DevComponents.DotNetBar.LabelItem statusLabel;
		private System.Windows.Forms.SplitContainer previewSplitter;
		private ButtonItem toolsButton;
		private RadialMenuItem templateRadialItem;
		private RadialMenuItem mergeRadialItem;
		private DevComponents.DotNetBar.SwitchButtonItem copyBackSwitch;
		private ButtonItem addButton;
		private ButtonItem removeButton;
		private LabelItem countLabel;
		private SplitContainer bottomSplitter;
		private LabelX profileLabel;
		private ProgressBarX progressBar;
		private ContextMenuStrip gridContextMenu;
		private ToolStripMenuItem editProfileMenuItem;
		private ToolStripMenuItem addProfileMenuItem;
		private ToolStripMenuItem deleteMenuItem;
		private ToolStripMenuItem duplicateMenuItem;
		private ToolStripMenuItem renameMenuItem;
		private ToolStripMenuItem regexMenuItem;
		private ContextMenuStrip fileContextMenu;
		private ToolStripMenuItem editFileMenuItem;
		private ToolStripMenuItem viewFileMenuItem;
		private ToolStripMenuItem openFolderMenuItem;
		private ToolStripMenuItem copyFileMenuItem;
		private ToolStripMenuItem removeFileMenuItem;
		private LabelItem infoLabel;
		private ButtonItem runButton;
		private ButtonItem stopButton;

		/// <summary>
		/// Set by the /silent switch; it is static because Main reads it outside any form instance,
		/// through ProcessCommandLine's return value.
		/// </summary>
		private static bool SuppressUi;

		/// <summary>
		/// Set by the /quiet switch; in Main it lets a licensed, non-file start run even when a
		/// console window is present.
		/// </summary>
		private static bool VerboseConsole;

		private static bool interactiveConsole;

		private bool IncludeSubfolders;

		private bool UseSourceFolder;

		private bool hasProfilePath;

		private string profilePath;

		private ArrayList droppedFiles;

		private string CustomFolder;

		private string OutputFileName;

		private bool openFilesInGrid;

		/// <summary>
		/// Starts true in the constructor, and only the /nobatch switch clears it.
		/// </summary>
		private bool IsBatchMode;

		private bool ShowLog;

		private bool isDryRun;

		/// <summary>
		/// Stays UNDEFINED unless /type supplies a name that Enum.Parse matches, ignoring case.
		/// </summary>
		private OutputType outputType;

		private bool SkipFormatCheck;

		[STAThread]
		private static void Main() {
			MainEasyForm m = null;
			string[] args = null;
			try {
				// The handlers are attached first so that failures in the startup helpers or the
				// form constructor still reach ReportUnhandledException.
				AppDomain.CurrentDomain.UnhandledException +=
					new UnhandledExceptionEventHandler(UnhandledExceptionHandler);
				Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(ThreadExceptionHandler);
				StartupHelper.Initialize();
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				//create a run MainEasyForm for open form when clean and merging documents
				//or show interface
				m = new MainEasyForm();
				args = Environment.GetCommandLineArgs();

				// GetCommandLineArgs puts the executable path at index 0, so a length above 1
				// means the user passed at least one argument.
				if (args.Length > 1) {
					// A single argument naming an existing file skips switch parsing. Any other
					// argument list is parsed, and a /silent run gets a colored error stream and
					// an attached console.
					if (args.Length != 2 || !File.Exists(args[1])) {
						if (!ProcessCommandLine(m, args)) {
							Console.SetError(ConsoleWriter.Create(Console.Error, ColorAttribute.ErrorText, StandardStream.Error, true));
							Logger.SetColor(ColorAttribute.Default);
							ConsoleHost.Attach(true);
						}
					}

					// If the licence lookup throws, the status stays Unregistered, so the later
					// checks treat the copy as unregistered after logging and showing the error.
					RegisteredAppType m_status = RegisteredAppType.Unregistered;
					try {
						m_status = LicenseStatusSource.GetAppType();
					}
					catch (Exception ex) {
						ErrorLogger.LogToFile(ex.ToString());
						ErrorNotifier.Show(ex.Message, MessageCaptions.PrimaryValue);
					}

					bool runNow = false;
					// runNow is set only for a licensed copy (neither NoInternet nor Unregistered)
					// that holds the mutex and was not given a lone file argument. With a console
					// window and no /quiet, the run instead prints a notice, starts the service
					// host, waits for Enter and exits.
					if (m_status != RegisteredAppType.NoInternet) {
						if (m_status != RegisteredAppType.Unregistered) {
							bool RunAlreadyInstanced = IsAlreadyRunning(m, args);

							if (!RunAlreadyInstanced) {
								bool fileArgument = args.Length == 2 && File.Exists(args[1]);

								if (!fileArgument) {
									if (VerboseConsole || !AppSystemInfo.HasConsoleWindow()) {
										runNow = true;
									}
									else {
										Console.WriteLine("You need to start the DocConverter XML Utility First.");
										Process.Start("DocumentConverterServiceHost.exe");
										Console.ReadLine();
										return;
									}
								}
							}
						}
					}

					if (!runNow) {
						// The mutex is created once, so this repeats the answer of the first call.
						// When runNow is false, the form is reached only if another copy holds the
						// mutex; otherwise the run exits, pausing first when a console window is
						// shown and /quiet is absent.
						bool running = IsAlreadyRunning(m, args);
						if (!running) {
							if (!VerboseConsole && AppSystemInfo.HasConsoleWindow()) {
								Console.WriteLine("Please start the DocConverter XML service first.");
								Console.ReadLine();
							}
							return;
						}
					}
				}

				// Also reached directly when no arguments were given, skipping the licence and
				// instance checks.
				Application.Run(m);
			} catch (NullReferenceException ex) {
				ErrorLogger.LogToFile(ex.ToString());
			} catch (Exception ex) {
				ReportUnhandledException(ex);
			}
		}

		private static void ThreadExceptionHandler(object sender, ThreadExceptionEventArgs e) {
			ReportUnhandledException(e.Exception);
		}

		private static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e) {
			ReportUnhandledException(e.ExceptionObject);
		}

		/// <summary>
		/// Both the thread and domain handlers funnel here. The error is logged to file, a dialog
		/// is shown, and the application exits only when the dialog returns Abort.
		/// </summary>
		private static void ReportUnhandledException(object exceptionObj) {
			if (exceptionObj is Exception ex) {
				ErrorLogger.LogToFile(ex.ToString());
				if (ExceptionLogger.ShowAndReturnResult("Exception raised: " + ex.Message, ex.ToString()) ==
				    DialogResult.Abort) {
					Application.Exit();
				}
			}
			else {
				// If the caught object is not an exception, log it and show the user the error message.
				var message = "An unknown error occurred. Please try the program again.\n" +
				              $"The error type is: {exceptionObj.GetType()}" +
				              $"\nThe error received is: {exceptionObj}";

				ErrorLogger.LogToFile(message);

				var result1 = ExceptionLogger.ShowAndReturnResult(
					"An unknown error has occurred. Press Ok to exit the application.", message);

				if (result1 == DialogResult.Abort)
				{
					Application.Exit();
				}
			}
		}

		/// <summary>
		/// Fields are set before InitializeComponent and the helpers after it, because
		/// FillTemplates and ConfigureTemplateGridColumns use the combo box and grid that
		/// InitializeComponent creates.
		/// </summary>
		public MainEasyForm() {
			_settings = new AppSettings();
			_converters = new DocumentConverter3();
			baseFolder = new OutputFolder();
			this.conversionLogForm = new ConversionLogForm();
			this.settingsForm = new SettingsForm();
			this.OutputPath = "";
			this.CompletionEvent = new ManualResetEvent(false);
			this.updateMessage = string.Empty;
			this.mergeOptionsForm = new MergeOptionsForm();
			this.profilePath = "";
			this.droppedFiles = new ArrayList();
			this.CustomFolder = "";
			this.OutputFileName = "";
			this.IsBatchMode = true;
			this.outputType = OutputType.UNDEFINED;

			InitializeComponent();

			StartupHelper.Prepare();
			FillTemplates();
			ConfigureTemplateGridColumns();
			UpdateRegistrationInfo();
		}

		#region Properties

		/// <summary>
		/// Allows to know if tampering applications has been detected by the trial and register system of the application
		/// </summary>
		public static bool HasBeenTampered {
			// Only ApplyTamperCheck and the internal setter change this value, and nothing shown
			// sets it back to false.
			get { return tamperedFlag; }
			internal set { tamperedFlag = value; }
		}

		#endregion
		#region Methods

		/// <summary>
		/// Marks the application as tampered
		/// </summary>
		internal static void ApplyTamperCheck()
		{
			HasBeenTampered = true;
		}

		/// <summary>Show information in statusBar</summary>
		/// <param name="text">Is a status</param>
		/// <param name="markup">Is a markup language</param>
		private void SetStatusText(string text, bool markup = false) {
			// Markup is switched before Text is assigned so that the new text is drawn under the
			// chosen mode.
			if (markup) {
				statusLabel.EnableMarkup = true;
			}
			else {
				statusLabel.EnableMarkup = false;
			}
			statusLabel.Text = text;

			// The label is resized to the new text before the bar repaints, so longer text is not
			// clipped.
			statusLabel.RecalcSize();
			statusBar.Refresh();
		}

		/// <summary>
		/// Set template at index that are found
		/// </summary>
		/// <param name="templateName">Current document template (sample.dot)</param>
		public void SetTemplateInTemplatesDropDownList(string templateName) {

			// Blank or whitespace-only names return at once, leaving OutputPath and the selection
			// unchanged.
			if (templateName.Trim().Length <= 0) {
				return;
			}

			OutputPath = baseFolder.BuildFilePath(Path.GetFileNameWithoutExtension(templateName));

			TextCleaner templateWriter = new TextCleaner(ref _settings);

			// A missing profile is reported and replaced by the "burotique" path. If that file is
			// missing too, a blank one is written and the list is rebuilt so it appears in the
			// combo box.
			if (!File.Exists(OutputPath)) {
				ErrorNotifier.Show("Current template path does not exist: " + OutputPath, MessageCaptions.TertiaryValue);

				// The template does not exist anymore, fallback to default.
				OutputPath = baseFolder.BuildFilePath(Path.GetFileNameWithoutExtension("burotique.dot"));

				if (!File.Exists(OutputPath)) {
					templateWriter.WriteBlankFile(OutputPath);
					FillTemplates();
				}
			}

			// FindStringExact returns -1 when the name is absent, and the check also skips
			// position 0, so only later entries are ever selected here. The search uses the
			// requested name even when OutputPath fell back to the default file.
			int index = choiceComboBox.FindStringExact(Path.GetFileNameWithoutExtension(templateName));
			if (index > 0) {
				choiceComboBox.SelectedIndex = index;
			}
		}

		/// <summary>
		/// Setup the SuperGrid "Template" column editor
		/// </summary>
		private void ConfigureTemplateGridColumns() {
			GridColumn gc;
			GridPanel gp = this.FileGrid.PrimaryGrid;
			// The "Template" column uses a radial menu editor.
			gc = gp.Columns["buttonsColumn"];
			// The grid creates the radial menu editor for "buttonsColumn" and passes this form
			// through EditorParams.
			gc.EditorType = typeof(MyGridRadialMenuEditControl);
			gc.EditorParams = new object[] { this };
		}



		/// <summary>
		/// Get the selected row
		/// </summary>
		/// <returns>Selected row index</returns>
		public GridElement GetSelectedDocumentRow() {
			// Only the first selected row is returned; a null collection or an empty selection
			// both give null.
			SelectedElementCollection rows = FileGrid.GetSelectedRows();
			if (rows != null) {
				if (rows.Count > 0) {
					return rows[0];
				}
			}
			return null;
		}

		/// <summary>
		/// Display available templates list
		/// </summary>
		public void FillTemplates() {
			// The callback is attached before any list is built, so template errors raised while
			// listing go to the log.
			_settings._raiseTemplatesEvent = new AppSettings.ErrorCallback(AddErrorToLogAndShowIt);

			switch (Properties.Settings.Default.TemplateSortingMode) {
				case SORT_TEMPLATES_BY_NAME: {
					LoadTemplatesSortedByName();
					break;
				}
				case SORT_TEMPLATES_BY_MODIFICATION_DATE: {
					// Newest-first order comes from the folder helper itself; like the other
					// branches, the combo box is cleared before the items are added.
					choiceComboBox.Items.Clear(); AddTemplateTooltips(baseFolder.ListFilesNewestFirst(_settings));
					break;
				}
				default: {
					LoadTemplates();
					break;
				}
			}
		}

		/// <summary>
		/// Fill the choiceComboBox Combobox with templates
		/// </summary>
		/// <param name="outputTypes">output types of the templates to fill into choiceComboBox</param>
		/// <param name="itemToDisplay">text of the header item</param>
		private void PopulateTemplateItems(OutputType[] outputTypes, string itemToDisplay) {
			// This appends without clearing. The gray header row goes in only when the list is
			// non-empty, so a template always follows a header and the skip in
			// OnTemplateSelectionChanged cannot run past the end.
			ComboItem cbi;
			ArrayList templatesArrayList = baseFolder.ListMatchingFiles(outputTypes, this._settings);
			if (templatesArrayList.Count > 0) {
				cbi = new ComboItem();
				cbi.Text = itemToDisplay;
				cbi.BackColor = Color.LightGray;
				cbi.TextAlignment = StringAlignment.Center;
				cbi.Tag = SeparatorKey;
				choiceComboBox.Items.Add(cbi);
			}

			AddTemplateTooltips(templatesArrayList);
		}

		private void LoadTemplates() {
			ArrayList arrayListTemplates;

			choiceComboBox.Items.Clear();

			arrayListTemplates = baseFolder.ListDocuments(_settings);
			AddTemplateTooltips(arrayListTemplates);
		}

		private void LoadTemplatesSortedByName() {
			ArrayList arrayListTemplates = null;

			choiceComboBox.Items.Clear();

			// The list is sorted in place, and the sorted list is the same object returned by
			// ListDocuments.
			arrayListTemplates = SortTemplatesByName(baseFolder.ListDocuments(_settings));
			AddTemplateTooltips(arrayListTemplates);
		}

		/// <summary>
		/// Fill the choiceComboBox Combobox with the given templates and their tooltips
		/// </summary>
		/// <param name="templates">array of templates to fill into choiceComboBox ComboBox</param>
		private void AddTemplateTooltips(ArrayList templates) {
			// The foreach casts each element to DocumentConverter3, so the list must hold only
			// that type.
			foreach (DocumentConverter3 template in templates) {
				string templateName = System.IO.Path.GetFileNameWithoutExtension(template.TempFolderPrefix);
				ComboItem cbi = new ComboItem();

				cbi.Text = templateName;
				cbi.ImagePosition = HorizontalAlignment.Left;

				// Icon choice: a non-empty Title gives FromFile. Otherwise an ExportTemplate equal
				// to NAMING gives OK, and any other value gives Error_48.
				if (template.Title != string.Empty) {
					cbi.Image = global::WordCleaner.Properties.Resources.FromFile;
				}
				else {
					if (template.ExportTemplate == ExportSettings.NAMING) {
						cbi.Image = global::WordCleaner.Properties.Resources.OK;
					}
					else {
						cbi.Image = global::WordCleaner.Properties.Resources.Error_48;
					}
				}

				// The tooltip header shows the full TempFolderPrefix and the body shows
				// LastOutputFile. It is attached to the item so the selection handler can copy it
				// onto the closed combo box.
				SuperTooltipInfo sttTemplateName = new SuperTooltipInfo(template.TempFolderPrefix, "", template.LastOutputFile, null,
											null, (eTooltipColor)14, true, false, new System.Drawing.Size(0, 0));
				superTooltip.SetSuperTooltip(cbi, sttTemplateName);
				choiceComboBox.Items.Add(cbi);
			}
		}

		/// <summary>
		/// Document template change event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnTemplateSelectionChanged(object sender, EventArgs e) {
			if (choiceComboBox.SelectedIndex >= 0) {
				ComboItem cbi = choiceComboBox.SelectedItem as ComboItem;
				// Header rows carry SeparatorKey, while template rows leave Tag null, which never
				// matches.
				if ((string)cbi.Tag == SeparatorKey) {
					// Picking a header moves the selection to the template just below it and
					// returns without loading any profile for the header.
					choiceComboBox.SelectedIndex = choiceComboBox.SelectedIndex + 1; // select the next item which is not a separator

					return;
				}

				// Current document template
				OutputPath = baseFolder.BuildFilePath(cbi.Text);
				SuperTooltipInfo sttplInfo = superTooltip.GetSuperTooltip(cbi);

				if (sttplInfo != null) {
					// Copying the item's tooltip onto the combo box lets the closed box show the
					// details of the selected template.
					superTooltip.SetSuperTooltip(choiceComboBox, sttplInfo);
				}

				ApplyProfile();
			}
		}

		/// <summary>
		/// Reads the command-line switches (a "/name" or "/name:value" form, or a bare input file)
		/// into the console and batch fields. Returns false when the run is a console run, which
		/// then gets a colored console attached.
		/// </summary>
		private static bool ProcessCommandLine(MainEasyForm m, string[] args) {
			for (int i = 1; i < args.Length; i++) {
				string arg = args[i];
				// Arguments without a "/" or "-" prefix are taken as input files. For example,
				// "report.docx" is added to droppedFiles.
				if (!arg.StartsWith("/") && !arg.StartsWith("-")) {
					m.droppedFiles.Add(arg);
					continue;
				}
				int colon = arg.IndexOf(':');
				// The name is the text between the prefix and the first colon, lower-cased, and
				// the value is the rest. For "/Folder:C:\out", colon is 7, so name is "folder" and
				// value is "C:\out", which keeps the later drive colon. Unknown names are ignored.
				string name = (colon > 0 ? arg.Substring(1, colon - 1) : arg.Substring(1)).ToLower();
				string value = colon > 0 ? arg.Substring(colon + 1) : "";
				switch (name) {
					case "silent": SuppressUi = true; break;
					case "quiet": VerboseConsole = true; break;
					case "interactive": interactiveConsole = true; break;
					case "in": m.droppedFiles.Add(value); break;
					case "folder": m.CustomFolder = value; break;
					case "recurse": m.IncludeSubfolders = true; break;
					case "keepfolders": m.UseSourceFolder = true; break;
					case "profile": m.hasProfilePath = true; m.profilePath = value; break;
					case "out": m.OutputFileName = value; break;
					case "open": m.openFilesInGrid = true; break;
					case "nobatch": m.IsBatchMode = false; break;
					case "log": m.ShowLog = true; break;
					case "dryrun": m.isDryRun = true; break;
					// An unrecognized type name makes Enum.Parse throw, and the exception reaches
					// the general catch in Main.
					case "type": m.outputType = (OutputType)Enum.Parse(typeof(OutputType), value, true); break;
					case "noformatcheck": m.SkipFormatCheck = true; break;
				}
			}
			// A /silent run returns false, which makes Main attach the colored console.
			return !SuppressUi;
		}

		private static Mutex instanceMutex;
		private static bool firstInstance;

		/// <summary>
		/// True when another copy of the program already holds the single-instance mutex.
		/// </summary>
		private static bool IsAlreadyRunning(MainEasyForm m, string[] args) {
			if (instanceMutex == null) {
				// The first call creates and owns the named mutex, and later calls reuse the
				// stored result. Keeping it in a static field holds ownership for the life of the
				// process.
				instanceMutex = new Mutex(true, "WordCleaner.MainEasyForm", out firstInstance);
			}
			return !firstInstance;
		}

		/// <summary>
		/// Takes the licence of this copy into the settings: an unregistered copy runs as a trial.
		/// </summary>
		private void UpdateRegistrationInfo() {
			_settings.appType = LicenseStatusSource.CheckLicense();
			// Only a Demo app type maps to Trial; every other type is treated as SingleUser.
			_settings.LicenseMode = _settings.appType == WCWebService.AppType.Demo ? LicenseMode.Trial : LicenseMode.SingleUser;
			UpdateTitle(Path.GetFileNameWithoutExtension(OutputPath));
		}

		private static ArrayList SortTemplatesByName(ArrayList templates) {
			// The comparison uses the file name of TempFolderPrefix in the current culture,
			// ignoring case. For example, "b.dot" sorts before "C.dot".
			templates.Sort(System.Collections.Generic.Comparer<DocumentConverter3>.Create((a, b) => string.Compare(Path.GetFileName(a.TempFolderPrefix), Path.GetFileName(b.TempFolderPrefix), StringComparison.CurrentCultureIgnoreCase)));
			return templates;
		}

		/// <summary>
		/// Loads the converter settings of the selected profile (OutputPath).
		/// </summary>
		private void ApplyProfile() {
			// When the profile file is missing, _converters keeps whatever set was loaded before.
			if (File.Exists(OutputPath)) {
				_converters = LoadConverterSet(OutputPath);
			}
		}

		#endregion
	}
}
