/*
 * Shows a modal settings dialog with tabs for general, cleaning, template, templates-folder,
 * association and output options. It copies values between its controls and two stores: the keyed
 * AppSettings getters and setters, and Properties.Settings.Default. The constructor builds the
 * controls and then LoadSettings fills them, and OpenSettings repeats that load before each
 * ShowDialog. Clicking OK runs ButtonApply_Click, which writes the checkbox states, the template
 * path and the chosen output templates back and saves the Properties store. Some handlers write at
 * once instead of waiting for OK: the temp-folder browse and leave handlers store the path, and
 * the association button starts a process and saves its flag.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Principal;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using WordCleaner;

namespace WordCleaner
{
    /// <summary>
    /// Summary description for SettingsForm.
    /// </summary>
	public class SettingsForm : Office2007Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox;
        private DevComponents.DotNetBar.ButtonX buttonBrowse;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxCleaning;
        private System.Windows.Forms.CheckBox checkBoxDate;
        private System.Windows.Forms.CheckBox checkBoxClearStyles;
        private System.Windows.Forms.CheckBox checkBoxFonts;
        private System.Windows.Forms.CheckBox checkBoxTabs;
        private System.Windows.Forms.CheckBox checkBoxPaste;
        private System.Windows.Forms.CheckBox checkBoxCloseLog;
        private System.Windows.Forms.CheckBox checkBoxDefaultTemplate;
        private System.Windows.Forms.GroupBox groupBoxTemplate;
        private DevComponents.DotNetBar.PanelEx panelEx;
        private DevComponents.DotNetBar.SuperTabControl tabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel panelGeneral;
        private DevComponents.DotNetBar.SuperTabItem tabGeneral;
        private DevComponents.DotNetBar.SuperTabControlPanel panelCleaning;
        private DevComponents.DotNetBar.SuperTabItem tabCleaning;
        private DevComponents.DotNetBar.SuperTabControlPanel panelTemplate;
        private DevComponents.DotNetBar.SuperTabItem tabTemplate;
        private System.Windows.Forms.GroupBox groupBoxGeneral;
        private DevComponents.DotNetBar.SuperTooltip superTooltip;
        private DevComponents.DotNetBar.LabelX labelCleaningInfo;
        private DevComponents.DotNetBar.LabelX labelTemplateInfo;
        private DevComponents.DotNetBar.SuperTabControlPanel panelTemplatesFolder;
        private DevComponents.DotNetBar.SuperTabItem tabTemplatesFolder;
        private DevComponents.DotNetBar.ButtonX buttonOpenDirectory;
        private System.Windows.Forms.CheckBox checkBoxStartupOption;
        private System.Windows.Forms.CheckBox checkBoxGenerateUniqueID;
        private DevComponents.DotNetBar.LabelX labelTemplatesFolderInfo;
        private System.Windows.Forms.CheckBox checkBoxHeading;
        private DevComponents.DotNetBar.SuperTabControlPanel panelAssociation;
        private DevComponents.DotNetBar.ButtonX buttonAssociation;
        private DevComponents.DotNetBar.SuperTabItem tabAssociation;
        private DevComponents.DotNetBar.LabelX labelAssociationInfo;
        private System.Windows.Forms.CheckBox checkBoxSaveSize;
        private System.Windows.Forms.CheckBox checkBoxDisplayErrors;
        private DevComponents.DotNetBar.LabelX labelGeneralHeader;
        private DevComponents.DotNetBar.LabelX labelTemplateHeader;
        private DevComponents.DotNetBar.LabelX labelAssociationHeader;
        private DevComponents.DotNetBar.LabelX labelCleaningHeader;
        private DevComponents.DotNetBar.LabelX labelTemplatesFolderHeader;
        private System.Windows.Forms.CheckBox checkBoxHeadersFooters;
        private DevComponents.DotNetBar.SuperTabControlPanel panelOutputs;
        private DevComponents.DotNetBar.LabelX labelOutputsHeader;
        private DevComponents.DotNetBar.SuperTabItem tabOutputs;
        private DevComponents.DotNetBar.LabelX labelOutputsInfo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxWordHtmlOutputType;
        private DevComponents.Editors.ComboItem comboItemHtmlDefault;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxWordPersonalAccount;
        private DevComponents.Editors.ComboItem comboItemPersonalDefault;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxWordStandartAccount;
        private DevComponents.Editors.ComboItem comboItemStandardDefault;
        private System.Windows.Forms.CheckBox checkBoxConvert;
        private System.Windows.Forms.CheckBox checkBoxCloseLogOnDel;
        private System.Windows.Forms.GroupBox groupBoxTempDir;
        private System.Windows.Forms.TextBox textBoxTempDirPath;
        private DevComponents.DotNetBar.ButtonX buttonBrowseTempDir;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.CheckBox checkBoxTempDir;

        /// <summary>
        /// Startup application settings.
        /// </summary>
        AppSettings appSettings = new AppSettings();
        /// <summary>
        /// Output folder of the application.
        /// </summary>
        readonly OutputFolder outputFolder = new OutputFolder();

        public SettingsForm()
		{
			FormStyler3.Apply(this);

			// LoadSettings has to follow this call, because it writes into controls that
			// InitializeComponent creates; before it those fields are still null.
			InitializeComponent();

			LoadSettings();
        }

        /// <summary>
        /// Shows the dialog modally for the given settings. The stored options are loaded again
        /// first, so edits left by an earlier Cancel are not shown.
        /// </summary>
        public DialogResult OpenSettings(AppSettings settings)
        {
            // The instance is kept in appSettings, which FillListWithTemplates passes to
            // ListMatchingFiles. LoadSettings itself reads through the static AppSettings
            // accessors.
            appSettings = settings;
            LoadSettings();
            // The result comes from the DialogResult given to each button in InitializeComponent:
            // OK from buttonOK, whose Click also runs ButtonApply_Click, and Cancel from
            // buttonCancel, which has no handler.
            return ShowDialog();
        }

        /// <summary>
        /// Most flags come from AppSettings.GetBool by key, while GenerateUniqueID, the association
        /// state, DisplayErrors and UseTempDir come from Properties.Settings.Default. These match
        /// where ButtonApply_Click and ButtonAssociation_Click write the values back.
        /// </summary>
        private void LoadSettings()
        {
			// ButtonApply_Click later stores whatever this box holds under
			// SettingKeys.TemplatePath.
			textBox.Text = DefaultTextProvider.GetTemplatePath();

            //Checkboxesh fill
            checkBoxPaste.Checked = AppSettings.GetBool(SettingKeys.Paste);
            checkBoxFonts.Checked = AppSettings.GetBool(SettingKeys.SetFonts);
            checkBoxHeadersFooters.Checked = AppSettings.GetBool(SettingKeys.HeadersFooters);
            checkBoxTabs.Checked = AppSettings.GetBool(SettingKeys.Tabs2Tables);
            checkBoxDate.Checked = AppSettings.GetBool(SettingKeys.OneDate);
            checkBoxClearStyles.Checked = AppSettings.GetBool(SettingKeys.DeleteStyles);
            checkBoxHeading.Checked = AppSettings.GetBool(SettingKeys.Heading);
            checkBoxConvert.Checked = AppSettings.GetBool(SettingKeys.PdfConvert);
            checkBoxSaveSize.Checked = AppSettings.GetBool(SettingKeys.SavePriorities);
            // Assigning Checked raises CheckedChanged only when the value differs from the current
            // one. The designer checks this box, so a stored false runs
            // CheckBoxCloseLog_CheckedChanged, which disables and clears checkBoxCloseLogOnDel
            // before the next line assigns its stored value.
            checkBoxCloseLog.Checked = AppSettings.GetBool(SettingKeys.CloseLog);
            checkBoxCloseLogOnDel.Checked = AppSettings.GetBool(SettingKeys.CloseLogOnDel);
            // The designer checks this box and disables the path box and browse button. A stored
            // false fires CheckBoxDefaultTemplate_CheckedChanged and enables them, and a stored
            // true leaves the designer state as it is.
            checkBoxDefaultTemplate.Checked = AppSettings.GetBool(SettingKeys.UseDefaultTemplate);

            checkBoxGenerateUniqueID.Checked = Properties.Settings.Default.GenerateUniqueID;
            checkBoxStartupOption.Checked = AppSettings.GetBool(SettingKeys.StartupOption);
            buttonAssociation.Checked = Properties.Settings.Default.IsShellExMenuEnabled;
            checkBoxDisplayErrors.Checked = Properties.Settings.Default.DisplayErrors;
            checkBoxTempDir.Checked = Properties.Settings.Default.UseTempDir;

            // Index 0 is tabGeneral, the first tab added to the control, so the dialog always
            // reopens on it even though the designer selects index 1.
            tabControl.SelectedTabIndex = 0;
			textBoxTempDirPath.Text = AppSettings.GetString(SettingKeys.TempDir);
        }

        /// <summary>
        /// Selects the item in box whose Text equals the string stored under sValue, after
        /// trimming. The first match wins and the loop stops. An empty or whitespace-only value, or
        /// one that matches no item, leaves the selection unchanged. Example: a stored "  Report "
        /// becomes "Report" and selects the item whose text is "Report".
        /// </summary>
        private void SetSelectedOutput(string sValue, ComboBoxEx box)
        {
            string selStr = AppSettings.GetString(sValue).Trim();
            if(selStr.Length > 0)
            {
                // The foreach casts each element to ComboItem, so an item of any other type throws
                // InvalidCastException.
                foreach(ComboItem o in box.Items)
                {
                    if(o.Text == selStr)
                    {
                        ((ComboBox)box).SelectedItem = o;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Asks a new OutputFolder for the files that match outList, then adds one ComboItem for
        /// each returned DocumentConverter3 to all three output combo boxes. The item text is the
        /// file name of TempFolderPrefix without its directory or extension, so
        /// "templates\report.dotx" gives "report". An image index is set only when Title is empty:
        /// 2 when ExportTemplate converts to 1, otherwise 0.
        /// </summary>
        private void FillListWithTemplates(OutputType[] outList, string setValueKey)
		{
            string str = string.Empty;
			ComboItem comboItem2 = null;
            OutputFolder folder = new OutputFolder();
            // The foreach below casts each element of this ArrayList to DocumentConverter3.
            ArrayList outputTypes = folder.ListMatchingFiles(outList, appSettings);
			
			foreach(DocumentConverter3 o in outputTypes)
			{
                str = Path.GetFileNameWithoutExtension(o.TempFolderPrefix);
				comboItem2 = new ComboItem();
				comboItem2.Text = str;

                if(o.Title == String.Empty)
				{
				    if((int)o.ExportTemplate == 1)
                    {
				        comboItem2.ImageIndex = 2;
                    }
				    else
                    {
				        comboItem2.ImageIndex = 0;
                    }
				}

                this.comboBoxWordStandartAccount.Items.Add(comboItem2);
				this.comboBoxWordPersonalAccount.Items.Add(comboItem2);
				this.comboBoxWordHtmlOutputType.Items.Add(comboItem2);
			}
		}

        private void ButtonBrowse_Click(object sender, System.EventArgs e)
		{
			// The text changes only when the user confirms a file. Cancelling the dialog keeps the
			// current path.
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
			    textBox.Text = openFileDialog1.FileName;
            }
		}

        private void ButtonApply_Click(object sender, System.EventArgs e)
        {
            // A path that is neither an existing file nor the placeholder resource string is
            // reported and replaced by the placeholder. As a result, TemplatePath is always saved
            // as either a file that existed at this moment or that placeholder.
            if(!File.Exists(this.textBox.Text) && textBox.Text != ResourceLookup.GetResourceString(19690))
            {
                ErrorNotifier.Show(ResourceLookup.GetResourceString(19710), MessageCaptions.PrimaryValue);
                textBox.Text = ResourceLookup.GetResourceString(19690);
            }

            // The path is stored only after any missing file has been swapped for the
            // placeholder.
            AppSettings.SetString(SettingKeys.TemplatePath, textBox.Text);
		
			// Each checkbox is written under the same key LoadSettings reads, so the next load
			// shows these values again.
			AppSettings.SetBool(SettingKeys.Paste, checkBoxPaste.Checked);
			AppSettings.SetBool(SettingKeys.SetFonts, checkBoxFonts.Checked);
			AppSettings.SetBool(SettingKeys.HeadersFooters, checkBoxHeadersFooters.Checked);
			AppSettings.SetBool(SettingKeys.Tabs2Tables, checkBoxTabs.Checked);
			AppSettings.SetBool(SettingKeys.OneDate, checkBoxDate.Checked);
			AppSettings.SetBool(SettingKeys.DeleteStyles, checkBoxClearStyles.Checked);
			AppSettings.SetBool(SettingKeys.Heading, checkBoxHeading.Checked);
			AppSettings.SetBool(SettingKeys.PdfConvert, checkBoxConvert.Checked);
			AppSettings.SetBool(SettingKeys.SavePriorities, checkBoxSaveSize.Checked);
			AppSettings.SetBool(SettingKeys.CloseLog, checkBoxCloseLog.Checked);
			AppSettings.SetBool(SettingKeys.CloseLogOnDel, checkBoxCloseLogOnDel.Checked);
			AppSettings.SetBool(SettingKeys.UseDefaultTemplate, checkBoxDefaultTemplate.Checked);
			AppSettings.SetBool(SettingKeys.StartupOption, checkBoxStartupOption.Checked);

            //Select the template for each Word format
            if (comboBoxWordStandartAccount.SelectedIndex >= 0)
            {
                // SelectedIndex is -1 when nothing is chosen, and the stored name is then left
                // unchanged. Otherwise the Text of the chosen item is stored. The personal and
                // HTML boxes below follow the same rule.
                AppSettings.SetString(SettingKeys.StandardTemplate, comboBoxWordStandartAccount.Text);
            }
            if (comboBoxWordPersonalAccount.SelectedIndex >= 0)
            {
                AppSettings.SetString(SettingKeys.PersonalTemplate, comboBoxWordPersonalAccount.Text);
            }
            if (comboBoxWordHtmlOutputType.SelectedIndex >= 0)
            {
                AppSettings.SetString(SettingKeys.HtmlTemplate, comboBoxWordHtmlOutputType.Text);
            }

            // These three values live in Properties.Settings.Default and become persistent only
            // through the Save call below. The AppSettings writes above are not followed by any
            // save in this method.
            Properties.Settings.Default.GenerateUniqueID = checkBoxGenerateUniqueID.Checked;
            Properties.Settings.Default.DisplayErrors = checkBoxDisplayErrors.Checked;
            Properties.Settings.Default.UseTempDir = checkBoxTempDir.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The custom path box and browse button are usable only while the default template is not
        /// in use.
        /// </summary>
        private void CheckBoxDefaultTemplate_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxDefaultTemplate.Checked)
            {
                textBox.Enabled = false;
                buttonBrowse.Enabled = false;
            }
            else
            {
                textBox.Enabled = true;
                buttonBrowse.Enabled = true;
            }
        }

        private void BtnOpenDirectoryClick(object sender, EventArgs e)
        {
            // The folder path is AppStartPath with the resource string appended directly, with no
            // separator added between them.
            var templateFolderPath = TemplateManagement.AppStartPath + ResourceLookup.GetResourceString(19630);
            if (Directory.Exists(templateFolderPath))
            {
                // Process.Start with a folder path opens that folder in the shell. A missing
                // folder instead gets a message that includes the full path it tried.
                Process.Start(templateFolderPath);
            }
            else
            {
                MessageBoxEx.Show(ResourceLookup.GetResourceString(19643) + templateFolderPath + ResourceLookup.GetResourceString(19804), MessageCaptions.PrimaryValue);
            }
        }

        /// <summary>
        /// True only when the current process token is in the built-in Administrators role. Under
        /// UAC, a non-elevated process of an admin account returns false.
        /// </summary>
        public static bool IsAdministrator()
        {
            var identity = System.Security.Principal.WindowsIdentity.GetCurrent();
            var principal = new System.Security.Principal.WindowsPrincipal(identity);

            return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Toggles the association. Non-administrators get a message and nothing changes. Disabling
        /// and enabling pass different argument prefixes, and both pick their suffix by the bitness
        /// of Windows. The flag flips and is saved as soon as Process.Start returns, without
        /// waiting for the process to finish. If Process.Start throws, the flag stays unchanged.
        /// </summary>
        private void ButtonAssociation_Click(object sender, EventArgs e)
        {
            if (IsAdministrator())
            {
                if (Properties.Settings.Default.IsShellExMenuEnabled)
                {
                    if (Environment.Is64BitOperatingSystem)
                    {
                        // The arguments are built as the resource prefix, then the executable's
                        // folder, then a suffix chosen by the bitness of Windows.
                        Process.Start(ResourceLookup.GetResourceString(19833), ResourceLookup.GetResourceString(19722) + Path.GetDirectoryName(Application.ExecutablePath) + ResourceLookup.GetResourceString(19735));
                    }
                    else
                    {
                        Process.Start(ResourceLookup.GetResourceString(19833), ResourceLookup.GetResourceString(19722) + Path.GetDirectoryName(Application.ExecutablePath) + ResourceLookup.GetResourceString(19911));
                    }
                    Properties.Settings.Default.IsShellExMenuEnabled = false;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    // The enabling branch differs from the one above only in its argument prefix
                    // resource.
                    if (Environment.Is64BitOperatingSystem)
                    {
                        Process.Start(ResourceLookup.GetResourceString(19833), ResourceLookup.GetResourceString(19959) + Path.GetDirectoryName(Application.ExecutablePath) + ResourceLookup.GetResourceString(19735));
                    }
                    else
                    {
                        Process.Start(ResourceLookup.GetResourceString(19833), ResourceLookup.GetResourceString(19959) + Path.GetDirectoryName(Application.ExecutablePath) + ResourceLookup.GetResourceString(19911));
                    }
                    Properties.Settings.Default.IsShellExMenuEnabled = true;
                    Properties.Settings.Default.Save();
                }
                // Keeps the button's checked look in step with the flag just saved.
                buttonAssociation.Checked = Properties.Settings.Default.IsShellExMenuEnabled;
                return;
            }

            MessageBoxEx.Show(ResourceLookup.GetResourceString(19957), MessageCaptions.TertiaryValue);
        }

        /// <summary>
        /// CloseLogOnDel can be used only while CloseLog is checked. Unchecking CloseLog also
        /// clears CloseLogOnDel, so it is saved as false. Checking CloseLog again re-enables it but
        /// does not restore its earlier state.
        /// </summary>
        private void CheckBoxCloseLog_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxCloseLogOnDel.Enabled = checkBoxCloseLog.Checked;
            if(checkBoxCloseLog.Checked == false)
            {
                checkBoxCloseLogOnDel.Checked = false;
            }
        }

        private void ButtonBrowseTempDir_Click(object sender, EventArgs e)
        {
            // The dialog opens at the output folder only when that folder exists. Otherwise it
            // keeps its own starting path.
            if (Directory.Exists(outputFolder.OutputPath))
            {
                folderBrowserDialog.SelectedPath = outputFolder.OutputPath;
            }

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                if (Directory.Exists(folderBrowserDialog.SelectedPath))
                {
                    // A trailing separator is appended, so "C:\Temp" is stored as "C:\Temp\". The
                    // value is written to AppSettings at once, so a later Cancel does not undo it.
                    textBoxTempDirPath.Text = $@"{folderBrowserDialog.SelectedPath}{Path.DirectorySeparatorChar}";
                    AppSettings.SetString(SettingKeys.TempDir, textBoxTempDirPath.Text);
                }
                else
                {
                    MessageBoxEx.Show(ResourceLookup.GetResourceString(20180), MessageCaptions.PrimaryValue);
                }
            }
        }

        private void TextBoxTempDirPath_Leave(object sender, EventArgs e)
        {
            // An existing folder gets a trailing separator if it lacks one and is stored at once.
            // An empty or missing path sends focus back to the box, switches to the General tab
            // that holds it, and shows a message. Nothing is stored in that case.
            if ((!string.IsNullOrEmpty(textBoxTempDirPath.Text)) && (Directory.Exists(textBoxTempDirPath.Text)))
            {
                if (textBoxTempDirPath.Text.EndsWith($"{Path.DirectorySeparatorChar}") == false)
                {
                    textBoxTempDirPath.Text = $"{textBoxTempDirPath.Text}{Path.DirectorySeparatorChar}";
                }
                AppSettings.SetString(SettingKeys.TempDir, textBoxTempDirPath.Text);
            }
            else
            {
                textBoxTempDirPath.Focus();
                tabControl.SelectedTabIndex = 0;
                MessageBoxEx.Show(ResourceLookup.GetResourceString(20114), MessageCaptions.PrimaryValue);
            }
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, when it is non-null, and
        /// then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls, taking positions, sizes and most tab indexes from
        /// ConstantTables and names and captions from ResourceLookup. It wires the handlers above
        /// to their controls. It also sets starting states that LoadSettings may override, such as
        /// checkBoxDefaultTemplate checked with the path box and browse button disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.textBox = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new DevComponents.DotNetBar.ButtonX();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.groupBoxCleaning = new System.Windows.Forms.GroupBox();
            this.checkBoxCloseLogOnDel = new System.Windows.Forms.CheckBox();
            this.checkBoxConvert = new System.Windows.Forms.CheckBox();
            this.checkBoxHeadersFooters = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveSize = new System.Windows.Forms.CheckBox();
            this.checkBoxHeading = new System.Windows.Forms.CheckBox();
            this.checkBoxCloseLog = new System.Windows.Forms.CheckBox();
            this.checkBoxDate = new System.Windows.Forms.CheckBox();
            this.checkBoxClearStyles = new System.Windows.Forms.CheckBox();
            this.checkBoxFonts = new System.Windows.Forms.CheckBox();
            this.checkBoxTabs = new System.Windows.Forms.CheckBox();
            this.checkBoxPaste = new System.Windows.Forms.CheckBox();
            this.checkBoxDefaultTemplate = new System.Windows.Forms.CheckBox();
            this.groupBoxTemplate = new System.Windows.Forms.GroupBox();
            this.panelEx = new DevComponents.DotNetBar.PanelEx();
            this.tabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.panelOutputs = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.comboBoxWordHtmlOutputType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItemHtmlDefault = new DevComponents.Editors.ComboItem();
            this.comboBoxWordPersonalAccount = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItemPersonalDefault = new DevComponents.Editors.ComboItem();
            this.comboBoxWordStandartAccount = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItemStandardDefault = new DevComponents.Editors.ComboItem();
            this.labelOutputsInfo = new DevComponents.DotNetBar.LabelX();
            this.labelOutputsHeader = new DevComponents.DotNetBar.LabelX();
            this.tabOutputs = new DevComponents.DotNetBar.SuperTabItem();
            this.panelAssociation = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelAssociationHeader = new DevComponents.DotNetBar.LabelX();
            this.labelAssociationInfo = new DevComponents.DotNetBar.LabelX();
            this.buttonAssociation = new DevComponents.DotNetBar.ButtonX();
            this.tabAssociation = new DevComponents.DotNetBar.SuperTabItem();
            this.panelGeneral = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelGeneralHeader = new DevComponents.DotNetBar.LabelX();
            this.groupBoxGeneral = new System.Windows.Forms.GroupBox();
            this.checkBoxTempDir = new System.Windows.Forms.CheckBox();
            this.groupBoxTempDir = new System.Windows.Forms.GroupBox();
            this.textBoxTempDirPath = new System.Windows.Forms.TextBox();
            this.buttonBrowseTempDir = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxDisplayErrors = new System.Windows.Forms.CheckBox();
            this.checkBoxGenerateUniqueID = new System.Windows.Forms.CheckBox();
            this.checkBoxStartupOption = new System.Windows.Forms.CheckBox();
            this.tabGeneral = new DevComponents.DotNetBar.SuperTabItem();
            this.panelCleaning = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelCleaningHeader = new DevComponents.DotNetBar.LabelX();
            this.labelCleaningInfo = new DevComponents.DotNetBar.LabelX();
            this.tabCleaning = new DevComponents.DotNetBar.SuperTabItem();
            this.panelTemplate = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelTemplateHeader = new DevComponents.DotNetBar.LabelX();
            this.labelTemplateInfo = new DevComponents.DotNetBar.LabelX();
            this.tabTemplate = new DevComponents.DotNetBar.SuperTabItem();
            this.panelTemplatesFolder = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelTemplatesFolderHeader = new DevComponents.DotNetBar.LabelX();
            this.labelTemplatesFolderInfo = new DevComponents.DotNetBar.LabelX();
            this.buttonOpenDirectory = new DevComponents.DotNetBar.ButtonX();
            this.tabTemplatesFolder = new DevComponents.DotNetBar.SuperTabItem();
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBoxCleaning.SuspendLayout();
            this.groupBoxTemplate.SuspendLayout();
            this.panelEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.panelOutputs.SuspendLayout();
            this.panelAssociation.SuspendLayout();
            this.panelGeneral.SuspendLayout();
            this.groupBoxGeneral.SuspendLayout();
            this.groupBoxTempDir.SuspendLayout();
            this.panelCleaning.SuspendLayout();
            this.panelTemplate.SuspendLayout();
            this.panelTemplatesFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Enabled = false;
            this.textBox.Location = new System.Drawing.Point(ConstantTables.GetInt(4), ConstantTables.GetInt(258));
            this.textBox.Name = ResourceLookup.GetResourceString(20279);
            this.textBox.Size = new System.Drawing.Size(ConstantTables.GetInt(259), ConstantTables.GetInt(41));
            this.textBox.TabIndex = 1;
            this.textBox.Text = ResourceLookup.GetResourceString(20420);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonBrowse.Enabled = false;
            this.buttonBrowse.Location = new System.Drawing.Point(ConstantTables.GetInt(260), ConstantTables.GetInt(261));
            this.buttonBrowse.Name = ResourceLookup.GetResourceString(20424);
            this.buttonBrowse.Size = new System.Drawing.Size(ConstantTables.GetInt(22), ConstantTables.GetInt(23));
            this.buttonBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.buttonBrowse.Symbol = ResourceLookup.GetResourceString(20451);
            this.buttonBrowse.SymbolColor = System.Drawing.Color.FromArgb(ConstantTables.GetInt(18), ConstantTables.GetInt(26), ConstantTables.GetInt(262));
            this.buttonBrowse.SymbolSize = ConstantTables.GetFloat(8);
            this.buttonBrowse.TabIndex = 2;
            this.buttonBrowse.Text = ResourceLookup.GetResourceString(20463);
            this.buttonBrowse.Click += new System.EventHandler(this.ButtonBrowse_Click);
            // 
            // openFileDialog1
            // 
            // While the program's strings stay hidden, this text is no filter and the dialog refuses it.
            try { this.openFileDialog1.Filter = ResourceLookup.GetResourceString(20471); } catch (System.ArgumentException) { }
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(ConstantTables.GetInt(263), ConstantTables.GetInt(264));
            this.buttonOK.Name = ResourceLookup.GetResourceString(20359);
            this.buttonOK.Size = new System.Drawing.Size(ConstantTables.GetInt(22), ConstantTables.GetInt(23));
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.buttonOK.Symbol = ResourceLookup.GetResourceString(20353);
            this.buttonOK.SymbolColor = System.Drawing.Color.FromArgb(ConstantTables.GetInt(18), ConstantTables.GetInt(26), ConstantTables.GetInt(262));
            this.buttonOK.SymbolSize = ConstantTables.GetFloat(8);
            this.buttonOK.TabIndex = ConstantTables.GetInt(3);
            this.buttonOK.Text = ResourceLookup.GetResourceString(16437);
            this.buttonOK.Click += new System.EventHandler(this.ButtonApply_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(ConstantTables.GetInt(265), ConstantTables.GetInt(266));
            this.buttonCancel.Name = ResourceLookup.GetResourceString(16433);
            this.buttonCancel.Size = new System.Drawing.Size(ConstantTables.GetInt(22), ConstantTables.GetInt(23));
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.buttonCancel.Symbol = ResourceLookup.GetResourceString(16583);
            this.buttonCancel.SymbolColor = System.Drawing.Color.FromArgb(ConstantTables.GetInt(18), ConstantTables.GetInt(26), ConstantTables.GetInt(262));
            this.buttonCancel.SymbolSize = ConstantTables.GetFloat(8);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = ResourceLookup.GetResourceString(16579);
            // 
            // groupBoxCleaning
            // 
            this.groupBoxCleaning.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxCleaning.Controls.Add(this.checkBoxCloseLogOnDel);
            this.groupBoxCleaning.Controls.Add(this.checkBoxConvert);
            this.groupBoxCleaning.Controls.Add(this.checkBoxHeadersFooters);
            this.groupBoxCleaning.Controls.Add(this.checkBoxSaveSize);
            this.groupBoxCleaning.Controls.Add(this.checkBoxHeading);
            this.groupBoxCleaning.Controls.Add(this.checkBoxCloseLog);
            this.groupBoxCleaning.Controls.Add(this.checkBoxDate);
            this.groupBoxCleaning.Controls.Add(this.checkBoxClearStyles);
            this.groupBoxCleaning.Controls.Add(this.checkBoxFonts);
            this.groupBoxCleaning.Controls.Add(this.checkBoxTabs);
            this.groupBoxCleaning.Controls.Add(this.checkBoxPaste);
            this.groupBoxCleaning.Location = new System.Drawing.Point(ConstantTables.GetInt(36), ConstantTables.GetInt(258));
            this.groupBoxCleaning.Name = ResourceLookup.GetResourceString(17307);
            this.groupBoxCleaning.Size = new System.Drawing.Size(ConstantTables.GetInt(267), ConstantTables.GetInt(240));
            this.groupBoxCleaning.TabIndex = ConstantTables.GetInt(5);
            this.groupBoxCleaning.TabStop = false;
            // 
            // checkBoxCloseLogOnDel
            // 
            this.checkBoxCloseLogOnDel.AutoSize = true;
            this.checkBoxCloseLogOnDel.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(20340), ConstantTables.GetFloat(9), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(ConstantTables.GetInt(40))));
            this.checkBoxCloseLogOnDel.Location = new System.Drawing.Point(ConstantTables.GetInt(268), ConstantTables.GetInt(269));
            this.checkBoxCloseLogOnDel.Name = ResourceLookup.GetResourceString(17313);
            this.checkBoxCloseLogOnDel.Size = new System.Drawing.Size(ConstantTables.GetInt(255), ConstantTables.GetInt(11));
            this.checkBoxCloseLogOnDel.TabIndex = ConstantTables.GetInt(88);
            this.checkBoxCloseLogOnDel.Text = ResourceLookup.GetResourceString(17475);
            this.checkBoxCloseLogOnDel.UseVisualStyleBackColor = true;
            // 
            // checkBoxConvert
            // 
            this.checkBoxConvert.AutoSize = true;
            this.checkBoxConvert.Location = new System.Drawing.Point(ConstantTables.GetInt(270), ConstantTables.GetInt(13));
            this.checkBoxConvert.Name = ResourceLookup.GetResourceString(17505);
            this.checkBoxConvert.Size = new System.Drawing.Size(ConstantTables.GetInt(271), ConstantTables.GetInt(11));
            this.checkBoxConvert.TabIndex = ConstantTables.GetInt(19);
            this.checkBoxConvert.Text = ResourceLookup.GetResourceString(17512);
            this.checkBoxConvert.UseVisualStyleBackColor = true;
            // 
            // checkBoxHeadersFooters
            // 
            this.checkBoxHeadersFooters.AutoSize = true;
            this.checkBoxHeadersFooters.Location = new System.Drawing.Point(ConstantTables.GetInt(270), ConstantTables.GetInt(271));
            this.checkBoxHeadersFooters.Name = ResourceLookup.GetResourceString(17524);
            this.checkBoxHeadersFooters.Size = new System.Drawing.Size(ConstantTables.GetInt(104), ConstantTables.GetInt(11));
            this.checkBoxHeadersFooters.TabIndex = ConstantTables.GetInt(6);
            this.checkBoxHeadersFooters.Text = ResourceLookup.GetResourceString(17532);
            this.checkBoxHeadersFooters.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveSize
            // 
            this.checkBoxSaveSize.AutoSize = true;
            this.checkBoxSaveSize.Location = new System.Drawing.Point(ConstantTables.GetInt(31), ConstantTables.GetInt(13));
            this.checkBoxSaveSize.Name = ResourceLookup.GetResourceString(20309);
            this.checkBoxSaveSize.Size = new System.Drawing.Size(ConstantTables.GetInt(272), ConstantTables.GetInt(11));
            this.checkBoxSaveSize.TabIndex = ConstantTables.GetInt(89);
            this.checkBoxSaveSize.Text = ResourceLookup.GetResourceString(20312);
            this.checkBoxSaveSize.UseVisualStyleBackColor = true;
            // 
            // checkBoxHeading
            // 
            this.checkBoxHeading.AutoSize = true;
            this.checkBoxHeading.Location = new System.Drawing.Point(ConstantTables.GetInt(30), ConstantTables.GetInt(18));
            this.checkBoxHeading.Name = ResourceLookup.GetResourceString(20321);
            this.checkBoxHeading.Size = new System.Drawing.Size(ConstantTables.GetInt(18), ConstantTables.GetInt(11));
            this.checkBoxHeading.TabIndex = ConstantTables.GetInt(7);
            this.checkBoxHeading.Text = ResourceLookup.GetResourceString(20328);
            this.checkBoxHeading.UseVisualStyleBackColor = true;
            // 
            // checkBoxCloseLog
            // 
            this.checkBoxCloseLog.AutoSize = true;
            this.checkBoxCloseLog.Checked = true;
            this.checkBoxCloseLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCloseLog.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(20340), ConstantTables.GetFloat(9), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(ConstantTables.GetInt(40))));
            this.checkBoxCloseLog.Location = new System.Drawing.Point(ConstantTables.GetInt(4), ConstantTables.GetInt(269));
            this.checkBoxCloseLog.Name = ResourceLookup.GetResourceString(20225);
            this.checkBoxCloseLog.Size = new System.Drawing.Size(ConstantTables.GetInt(211), ConstantTables.GetInt(11));
            this.checkBoxCloseLog.TabIndex = ConstantTables.GetInt(4);
            this.checkBoxCloseLog.Text = ResourceLookup.GetResourceString(20255);
            this.checkBoxCloseLog.UseVisualStyleBackColor = true;
            this.checkBoxCloseLog.CheckedChanged += new System.EventHandler(this.CheckBoxCloseLog_CheckedChanged);
            // 
            // checkBoxDate
            // 
            this.checkBoxDate.AutoSize = true;
            this.checkBoxDate.Location = new System.Drawing.Point(ConstantTables.GetInt(30), ConstantTables.GetInt(13));
            this.checkBoxDate.Name = ResourceLookup.GetResourceString(20271);
            this.checkBoxDate.Size = new System.Drawing.Size(ConstantTables.GetInt(273), ConstantTables.GetInt(11));
            this.checkBoxDate.TabIndex = 2;
            this.checkBoxDate.Text = ResourceLookup.GetResourceString(47449);
            this.checkBoxDate.UseVisualStyleBackColor = true;
            // 
            // checkBoxClearStyles
            // 
            this.checkBoxClearStyles.AutoSize = true;
            this.checkBoxClearStyles.Location = new System.Drawing.Point(ConstantTables.GetInt(274), ConstantTables.GetInt(18));
            this.checkBoxClearStyles.Name = ResourceLookup.GetResourceString(47458);
            this.checkBoxClearStyles.Size = new System.Drawing.Size(ConstantTables.GetInt(58), ConstantTables.GetInt(11));
            this.checkBoxClearStyles.TabIndex = ConstantTables.GetInt(39);
            this.checkBoxClearStyles.Text = ResourceLookup.GetResourceString(47469);
            this.checkBoxClearStyles.UseVisualStyleBackColor = true;
            // 
            // checkBoxFonts
            // 
            this.checkBoxFonts.AutoSize = true;
            this.checkBoxFonts.Location = new System.Drawing.Point(ConstantTables.GetInt(274), ConstantTables.GetInt(41));
            this.checkBoxFonts.Name = ResourceLookup.GetResourceString(47465);
            this.checkBoxFonts.Size = new System.Drawing.Size(ConstantTables.GetInt(160), ConstantTables.GetInt(11));
            this.checkBoxFonts.TabIndex = 1;
            this.checkBoxFonts.Text = ResourceLookup.GetResourceString(47473);
            this.checkBoxFonts.UseVisualStyleBackColor = true;
            // 
            // checkBoxTabs
            // 
            this.checkBoxTabs.AutoSize = true;
            this.checkBoxTabs.Checked = true;
            this.checkBoxTabs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTabs.Location = new System.Drawing.Point(ConstantTables.GetInt(7), ConstantTables.GetInt(18));
            this.checkBoxTabs.Name = ResourceLookup.GetResourceString(47482);
            this.checkBoxTabs.Size = new System.Drawing.Size(ConstantTables.GetInt(170), ConstantTables.GetInt(11));
            this.checkBoxTabs.TabIndex = ConstantTables.GetInt(3);
            this.checkBoxTabs.Text = ResourceLookup.GetResourceString(47365);
            this.checkBoxTabs.UseVisualStyleBackColor = true;
            // 
            // checkBoxPaste
            // 
            this.checkBoxPaste.AutoSize = true;
            this.checkBoxPaste.Checked = true;
            this.checkBoxPaste.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPaste.Location = new System.Drawing.Point(ConstantTables.GetInt(7), ConstantTables.GetInt(41));
            this.checkBoxPaste.Name = ResourceLookup.GetResourceString(47230);
            this.checkBoxPaste.Size = new System.Drawing.Size(ConstantTables.GetInt(246), ConstantTables.GetInt(11));
            this.checkBoxPaste.TabIndex = 0;
            this.checkBoxPaste.Text = ResourceLookup.GetResourceString(47225);
            this.checkBoxPaste.UseVisualStyleBackColor = true;
            // 
            // checkBoxDefaultTemplate
            // 
            this.checkBoxDefaultTemplate.AutoSize = true;
            this.checkBoxDefaultTemplate.Checked = true;
            this.checkBoxDefaultTemplate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDefaultTemplate.Location = new System.Drawing.Point(ConstantTables.GetInt(4), ConstantTables.GetInt(13));
            this.checkBoxDefaultTemplate.Name = ResourceLookup.GetResourceString(47109);
            this.checkBoxDefaultTemplate.Size = new System.Drawing.Size(ConstantTables.GetInt(178), ConstantTables.GetInt(11));
            this.checkBoxDefaultTemplate.TabIndex = ConstantTables.GetInt(7);
            this.checkBoxDefaultTemplate.Text = ResourceLookup.GetResourceString(47123);
            this.checkBoxDefaultTemplate.UseVisualStyleBackColor = true;
            this.checkBoxDefaultTemplate.CheckedChanged += new System.EventHandler(this.CheckBoxDefaultTemplate_CheckedChanged);
            // 
            // groupBoxTemplate
            // 
            this.groupBoxTemplate.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxTemplate.Controls.Add(this.checkBoxDefaultTemplate);
            this.groupBoxTemplate.Controls.Add(this.textBox);
            this.groupBoxTemplate.Controls.Add(this.buttonBrowse);
            this.groupBoxTemplate.Location = new System.Drawing.Point(ConstantTables.GetInt(14), ConstantTables.GetInt(258));
            this.groupBoxTemplate.Name = ResourceLookup.GetResourceString(47151);
            this.groupBoxTemplate.Size = new System.Drawing.Size(ConstantTables.GetInt(267), ConstantTables.GetInt(275));
            this.groupBoxTemplate.TabIndex = ConstantTables.GetInt(6);
            this.groupBoxTemplate.TabStop = false;
            // 
            // panelEx
            // 
            this.panelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx.Controls.Add(this.tabControl);
            this.panelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx.Location = new System.Drawing.Point(0, 0);
            this.panelEx.Name = ResourceLookup.GetResourceString(47441);
            this.panelEx.Size = new System.Drawing.Size(ConstantTables.GetInt(276), ConstantTables.GetInt(222));
            this.panelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx.Style.GradientAngle = ConstantTables.GetInt(159);
            this.panelEx.TabIndex = ConstantTables.GetInt(17);
            this.panelEx.Text = ResourceLookup.GetResourceString(47432);
            // 
            // tabControl
            // 
            this.tabControl.BackColor = System.Drawing.Color.Transparent;
            this.tabControl.ControlBox.CloseBox.Name = "";
            this.tabControl.ControlBox.MenuBox.Name = "";
            this.tabControl.ControlBox.Name = "";
            this.tabControl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabControl.ControlBox.MenuBox,
            this.tabControl.ControlBox.CloseBox});
            this.tabControl.Controls.Add(this.panelGeneral);
            this.tabControl.Controls.Add(this.panelOutputs);
            this.tabControl.Controls.Add(this.panelAssociation);
            this.tabControl.Controls.Add(this.panelCleaning);
            this.tabControl.Controls.Add(this.panelTemplate);
            this.tabControl.Controls.Add(this.panelTemplatesFolder);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.FixedTabSize = new System.Drawing.Size(ConstantTables.GetInt(156), 0);
            this.tabControl.ForeColor = System.Drawing.Color.Black;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = ResourceLookup.GetResourceString(17004);
            this.tabControl.ReorderTabsEnabled = false;
            this.tabControl.SelectedTabFont = new System.Drawing.Font(ResourceLookup.GetResourceString(20340), ConstantTables.GetFloat(17), System.Drawing.FontStyle.Bold);
            this.tabControl.SelectedTabIndex = 1;
            this.tabControl.Size = new System.Drawing.Size(ConstantTables.GetInt(276), ConstantTables.GetInt(222));
            this.tabControl.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.tabControl.TabHorizontalSpacing = ConstantTables.GetInt(73);
            this.tabControl.TabIndex = ConstantTables.GetInt(89);
            this.tabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabGeneral,
            this.tabCleaning,
            this.tabTemplate,
            this.tabTemplatesFolder,
            this.tabAssociation,
            this.tabOutputs});
            this.tabControl.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.tabControl.TabVerticalSpacing = ConstantTables.GetInt(89);
            // 
            // panelOutputs
            // 
            this.panelOutputs.Controls.Add(this.comboBoxWordHtmlOutputType);
            this.panelOutputs.Controls.Add(this.comboBoxWordPersonalAccount);
            this.panelOutputs.Controls.Add(this.comboBoxWordStandartAccount);
            this.panelOutputs.Controls.Add(this.labelOutputsInfo);
            this.panelOutputs.Controls.Add(this.labelOutputsHeader);
            this.panelOutputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOutputs.Location = new System.Drawing.Point(ConstantTables.GetInt(277), 0);
            this.panelOutputs.Name = ResourceLookup.GetResourceString(17011);
            this.panelOutputs.Size = new System.Drawing.Size(ConstantTables.GetInt(278), ConstantTables.GetInt(222));
            this.panelOutputs.TabIndex = 0;
            this.panelOutputs.TabItem = this.tabOutputs;
            // 
            // comboBoxWordHtmlOutputType
            // 
            this.comboBoxWordHtmlOutputType.DisplayMember = ResourceLookup.GetResourceString(17550);
            this.comboBoxWordHtmlOutputType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxWordHtmlOutputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWordHtmlOutputType.ForeColor = System.Drawing.Color.Black;
            this.comboBoxWordHtmlOutputType.FormattingEnabled = true;
            this.comboBoxWordHtmlOutputType.ItemHeight = ConstantTables.GetInt(70);
            this.comboBoxWordHtmlOutputType.Items.AddRange(new object[] {
            this.comboItemHtmlDefault});
            this.comboBoxWordHtmlOutputType.Location = new System.Drawing.Point(ConstantTables.GetInt(36), ConstantTables.GetInt(279));
            this.comboBoxWordHtmlOutputType.Name = ResourceLookup.GetResourceString(17547);
            this.comboBoxWordHtmlOutputType.PreventEnterBeep = true;
            this.comboBoxWordHtmlOutputType.Size = new System.Drawing.Size(ConstantTables.GetInt(222), ConstantTables.GetInt(41));
            this.comboBoxWordHtmlOutputType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.comboBoxWordHtmlOutputType.TabIndex = ConstantTables.GetInt(73);
            this.comboBoxWordHtmlOutputType.WatermarkText = ResourceLookup.GetResourceString(17568);
            // 
            // comboItemHtmlDefault
            // 
            this.comboItemHtmlDefault.Text = ResourceLookup.GetResourceString(17757);
            // 
            // comboBoxWordPersonalAccount
            // 
            this.comboBoxWordPersonalAccount.DisplayMember = ResourceLookup.GetResourceString(17550);
            this.comboBoxWordPersonalAccount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxWordPersonalAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWordPersonalAccount.ForeColor = System.Drawing.Color.Black;
            this.comboBoxWordPersonalAccount.FormattingEnabled = true;
            this.comboBoxWordPersonalAccount.ItemHeight = ConstantTables.GetInt(70);
            this.comboBoxWordPersonalAccount.Items.AddRange(new object[] {
            this.comboItemPersonalDefault});
            this.comboBoxWordPersonalAccount.Location = new System.Drawing.Point(ConstantTables.GetInt(36), ConstantTables.GetInt(280));
            this.comboBoxWordPersonalAccount.Name = ResourceLookup.GetResourceString(17760);
            this.comboBoxWordPersonalAccount.PreventEnterBeep = true;
            this.comboBoxWordPersonalAccount.Size = new System.Drawing.Size(ConstantTables.GetInt(222), ConstantTables.GetInt(41));
            this.comboBoxWordPersonalAccount.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.comboBoxWordPersonalAccount.TabIndex = ConstantTables.GetInt(15);
            this.comboBoxWordPersonalAccount.WatermarkText = ResourceLookup.GetResourceString(47157);
            // 
            // comboItemPersonalDefault
            // 
            this.comboItemPersonalDefault.Text = ResourceLookup.GetResourceString(17757);
            // 
            // comboBoxWordStandartAccount
            // 
            this.comboBoxWordStandartAccount.DisplayMember = ResourceLookup.GetResourceString(17550);
            this.comboBoxWordStandartAccount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxWordStandartAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWordStandartAccount.ForeColor = System.Drawing.Color.Black;
            this.comboBoxWordStandartAccount.FormattingEnabled = true;
            this.comboBoxWordStandartAccount.ItemHeight = ConstantTables.GetInt(70);
            this.comboBoxWordStandartAccount.Items.AddRange(new object[] {
            this.comboItemStandardDefault});
            this.comboBoxWordStandartAccount.Location = new System.Drawing.Point(ConstantTables.GetInt(36), ConstantTables.GetInt(191));
            this.comboBoxWordStandartAccount.Name = ResourceLookup.GetResourceString(47343);
            this.comboBoxWordStandartAccount.PreventEnterBeep = true;
            this.comboBoxWordStandartAccount.Size = new System.Drawing.Size(ConstantTables.GetInt(222), ConstantTables.GetInt(41));
            this.comboBoxWordStandartAccount.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.comboBoxWordStandartAccount.TabIndex = ConstantTables.GetInt(64);
            this.comboBoxWordStandartAccount.WatermarkText = ResourceLookup.GetResourceString(47236);
            // 
            // comboItemStandardDefault
            // 
            this.comboItemStandardDefault.Text = ResourceLookup.GetResourceString(17757);
            // 
            // labelOutputsInfo
            // 
            this.labelOutputsInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelOutputsInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelOutputsInfo.Location = new System.Drawing.Point(ConstantTables.GetInt(36), ConstantTables.GetInt(281));
            this.labelOutputsInfo.Name = ResourceLookup.GetResourceString(47281);
            this.labelOutputsInfo.Size = new System.Drawing.Size(ConstantTables.GetInt(282), ConstantTables.GetInt(87));
            this.labelOutputsInfo.TabIndex = ConstantTables.GetInt(33);
            this.labelOutputsInfo.Text = resources.GetString(ResourceLookup.GetResourceString(47430));
            this.labelOutputsInfo.WordWrap = true;
            // 
            // labelOutputsHeader
            // 
            this.labelOutputsHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelOutputsHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelOutputsHeader.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(16520), ConstantTables.GetFloat(18));
            this.labelOutputsHeader.Location = new System.Drawing.Point(ConstantTables.GetInt(36), ConstantTables.GetInt(3));
            this.labelOutputsHeader.Name = ResourceLookup.GetResourceString(18083);
            this.labelOutputsHeader.PaddingTop = ConstantTables.GetInt(19);
            this.labelOutputsHeader.Size = new System.Drawing.Size(ConstantTables.GetInt(283), ConstantTables.GetInt(105));
            this.labelOutputsHeader.TabIndex = ConstantTables.GetInt(60);
            this.labelOutputsHeader.Text = ResourceLookup.GetResourceString(18088);
            // 
            // tabOutputs
            // 
            this.tabOutputs.AttachedControl = this.panelOutputs;
            this.tabOutputs.GlobalItem = false;
            this.tabOutputs.Name = ResourceLookup.GetResourceString(18244);
            this.tabOutputs.Text = ResourceLookup.GetResourceString(18088);
            // 
            // panelAssociation
            // 
            this.panelAssociation.Controls.Add(this.labelAssociationHeader);
            this.panelAssociation.Controls.Add(this.labelAssociationInfo);
            this.panelAssociation.Controls.Add(this.buttonAssociation);
            this.panelAssociation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAssociation.Location = new System.Drawing.Point(ConstantTables.GetInt(277), 0);
            this.panelAssociation.Name = ResourceLookup.GetResourceString(18269);
            this.panelAssociation.Size = new System.Drawing.Size(ConstantTables.GetInt(278), ConstantTables.GetInt(222));
            this.panelAssociation.TabIndex = 0;
            this.panelAssociation.TabItem = this.tabAssociation;
            // 
            // labelAssociationHeader
            // 
            this.labelAssociationHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelAssociationHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelAssociationHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAssociationHeader.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(16520), ConstantTables.GetFloat(18));
            this.labelAssociationHeader.Location = new System.Drawing.Point(0, 0);
            this.labelAssociationHeader.Name = ResourceLookup.GetResourceString(18296);
            this.labelAssociationHeader.PaddingLeft = ConstantTables.GetInt(41);
            this.labelAssociationHeader.PaddingTop = ConstantTables.GetInt(19);
            this.labelAssociationHeader.Size = new System.Drawing.Size(ConstantTables.GetInt(278), ConstantTables.GetInt(47));
            this.labelAssociationHeader.TabIndex = ConstantTables.GetInt(60);
            this.labelAssociationHeader.Text = ResourceLookup.GetResourceString(20365);
            // 
            // labelAssociationInfo
            // 
            this.labelAssociationInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelAssociationInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelAssociationInfo.Location = new System.Drawing.Point(ConstantTables.GetInt(56), ConstantTables.GetInt(284));
            this.labelAssociationInfo.Name = ResourceLookup.GetResourceString(20378);
            this.labelAssociationInfo.Size = new System.Drawing.Size(ConstantTables.GetInt(285), ConstantTables.GetInt(286));
            this.labelAssociationInfo.TabIndex = ConstantTables.GetInt(7);
            this.labelAssociationInfo.Text = ResourceLookup.GetResourceString(20386);
            this.labelAssociationInfo.WordWrap = true;
            // 
            // buttonAssociation
            // 
            this.buttonAssociation.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAssociation.BackColor = System.Drawing.Color.White;
            this.buttonAssociation.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonAssociation.Location = new System.Drawing.Point(ConstantTables.GetInt(287), ConstantTables.GetInt(18));
            this.buttonAssociation.Name = ResourceLookup.GetResourceString(16491);
            this.buttonAssociation.Size = new System.Drawing.Size(ConstantTables.GetInt(288), ConstantTables.GetInt(23));
            this.buttonAssociation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.buttonAssociation.Symbol = ResourceLookup.GetResourceString(16398);
            this.buttonAssociation.SymbolColor = System.Drawing.Color.FromArgb(ConstantTables.GetInt(18), ConstantTables.GetInt(26), ConstantTables.GetInt(262));
            this.buttonAssociation.SymbolSize = ConstantTables.GetFloat(8);
            this.buttonAssociation.TabIndex = ConstantTables.GetInt(4);
            this.buttonAssociation.Text = ResourceLookup.GetResourceString(16394);
            this.buttonAssociation.Click += new System.EventHandler(this.ButtonAssociation_Click);
            // 
            // tabAssociation
            // 
            this.tabAssociation.AttachedControl = this.panelAssociation;
            this.tabAssociation.GlobalItem = false;
            this.tabAssociation.Name = ResourceLookup.GetResourceString(17615);
            this.tabAssociation.Text = ResourceLookup.GetResourceString(20365);
            // 
            // panelGeneral
            // 
            this.panelGeneral.Controls.Add(this.labelGeneralHeader);
            this.panelGeneral.Controls.Add(this.groupBoxGeneral);
            this.panelGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGeneral.Location = new System.Drawing.Point(ConstantTables.GetInt(277), 0);
            this.panelGeneral.Name = ResourceLookup.GetResourceString(17617);
            this.panelGeneral.Padding = new System.Windows.Forms.Padding(1);
            this.panelGeneral.Size = new System.Drawing.Size(ConstantTables.GetInt(278), ConstantTables.GetInt(222));
            this.panelGeneral.TabIndex = 1;
            this.panelGeneral.TabItem = this.tabGeneral;
            // 
            // labelGeneralHeader
            // 
            this.labelGeneralHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelGeneralHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelGeneralHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelGeneralHeader.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(16520), ConstantTables.GetFloat(18));
            this.labelGeneralHeader.Location = new System.Drawing.Point(1, 1);
            this.labelGeneralHeader.Name = ResourceLookup.GetResourceString(17640);
            this.labelGeneralHeader.PaddingLeft = ConstantTables.GetInt(41);
            this.labelGeneralHeader.PaddingTop = ConstantTables.GetInt(19);
            this.labelGeneralHeader.Size = new System.Drawing.Size(ConstantTables.GetInt(289), ConstantTables.GetInt(47));
            this.labelGeneralHeader.TabIndex = ConstantTables.GetInt(7);
            this.labelGeneralHeader.Text = ResourceLookup.GetResourceString(17649);
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxGeneral.Controls.Add(this.checkBoxTempDir);
            this.groupBoxGeneral.Controls.Add(this.groupBoxTempDir);
            this.groupBoxGeneral.Controls.Add(this.checkBoxDisplayErrors);
            this.groupBoxGeneral.Controls.Add(this.checkBoxGenerateUniqueID);
            this.groupBoxGeneral.Controls.Add(this.checkBoxStartupOption);
            this.groupBoxGeneral.Location = new System.Drawing.Point(ConstantTables.GetInt(14), ConstantTables.GetInt(117));
            this.groupBoxGeneral.Name = ResourceLookup.GetResourceString(18177);
            this.groupBoxGeneral.Size = new System.Drawing.Size(ConstantTables.GetInt(290), ConstantTables.GetInt(277));
            this.groupBoxGeneral.TabIndex = 0;
            this.groupBoxGeneral.TabStop = false;
            // 
            // checkBoxTempDir
            // 
            this.checkBoxTempDir.AutoSize = true;
            this.checkBoxTempDir.Location = new System.Drawing.Point(ConstantTables.GetInt(4), ConstantTables.GetInt(91));
            this.checkBoxTempDir.Name = ResourceLookup.GetResourceString(18199);
            this.checkBoxTempDir.Size = new System.Drawing.Size(ConstantTables.GetInt(156), ConstantTables.GetInt(11));
            this.superTooltip.SetSuperTooltip(this.checkBoxTempDir, new DevComponents.DotNetBar.SuperTooltipInfo(ResourceLookup.GetResourceString(18219), "", ResourceLookup.GetResourceString(18382), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.checkBoxTempDir.TabIndex = ConstantTables.GetInt(23);
            this.checkBoxTempDir.Text = ResourceLookup.GetResourceString(18332);
            this.checkBoxTempDir.UseVisualStyleBackColor = true;
            // 
            // groupBoxTempDir
            // 
            this.groupBoxTempDir.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxTempDir.Controls.Add(this.textBoxTempDirPath);
            this.groupBoxTempDir.Controls.Add(this.buttonBrowseTempDir);
            this.groupBoxTempDir.Location = new System.Drawing.Point(1, ConstantTables.GetInt(291));
            this.groupBoxTempDir.Name = ResourceLookup.GetResourceString(18361);
            this.groupBoxTempDir.Size = new System.Drawing.Size(ConstantTables.GetInt(292), ConstantTables.GetInt(272));
            this.groupBoxTempDir.TabIndex = ConstantTables.GetInt(55);
            this.groupBoxTempDir.TabStop = false;
            this.groupBoxTempDir.Text = ResourceLookup.GetResourceString(47183);
            // 
            // textBoxTempDirPath
            // 
            this.textBoxTempDirPath.Location = new System.Drawing.Point(ConstantTables.GetInt(5), ConstantTables.GetInt(60));
            this.textBoxTempDirPath.Name = ResourceLookup.GetResourceString(47206);
            this.textBoxTempDirPath.Size = new System.Drawing.Size(ConstantTables.GetInt(293), ConstantTables.GetInt(41));
            this.superTooltip.SetSuperTooltip(this.textBoxTempDirPath, new DevComponents.DotNetBar.SuperTooltipInfo(ResourceLookup.GetResourceString(17670), "", ResourceLookup.GetResourceString(17673), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.textBoxTempDirPath.TabIndex = 1;
            this.textBoxTempDirPath.Text = ResourceLookup.GetResourceString(17826);
            this.textBoxTempDirPath.Leave += new System.EventHandler(this.TextBoxTempDirPath_Leave);
            // 
            // buttonBrowseTempDir
            // 
            this.buttonBrowseTempDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonBrowseTempDir.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonBrowseTempDir.Location = new System.Drawing.Point(ConstantTables.GetInt(68), ConstantTables.GetInt(24));
            this.buttonBrowseTempDir.Name = ResourceLookup.GetResourceString(17832);
            this.buttonBrowseTempDir.Size = new System.Drawing.Size(ConstantTables.GetInt(22), ConstantTables.GetInt(23));
            this.buttonBrowseTempDir.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.buttonBrowseTempDir.Symbol = ResourceLookup.GetResourceString(20451);
            this.buttonBrowseTempDir.SymbolColor = System.Drawing.Color.FromArgb(ConstantTables.GetInt(18), ConstantTables.GetInt(26), ConstantTables.GetInt(262));
            this.buttonBrowseTempDir.SymbolSize = ConstantTables.GetFloat(8);
            this.buttonBrowseTempDir.TabIndex = 2;
            this.buttonBrowseTempDir.Text = ResourceLookup.GetResourceString(20463);
            this.buttonBrowseTempDir.Click += new System.EventHandler(this.ButtonBrowseTempDir_Click);
            // 
            // checkBoxDisplayErrors
            // 
            this.checkBoxDisplayErrors.AutoSize = true;
            this.checkBoxDisplayErrors.Location = new System.Drawing.Point(ConstantTables.GetInt(4), ConstantTables.GetInt(180));
            this.checkBoxDisplayErrors.Name = ResourceLookup.GetResourceString(17993);
            this.checkBoxDisplayErrors.Size = new System.Drawing.Size(ConstantTables.GetInt(294), ConstantTables.GetInt(11));
            this.superTooltip.SetSuperTooltip(this.checkBoxDisplayErrors, new DevComponents.DotNetBar.SuperTooltipInfo(ResourceLookup.GetResourceString(18022), "", ResourceLookup.GetResourceString(18025), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.checkBoxDisplayErrors.TabIndex = ConstantTables.GetInt(17);
            this.checkBoxDisplayErrors.Text = ResourceLookup.GetResourceString(18167);
            this.checkBoxDisplayErrors.UseVisualStyleBackColor = true;
            // 
            // checkBoxGenerateUniqueID
            // 
            this.checkBoxGenerateUniqueID.AutoSize = true;
            this.checkBoxGenerateUniqueID.Location = new System.Drawing.Point(ConstantTables.GetInt(4), ConstantTables.GetInt(271));
            this.checkBoxGenerateUniqueID.Name = ResourceLookup.GetResourceString(18057);
            this.checkBoxGenerateUniqueID.Size = new System.Drawing.Size(ConstantTables.GetInt(268), ConstantTables.GetInt(11));
            this.superTooltip.SetSuperTooltip(this.checkBoxGenerateUniqueID, new DevComponents.DotNetBar.SuperTooltipInfo(ResourceLookup.GetResourceString(16945), "", ResourceLookup.GetResourceString(17111), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.checkBoxGenerateUniqueID.TabIndex = ConstantTables.GetInt(41);
            this.checkBoxGenerateUniqueID.Text = ResourceLookup.GetResourceString(16945);
            this.checkBoxGenerateUniqueID.UseVisualStyleBackColor = true;
            // 
            // checkBoxStartupOption
            // 
            this.checkBoxStartupOption.AutoSize = true;
            this.checkBoxStartupOption.Location = new System.Drawing.Point(ConstantTables.GetInt(4), ConstantTables.GetInt(13));
            this.checkBoxStartupOption.Name = ResourceLookup.GetResourceString(17082);
            this.checkBoxStartupOption.Size = new System.Drawing.Size(ConstantTables.GetInt(295), ConstantTables.GetInt(11));
            this.superTooltip.SetSuperTooltip(this.checkBoxStartupOption, new DevComponents.DotNetBar.SuperTooltipInfo(ResourceLookup.GetResourceString(17254), "", ResourceLookup.GetResourceString(17264), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.checkBoxStartupOption.TabIndex = ConstantTables.GetInt(296);
            this.checkBoxStartupOption.Text = ResourceLookup.GetResourceString(17354);
            this.checkBoxStartupOption.UseVisualStyleBackColor = true;
            // 
            // tabGeneral
            // 
            this.tabGeneral.AttachedControl = this.panelGeneral;
            this.tabGeneral.GlobalItem = false;
            this.tabGeneral.Name = ResourceLookup.GetResourceString(17398);
            this.tabGeneral.Text = ResourceLookup.GetResourceString(17401);
            // 
            // panelCleaning
            // 
            this.panelCleaning.Controls.Add(this.labelCleaningHeader);
            this.panelCleaning.Controls.Add(this.labelCleaningInfo);
            this.panelCleaning.Controls.Add(this.groupBoxCleaning);
            this.panelCleaning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCleaning.Location = new System.Drawing.Point(ConstantTables.GetInt(277), 0);
            this.panelCleaning.Name = ResourceLookup.GetResourceString(17281);
            this.panelCleaning.Padding = new System.Windows.Forms.Padding(1);
            this.panelCleaning.Size = new System.Drawing.Size(ConstantTables.GetInt(278), ConstantTables.GetInt(222));
            this.panelCleaning.TabIndex = ConstantTables.GetInt(5);
            this.panelCleaning.TabItem = this.tabCleaning;
            // 
            // labelCleaningHeader
            // 
            this.labelCleaningHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelCleaningHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCleaningHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCleaningHeader.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(16520), ConstantTables.GetFloat(18));
            this.labelCleaningHeader.Location = new System.Drawing.Point(1, 1);
            this.labelCleaningHeader.Name = ResourceLookup.GetResourceString(17529);
            this.labelCleaningHeader.PaddingLeft = ConstantTables.GetInt(41);
            this.labelCleaningHeader.PaddingTop = ConstantTables.GetInt(19);
            this.labelCleaningHeader.Size = new System.Drawing.Size(ConstantTables.GetInt(289), ConstantTables.GetInt(47));
            this.labelCleaningHeader.TabIndex = ConstantTables.GetInt(23);
            this.labelCleaningHeader.Text = ResourceLookup.GetResourceString(17409);
            // 
            // labelCleaningInfo
            // 
            this.labelCleaningInfo.AntiAlias = false;
            this.labelCleaningInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelCleaningInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCleaningInfo.Location = new System.Drawing.Point(ConstantTables.GetInt(11), ConstantTables.GetInt(25));
            this.labelCleaningInfo.Name = ResourceLookup.GetResourceString(17437);
            this.labelCleaningInfo.Size = new System.Drawing.Size(ConstantTables.GetInt(297), ConstantTables.GetInt(34));
            this.labelCleaningInfo.TabIndex = ConstantTables.GetInt(55);
            this.labelCleaningInfo.Text = resources.GetString(ResourceLookup.GetResourceString(17445));
            this.labelCleaningInfo.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelCleaningInfo.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // tabCleaning
            // 
            this.tabCleaning.AttachedControl = this.panelCleaning;
            this.tabCleaning.GlobalItem = false;
            this.tabCleaning.Name = ResourceLookup.GetResourceString(17462);
            this.tabCleaning.Text = ResourceLookup.GetResourceString(17464);
            // 
            // panelTemplate
            // 
            this.panelTemplate.Controls.Add(this.labelTemplateHeader);
            this.panelTemplate.Controls.Add(this.labelTemplateInfo);
            this.panelTemplate.Controls.Add(this.groupBoxTemplate);
            this.panelTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTemplate.Location = new System.Drawing.Point(ConstantTables.GetInt(277), 0);
            this.panelTemplate.Name = ResourceLookup.GetResourceString(16550);
            this.panelTemplate.Padding = new System.Windows.Forms.Padding(1);
            this.panelTemplate.Size = new System.Drawing.Size(ConstantTables.GetInt(278), ConstantTables.GetInt(222));
            this.panelTemplate.TabIndex = ConstantTables.GetInt(7);
            this.panelTemplate.TabItem = this.tabTemplate;
            // 
            // labelTemplateHeader
            // 
            this.labelTemplateHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelTemplateHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTemplateHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTemplateHeader.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(16520), ConstantTables.GetFloat(18));
            this.labelTemplateHeader.Location = new System.Drawing.Point(1, 1);
            this.labelTemplateHeader.Name = ResourceLookup.GetResourceString(16572);
            this.labelTemplateHeader.PaddingLeft = ConstantTables.GetInt(41);
            this.labelTemplateHeader.PaddingTop = ConstantTables.GetInt(19);
            this.labelTemplateHeader.Size = new System.Drawing.Size(ConstantTables.GetInt(289), ConstantTables.GetInt(47));
            this.labelTemplateHeader.TabIndex = ConstantTables.GetInt(29);
            this.labelTemplateHeader.Text = ResourceLookup.GetResourceString(16601);
            // 
            // labelTemplateInfo
            // 
            this.labelTemplateInfo.AntiAlias = false;
            this.labelTemplateInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelTemplateInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTemplateInfo.Location = new System.Drawing.Point(ConstantTables.GetInt(13), ConstantTables.GetInt(32));
            this.labelTemplateInfo.Name = ResourceLookup.GetResourceString(16709);
            this.labelTemplateInfo.Size = new System.Drawing.Size(ConstantTables.GetInt(297), ConstantTables.GetInt(258));
            this.labelTemplateInfo.TabIndex = ConstantTables.GetInt(55);
            this.labelTemplateInfo.Text = ResourceLookup.GetResourceString(16717);
            this.labelTemplateInfo.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelTemplateInfo.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // tabTemplate
            // 
            this.tabTemplate.AttachedControl = this.panelTemplate;
            this.tabTemplate.FixedTabSize = new System.Drawing.Size(ConstantTables.GetInt(298), 0);
            this.tabTemplate.GlobalItem = false;
            this.tabTemplate.Name = ResourceLookup.GetResourceString(16587);
            this.tabTemplate.Text = ResourceLookup.GetResourceString(16601);
            // 
            // panelTemplatesFolder
            // 
            this.panelTemplatesFolder.Controls.Add(this.labelTemplatesFolderHeader);
            this.panelTemplatesFolder.Controls.Add(this.labelTemplatesFolderInfo);
            this.panelTemplatesFolder.Controls.Add(this.buttonOpenDirectory);
            this.panelTemplatesFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTemplatesFolder.Location = new System.Drawing.Point(ConstantTables.GetInt(277), 0);
            this.panelTemplatesFolder.Name = ResourceLookup.GetResourceString(16629);
            this.panelTemplatesFolder.Padding = new System.Windows.Forms.Padding(1);
            this.panelTemplatesFolder.Size = new System.Drawing.Size(ConstantTables.GetInt(278), ConstantTables.GetInt(222));
            this.panelTemplatesFolder.TabIndex = ConstantTables.GetInt(89);
            this.panelTemplatesFolder.TabItem = this.tabTemplatesFolder;
            // 
            // labelTemplatesFolderHeader
            // 
            this.labelTemplatesFolderHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelTemplatesFolderHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTemplatesFolderHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTemplatesFolderHeader.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(16520), ConstantTables.GetFloat(18));
            this.labelTemplatesFolderHeader.Location = new System.Drawing.Point(1, 1);
            this.labelTemplatesFolderHeader.Name = ResourceLookup.GetResourceString(16529);
            this.labelTemplatesFolderHeader.PaddingLeft = ConstantTables.GetInt(41);
            this.labelTemplatesFolderHeader.PaddingTop = ConstantTables.GetInt(19);
            this.labelTemplatesFolderHeader.Size = new System.Drawing.Size(ConstantTables.GetInt(289), ConstantTables.GetInt(47));
            this.labelTemplatesFolderHeader.TabIndex = ConstantTables.GetInt(60);
            this.labelTemplatesFolderHeader.Text = ResourceLookup.GetResourceString(16696);
            // 
            // labelTemplatesFolderInfo
            // 
            this.labelTemplatesFolderInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelTemplatesFolderInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTemplatesFolderInfo.Location = new System.Drawing.Point(ConstantTables.GetInt(88), ConstantTables.GetInt(79));
            this.labelTemplatesFolderInfo.Name = ResourceLookup.GetResourceString(16841);
            this.labelTemplatesFolderInfo.Size = new System.Drawing.Size(ConstantTables.GetInt(297), ConstantTables.GetInt(299));
            this.labelTemplatesFolderInfo.TabIndex = 2;
            this.labelTemplatesFolderInfo.Text = resources.GetString(ResourceLookup.GetResourceString(16849));
            this.labelTemplatesFolderInfo.WordWrap = true;
            // 
            // buttonOpenDirectory
            // 
            this.buttonOpenDirectory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOpenDirectory.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOpenDirectory.Location = new System.Drawing.Point(ConstantTables.GetInt(208), ConstantTables.GetInt(258));
            this.buttonOpenDirectory.Name = ResourceLookup.GetResourceString(16866);
            this.buttonOpenDirectory.Size = new System.Drawing.Size(ConstantTables.GetInt(300), ConstantTables.GetInt(23));
            this.buttonOpenDirectory.Symbol = ResourceLookup.GetResourceString(16773);
            this.buttonOpenDirectory.SymbolColor = System.Drawing.Color.FromArgb(ConstantTables.GetInt(18), ConstantTables.GetInt(26), ConstantTables.GetInt(262));
            this.buttonOpenDirectory.SymbolSize = ConstantTables.GetFloat(8);
            this.buttonOpenDirectory.TabIndex = 0;
            this.buttonOpenDirectory.Text = ResourceLookup.GetResourceString(16769);
            this.buttonOpenDirectory.Click += new System.EventHandler(this.BtnOpenDirectoryClick);
            // 
            // tabTemplatesFolder
            // 
            this.tabTemplatesFolder.AttachedControl = this.panelTemplatesFolder;
            this.tabTemplatesFolder.GlobalItem = false;
            this.tabTemplatesFolder.Name = ResourceLookup.GetResourceString(16808);
            this.tabTemplatesFolder.Text = ResourceLookup.GetResourceString(16696);
            // 
            // superTooltip
            // 
            this.superTooltip.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.System);
            this.superTooltip.LicenseKey = ResourceLookup.GetResourceString(16963);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(ConstantTables.GetFloat(5), ConstantTables.GetFloat(6));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(ConstantTables.GetInt(276), ConstantTables.GetInt(301));
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panelEx);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceLookup.GetResourceString(16912))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceLookup.GetResourceString(16935);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ResourceLookup.GetResourceString(16936);
            this.groupBoxCleaning.ResumeLayout(false);
            this.groupBoxCleaning.PerformLayout();
            this.groupBoxTemplate.ResumeLayout(false);
            this.groupBoxTemplate.PerformLayout();
            this.panelEx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.panelOutputs.ResumeLayout(false);
            this.panelAssociation.ResumeLayout(false);
            this.panelGeneral.ResumeLayout(false);
            this.groupBoxGeneral.ResumeLayout(false);
            this.groupBoxGeneral.PerformLayout();
            this.groupBoxTempDir.ResumeLayout(false);
            this.groupBoxTempDir.PerformLayout();
            this.panelCleaning.ResumeLayout(false);
            this.panelTemplate.ResumeLayout(false);
            this.panelTemplatesFolder.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
