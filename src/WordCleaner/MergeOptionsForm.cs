/*
 * Shows merge options: output format, output file name, and PDF settings (compliance level, image
 * format, JPG quality). On Load the controls are filled from Properties.Settings.Default, and
 * btnOk_Click writes the getters' results back and saves them. The getters read the checkboxes in
 * a fixed priority, so each setting always resolves to one value. The PDF settings sit in
 * expandablePanel1, which chkPdf_CheckedChanged enables only while PDF is checked.
 */
namespace WordCleaner
{
    using System;
    using DevComponents.DotNetBar;

    public class MergeOptionsForm : Office2007Form
    {

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkWord;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkExcel;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPdf;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkHtml;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRenameConvertedFiles;
        private ButtonX btnOk;
        private ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.Editors.IntegerInput jpgImageQuality;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPng;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkJpg;
        private LabelX labelX1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPdfA3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPdfA2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPdfA1;
        private LabelX labelX5;
        private System.ComponentModel.IContainer components;

        public MergeOptionsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks run in the order PDF, HTML, Excel, and the first checked box wins. For example,
        /// with both chkHtml and chkExcel checked the result is HTML. When none of the three is
        /// checked the result is DOCX, whatever chkWord's state.
        /// </summary>
        public OutputType GetOutputFormat()
        {
            if (chkPdf.Checked)
            {
                return OutputType.PDF;
            }
            else if (chkHtml.Checked)
            {
                return OutputType.HTML;
            }
            else if (chkExcel.Checked)
            {
                return OutputType.Excel;
            }
            else
            {
                return OutputType.DOCX;
            }
        }

        /// <summary>
        /// Trim drops leading and trailing whitespace, so "  report " is returned as "report".
        /// </summary>
        public string GetOutputFileName()
        {
            return txtRenameConvertedFiles.Text.Trim();
        }

        /// <summary>
        /// A3 and A2 are read; every other state (chkPdfA1 checked) yields PDF/A-1a.
        /// </summary>
        public PdfCompliance GetPdfCompliance()
        {
            if (chkPdfA3.Checked)
            {
                return PdfCompliance.PdfA3;
            }
            else if (chkPdfA2.Checked)
            {
                return PdfCompliance.PdfA2;
            }
            else
            {
                return PdfCompliance.PDFA1A;
            }
        }

        /// <summary>
        /// Only chkJpg is read. If chkPng is checked, or neither box is, the result is false.
        /// </summary>
        public bool GetIsImageFormatJpg()
        {
            if (chkJpg.Checked)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The value stays within the MinValue and MaxValue set on the control in
        /// InitializeComponent.
        /// </summary>
        public int GetJpgImageQuality()
        {
            return jpgImageQuality.Value;
        }

        /// <summary>
        /// Unchecking PDF both disables and collapses the panel, so its compliance and image
        /// controls are hidden. Checking PDF only enables the panel, and it stays collapsed until
        /// its title is clicked (ExpandOnTitleClick).
        /// </summary>
        private void chkPdf_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPdf.Checked)
            {
                expandablePanel1.Enabled = true;
            }
            else
            {
                expandablePanel1.Enabled = false;
                expandablePanel1.Expanded = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // All five values are stored and saved before the dialog closes, so a caller reading
            // the settings afterwards sees this choice.
            Properties.Settings.Default.MergeOutputFormat = GetOutputFormat();
            Properties.Settings.Default.MergeOutputFileName = GetOutputFileName();
            Properties.Settings.Default.MergePDFCompliance = GetPdfCompliance();
            Properties.Settings.Default.MergePDFIsJpg = GetIsImageFormatJpg();
            Properties.Settings.Default.MergePDFJpgQuality = GetJpgImageQuality();
            Properties.Settings.Default.Save();
            // Hide is used rather than Close, so the form's controls still hold the chosen values
            // when the caller reads the getters after the dialog returns.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Hide();
        }

        /// <summary>
        /// Runs after InitializeComponent has set its defaults (chkWord, chkPng and chkPdfA3
        /// checked). It mirrors btnOk_Click, and each stored value checks its matching box.
        /// Checking chkPdf here raises chkPdf_CheckedChanged, which enables the PDF panel for a
        /// stored PDF format.
        /// </summary>
        private void MergeOptionsForm_Load(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.MergeOutputFormat == OutputType.PDF)
            {
                chkPdf.Checked = true;
            }
            else if (Properties.Settings.Default.MergeOutputFormat == OutputType.HTML)
            {
                chkHtml.Checked = true;
            }
            else if (Properties.Settings.Default.MergeOutputFormat == OutputType.Excel)
            {
                chkExcel.Checked = true;
            }
            else
            {
                chkWord.Checked = true;
            }

            txtRenameConvertedFiles.Text = Properties.Settings.Default.MergeOutputFileName;

            // Any stored compliance other than A3 or A2 checks chkPdfA1, which GetPdfCompliance
            // reads back as PDF/A-1a.
            if (Properties.Settings.Default.MergePDFCompliance == PdfCompliance.PdfA3)
            {
                chkPdfA3.Checked = true;
            }
            else
            {
                if (Properties.Settings.Default.MergePDFCompliance == PdfCompliance.PdfA2)
                {
                    chkPdfA2.Checked = true;
                }
                else
                {
                    chkPdfA1.Checked = true;
                }
            }

            // A false flag checks chkPng, which GetIsImageFormatJpg reads back as false.
            if (Properties.Settings.Default.MergePDFIsJpg)
            {
                chkJpg.Checked = true;
            }
            else
            {
                chkPng.Checked = true;
            }

            jpgImageQuality.Value = Properties.Settings.Default.MergePDFJpgQuality;
        }

        /// <summary>
        /// Container components are released only when disposing is true and the container exists;
        /// the base class then disposes the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and wires chkPdf.CheckedChanged, btnOk.Click and the form's Load
        /// event. Positions, sizes, styles and texts come from ConstantTables and ResourceLookup.
        /// Layout stays suspended until all children are added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergeOptionsForm));
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkHtml = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkExcel = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkPdf = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkWord = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtRenameConvertedFiles = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOk = new ButtonX();
            this.expandablePanel1 = new ExpandablePanel();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.jpgImageQuality = new DevComponents.Editors.IntegerInput();
            this.chkJpg = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkPng = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX1 = new LabelX();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkPdfA2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkPdfA1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkPdfA3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX5 = new LabelX();
            this.groupPanel1.SuspendLayout();
            this.expandablePanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jpgImageQuality)).BeginInit();
            this.groupPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.FromArgb(ConstantTables.GetInt(98), ConstantTables.GetInt(98), ConstantTables.GetInt(98));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = (eDotNetBarStyle)ConstantTables.GetInt(39);
            this.groupPanel1.Controls.Add(this.chkHtml);
            this.groupPanel1.Controls.Add(this.chkExcel);
            this.groupPanel1.Controls.Add(this.chkPdf);
            this.groupPanel1.Controls.Add(this.chkWord);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.Location = new System.Drawing.Point(ConstantTables.GetInt(28), ConstantTables.GetInt(36));
            this.groupPanel1.Name = ResourceLookup.GetResourceString(26175);
            this.groupPanel1.Size = new System.Drawing.Size(ConstantTables.GetInt(157), ConstantTables.GetInt(158));
            this.groupPanel1.Style.BackColor2SchemePart = (eColorSchemePart)ConstantTables.GetInt(158);
            this.groupPanel1.Style.BackColorGradientAngle = ConstantTables.GetInt(159);
            this.groupPanel1.Style.BackColorSchemePart = (eColorSchemePart)ConstantTables.GetInt(160);
            this.groupPanel1.Style.BorderBottom = (eStyleBorderType)ConstantTables.GetInt(1);
            this.groupPanel1.Style.BorderBottomWidth = ConstantTables.GetInt(1);
            this.groupPanel1.Style.BorderColorSchemePart = (eColorSchemePart)ConstantTables.GetInt(161);
            this.groupPanel1.Style.BorderLeft = (eStyleBorderType)ConstantTables.GetInt(1);
            this.groupPanel1.Style.BorderLeftWidth = ConstantTables.GetInt(1);
            this.groupPanel1.Style.BorderRight = (eStyleBorderType)ConstantTables.GetInt(1);
            this.groupPanel1.Style.BorderRightWidth = ConstantTables.GetInt(1);
            this.groupPanel1.Style.BorderTop = (eStyleBorderType)ConstantTables.GetInt(1);
            this.groupPanel1.Style.BorderTopWidth = ConstantTables.GetInt(1);
            this.groupPanel1.Style.CornerDiameter = ConstantTables.GetInt(39);
            this.groupPanel1.Style.CornerType = (eCornerType)ConstantTables.GetInt(2);
            this.groupPanel1.Style.TextAlignment = (eStyleTextAlignment)ConstantTables.GetInt(1);
            this.groupPanel1.Style.TextColorSchemePart = (eColorSchemePart)ConstantTables.GetInt(104);
            this.groupPanel1.Style.TextLineAlignment = (eStyleTextAlignment)ConstantTables.GetInt(0);
            this.groupPanel1.StyleMouseDown.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.groupPanel1.StyleMouseOver.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.groupPanel1.TabIndex = ConstantTables.GetInt(0);
            this.groupPanel1.Text = ResourceLookup.GetResourceString(22562);
            // 
            // chkHtml
            // 
            this.chkHtml.BackgroundStyle.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.chkHtml.CheckBoxStyle = (eCheckBoxStyle)ConstantTables.GetInt(1);
            this.chkHtml.Location = new System.Drawing.Point(ConstantTables.GetInt(162), ConstantTables.GetInt(5));
            this.chkHtml.Name = ResourceLookup.GetResourceString(22580);
            this.chkHtml.Size = new System.Drawing.Size(ConstantTables.GetInt(163), ConstantTables.GetInt(23));
            this.chkHtml.Style = (eDotNetBarStyle)ConstantTables.GetInt(6);
            this.chkHtml.TabIndex = ConstantTables.GetInt(3);
            this.chkHtml.Text = ResourceLookup.GetResourceString(22726);
            // 
            // chkExcel
            // 
            this.chkExcel.BackgroundStyle.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.chkExcel.CheckBoxStyle = (eCheckBoxStyle)ConstantTables.GetInt(1);
            this.chkExcel.Location = new System.Drawing.Point(ConstantTables.GetInt(164), ConstantTables.GetInt(5));
            this.chkExcel.Name = ResourceLookup.GetResourceString(26316);
            this.chkExcel.Size = new System.Drawing.Size(ConstantTables.GetInt(163), ConstantTables.GetInt(23));
            this.chkExcel.Style = (eDotNetBarStyle)ConstantTables.GetInt(6);
            this.chkExcel.TabIndex = ConstantTables.GetInt(2);
            this.chkExcel.Text = ResourceLookup.GetResourceString(26334);
            // 
            // chkPdf
            // 
            this.chkPdf.BackgroundStyle.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.chkPdf.CheckBoxStyle = (eCheckBoxStyle)ConstantTables.GetInt(1);
            this.chkPdf.Location = new System.Drawing.Point(ConstantTables.GetInt(165), ConstantTables.GetInt(3));
            this.chkPdf.Name = ResourceLookup.GetResourceString(26330);
            this.chkPdf.Size = new System.Drawing.Size(ConstantTables.GetInt(163), ConstantTables.GetInt(23));
            this.chkPdf.Style = (eDotNetBarStyle)ConstantTables.GetInt(6);
            this.chkPdf.TabIndex = ConstantTables.GetInt(1);
            this.chkPdf.Text = ResourceLookup.GetResourceString(26387);
            this.chkPdf.CheckedChanged += new System.EventHandler(this.chkPdf_CheckedChanged);
            // 
            // chkWord
            // 
            this.chkWord.BackgroundStyle.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.chkWord.CheckBoxStyle = (eCheckBoxStyle)ConstantTables.GetInt(1);
            this.chkWord.Checked = true;
            this.chkWord.CheckState = (System.Windows.Forms.CheckState)ConstantTables.GetInt(1);
            this.chkWord.CheckValue = ResourceLookup.GetResourceString(26348);
            this.chkWord.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkWord.Location = new System.Drawing.Point(ConstantTables.GetInt(166), ConstantTables.GetInt(3));
            this.chkWord.Name = ResourceLookup.GetResourceString(26399);
            this.chkWord.Size = new System.Drawing.Size(ConstantTables.GetInt(163), ConstantTables.GetInt(23));
            this.chkWord.Style = (eDotNetBarStyle)ConstantTables.GetInt(6);
            this.chkWord.TabIndex = ConstantTables.GetInt(0);
            this.chkWord.Text = ResourceLookup.GetResourceString(26605);
            // 
            // txtRenameConvertedFiles
            // 
            this.txtRenameConvertedFiles.BackColor = System.Drawing.Color.White;
            this.txtRenameConvertedFiles.Border.Class = ResourceLookup.GetResourceString(26614);
            this.txtRenameConvertedFiles.Border.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.txtRenameConvertedFiles.DisabledBackColor = System.Drawing.Color.White;
            this.txtRenameConvertedFiles.ForeColor = System.Drawing.Color.Black;
            this.txtRenameConvertedFiles.Location = new System.Drawing.Point(ConstantTables.GetInt(36), ConstantTables.GetInt(167));
            this.txtRenameConvertedFiles.Name = ResourceLookup.GetResourceString(26616);
            this.txtRenameConvertedFiles.PreventEnterBeep = true;
            this.txtRenameConvertedFiles.Size = new System.Drawing.Size(ConstantTables.GetInt(157), ConstantTables.GetInt(41));
            this.txtRenameConvertedFiles.TabIndex = ConstantTables.GetInt(1);
            this.txtRenameConvertedFiles.WatermarkText = ResourceLookup.GetResourceString(26514);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = (System.Windows.Forms.AccessibleRole)ConstantTables.GetInt(18);
            this.btnOk.ColorTable = (eButtonColor)ConstantTables.GetInt(3);
            this.btnOk.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(26240), ConstantTables.GetFloat(17), (System.Drawing.FontStyle)ConstantTables.GetInt(1), (System.Drawing.GraphicsUnit)ConstantTables.GetInt(3), (byte)ConstantTables.GetInt(40));
            this.btnOk.Image = (System.Drawing.Image)resources.GetObject(ResourceLookup.GetResourceString(26439));
            this.btnOk.ImageTextSpacing = ConstantTables.GetInt(5);
            this.btnOk.Location = new System.Drawing.Point(ConstantTables.GetInt(156), ConstantTables.GetInt(168));
            this.btnOk.Name = ResourceLookup.GetResourceString(26448);
            this.btnOk.Size = new System.Drawing.Size(ConstantTables.GetInt(169), ConstantTables.GetInt(170));
            this.btnOk.Style = (eDotNetBarStyle)ConstantTables.GetInt(6);
            this.btnOk.TabIndex = ConstantTables.GetInt(2);
            this.btnOk.Text = ResourceLookup.GetResourceString(26289);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.CollapseDirection = (eCollapseDirection)ConstantTables.GetInt(1);
            this.expandablePanel1.ColorSchemeStyle = (eDotNetBarStyle)ConstantTables.GetInt(6);
            this.expandablePanel1.Controls.Add(this.groupPanel2);
            this.expandablePanel1.Controls.Add(this.labelX1);
            this.expandablePanel1.Controls.Add(this.groupPanel3);
            this.expandablePanel1.Controls.Add(this.labelX5);
            this.expandablePanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel1.Dock = (System.Windows.Forms.DockStyle)ConstantTables.GetInt(2);
            this.expandablePanel1.Enabled = false;
            this.expandablePanel1.Expanded = false;
            this.expandablePanel1.ExpandedBounds = new System.Drawing.Rectangle(ConstantTables.GetInt(0), ConstantTables.GetInt(171), ConstantTables.GetInt(172), ConstantTables.GetInt(173));
            this.expandablePanel1.ExpandOnTitleClick = true;
            this.expandablePanel1.HideControlsWhenCollapsed = true;
            this.expandablePanel1.Location = new System.Drawing.Point(ConstantTables.GetInt(0), ConstantTables.GetInt(174));
            this.expandablePanel1.Name = ResourceLookup.GetResourceString(22540);
            this.expandablePanel1.Size = new System.Drawing.Size(ConstantTables.GetInt(172), ConstantTables.GetInt(60));
            this.expandablePanel1.Style.Alignment = (System.Drawing.StringAlignment)ConstantTables.GetInt(1);
            this.expandablePanel1.Style.BackColor1.ColorSchemePart = (eColorSchemePart)ConstantTables.GetInt(160);
            this.expandablePanel1.Style.Border = (eBorderType)ConstantTables.GetInt(1);
            this.expandablePanel1.Style.ForeColor.ColorSchemePart = (eColorSchemePart)ConstantTables.GetInt(170);
            this.expandablePanel1.Style.GradientAngle = ConstantTables.GetInt(159);
            this.expandablePanel1.TabIndex = ConstantTables.GetInt(3);
            this.expandablePanel1.TitleStyle.Alignment = (System.Drawing.StringAlignment)ConstantTables.GetInt(1);
            this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = (eColorSchemePart)ConstantTables.GetInt(160);
            this.expandablePanel1.TitleStyle.Border = (eBorderType)ConstantTables.GetInt(7);
            this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = (eColorSchemePart)ConstantTables.GetInt(161);
            this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = (eColorSchemePart)ConstantTables.GetInt(104);
            this.expandablePanel1.TitleStyle.GradientAngle = ConstantTables.GetInt(159);
            this.expandablePanel1.TitleText = ResourceLookup.GetResourceString(26414);
            // 
            // groupPanel2
            // 
            this.groupPanel2.BackColor = System.Drawing.Color.White;
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = (eDotNetBarStyle)ConstantTables.GetInt(39);
            this.groupPanel2.Controls.Add(this.jpgImageQuality);
            this.groupPanel2.Controls.Add(this.chkJpg);
            this.groupPanel2.Controls.Add(this.chkPng);
            this.groupPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(ConstantTables.GetInt(175), ConstantTables.GetInt(176));
            this.groupPanel2.Name = ResourceLookup.GetResourceString(26418);
            this.groupPanel2.Size = new System.Drawing.Size(ConstantTables.GetInt(177), ConstantTables.GetInt(117));
            this.groupPanel2.Style.BackColor2SchemePart = (eColorSchemePart)ConstantTables.GetInt(158);
            this.groupPanel2.Style.BackColorGradientAngle = ConstantTables.GetInt(159);
            this.groupPanel2.Style.BackColorSchemePart = (eColorSchemePart)ConstantTables.GetInt(160);
            this.groupPanel2.Style.BorderBottomWidth = ConstantTables.GetInt(1);
            this.groupPanel2.Style.BorderColorSchemePart = (eColorSchemePart)ConstantTables.GetInt(161);
            this.groupPanel2.Style.BorderLeftWidth = ConstantTables.GetInt(1);
            this.groupPanel2.Style.BorderRightWidth = ConstantTables.GetInt(1);
            this.groupPanel2.Style.BorderTopWidth = ConstantTables.GetInt(1);
            this.groupPanel2.Style.CornerDiameter = ConstantTables.GetInt(39);
            this.groupPanel2.Style.CornerType = (eCornerType)ConstantTables.GetInt(2);
            this.groupPanel2.Style.TextAlignment = (eStyleTextAlignment)ConstantTables.GetInt(1);
            this.groupPanel2.Style.TextColorSchemePart = (eColorSchemePart)ConstantTables.GetInt(104);
            this.groupPanel2.Style.TextLineAlignment = (eStyleTextAlignment)ConstantTables.GetInt(0);
            this.groupPanel2.StyleMouseDown.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.groupPanel2.StyleMouseOver.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.groupPanel2.TabIndex = ConstantTables.GetInt(19);
            // 
            // jpgImageQuality
            // 
            this.jpgImageQuality.BackgroundStyle.Class = ResourceLookup.GetResourceString(26566);
            this.jpgImageQuality.BackgroundStyle.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.jpgImageQuality.ButtonFreeText.Shortcut = (eShortcut)ConstantTables.GetInt(178);
            this.jpgImageQuality.Location = new System.Drawing.Point(ConstantTables.GetInt(179), ConstantTables.GetInt(39));
            this.jpgImageQuality.MaxValue = ConstantTables.GetInt(97);
            this.jpgImageQuality.MinValue = ConstantTables.GetInt(0);
            this.jpgImageQuality.Name = ResourceLookup.GetResourceString(26590);
            this.jpgImageQuality.ShowUpDown = true;
            this.jpgImageQuality.Size = new System.Drawing.Size(ConstantTables.GetInt(16), ConstantTables.GetInt(41));
            this.jpgImageQuality.TabIndex = ConstantTables.GetInt(2);
            this.jpgImageQuality.Value = ConstantTables.GetInt(159);
            // 
            // chkJpg
            // 
            this.chkJpg.BackColor = System.Drawing.Color.Transparent;
            this.chkJpg.BackgroundStyle.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.chkJpg.CheckBoxStyle = (eCheckBoxStyle)ConstantTables.GetInt(1);
            this.chkJpg.Location = new System.Drawing.Point(ConstantTables.GetInt(180), ConstantTables.GetInt(2));
            this.chkJpg.Name = ResourceLookup.GetResourceString(26236);
            this.chkJpg.Size = new System.Drawing.Size(ConstantTables.GetInt(181), ConstantTables.GetInt(23));
            this.chkJpg.Style = (eDotNetBarStyle)ConstantTables.GetInt(6);
            this.chkJpg.TabIndex = ConstantTables.GetInt(1);
            this.chkJpg.Text = ResourceLookup.GetResourceString(26132);
            // 
            // chkPng
            // 
            this.chkPng.BackColor = System.Drawing.Color.Transparent;
            this.chkPng.BackgroundStyle.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.chkPng.CheckBoxStyle = (eCheckBoxStyle)ConstantTables.GetInt(1);
            this.chkPng.Checked = true;
            this.chkPng.CheckState = (System.Windows.Forms.CheckState)ConstantTables.GetInt(1);
            this.chkPng.CheckValue = ResourceLookup.GetResourceString(26348);
            this.chkPng.Location = new System.Drawing.Point(ConstantTables.GetInt(89), ConstantTables.GetInt(2));
            this.chkPng.Name = ResourceLookup.GetResourceString(22635);
            this.chkPng.Size = new System.Drawing.Size(ConstantTables.GetInt(158), ConstantTables.GetInt(23));
            this.chkPng.Style = (eDotNetBarStyle)ConstantTables.GetInt(6);
            this.chkPng.TabIndex = ConstantTables.GetInt(0);
            this.chkPng.Text = ResourceLookup.GetResourceString(22531);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.labelX1.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(26240), ConstantTables.GetFloat(8), (System.Drawing.FontStyle)ConstantTables.GetInt(0), (System.Drawing.GraphicsUnit)ConstantTables.GetInt(3), (byte)ConstantTables.GetInt(40));
            this.labelX1.Location = new System.Drawing.Point(ConstantTables.GetInt(182), ConstantTables.GetInt(105));
            this.labelX1.Name = ResourceLookup.GetResourceString(26149);
            this.labelX1.Size = new System.Drawing.Size(ConstantTables.GetInt(183), ConstantTables.GetInt(23));
            this.labelX1.TabIndex = ConstantTables.GetInt(6);
            this.labelX1.Text = ResourceLookup.GetResourceString(26154);
            // 
            // groupPanel3
            // 
            this.groupPanel3.BackColor = System.Drawing.Color.White;
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = (eDotNetBarStyle)ConstantTables.GetInt(39);
            this.groupPanel3.Controls.Add(this.chkPdfA2);
            this.groupPanel3.Controls.Add(this.chkPdfA1);
            this.groupPanel3.Controls.Add(this.chkPdfA3);
            this.groupPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel3.DrawTitleBox = false;
            this.groupPanel3.Location = new System.Drawing.Point(ConstantTables.GetInt(41), ConstantTables.GetInt(180));
            this.groupPanel3.Name = ResourceLookup.GetResourceString(26129);
            this.groupPanel3.Size = new System.Drawing.Size(ConstantTables.GetInt(184), ConstantTables.GetInt(117));
            this.groupPanel3.Style.BackColor2SchemePart = (eColorSchemePart)ConstantTables.GetInt(158);
            this.groupPanel3.Style.BackColorGradientAngle = ConstantTables.GetInt(159);
            this.groupPanel3.Style.BackColorSchemePart = (eColorSchemePart)ConstantTables.GetInt(160);
            this.groupPanel3.Style.BorderBottomWidth = ConstantTables.GetInt(1);
            this.groupPanel3.Style.BorderColorSchemePart = (eColorSchemePart)ConstantTables.GetInt(161);
            this.groupPanel3.Style.BorderLeftWidth = ConstantTables.GetInt(1);
            this.groupPanel3.Style.BorderRightWidth = ConstantTables.GetInt(1);
            this.groupPanel3.Style.BorderTopWidth = ConstantTables.GetInt(1);
            this.groupPanel3.Style.CornerDiameter = ConstantTables.GetInt(39);
            this.groupPanel3.Style.CornerType = (eCornerType)ConstantTables.GetInt(2);
            this.groupPanel3.Style.TextAlignment = (eStyleTextAlignment)ConstantTables.GetInt(1);
            this.groupPanel3.Style.TextColorSchemePart = (eColorSchemePart)ConstantTables.GetInt(104);
            this.groupPanel3.Style.TextLineAlignment = (eStyleTextAlignment)ConstantTables.GetInt(0);
            this.groupPanel3.StyleMouseDown.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.groupPanel3.StyleMouseOver.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.groupPanel3.TabIndex = ConstantTables.GetInt(89);
            // 
            // chkPdfA2
            // 
            this.chkPdfA2.BackColor = System.Drawing.Color.Transparent;
            this.chkPdfA2.BackgroundStyle.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.chkPdfA2.CheckBoxStyle = (eCheckBoxStyle)ConstantTables.GetInt(1);
            this.chkPdfA2.Location = new System.Drawing.Point(ConstantTables.GetInt(185), ConstantTables.GetInt(2));
            this.chkPdfA2.Name = ResourceLookup.GetResourceString(26274);
            this.chkPdfA2.Size = new System.Drawing.Size(ConstantTables.GetInt(110), ConstantTables.GetInt(23));
            this.chkPdfA2.Style = (eDotNetBarStyle)ConstantTables.GetInt(6);
            this.chkPdfA2.TabIndex = ConstantTables.GetInt(2);
            this.chkPdfA2.Text = ResourceLookup.GetResourceString(26467);
            // 
            // chkPdfA1
            // 
            this.chkPdfA1.BackColor = System.Drawing.Color.Transparent;
            this.chkPdfA1.BackgroundStyle.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.chkPdfA1.CheckBoxStyle = (eCheckBoxStyle)ConstantTables.GetInt(1);
            this.chkPdfA1.Location = new System.Drawing.Point(ConstantTables.GetInt(166), ConstantTables.GetInt(2));
            this.chkPdfA1.Name = ResourceLookup.GetResourceString(26472);
            this.chkPdfA1.Size = new System.Drawing.Size(ConstantTables.GetInt(110), ConstantTables.GetInt(23));
            this.chkPdfA1.Style = (eDotNetBarStyle)ConstantTables.GetInt(6);
            this.chkPdfA1.TabIndex = ConstantTables.GetInt(1);
            this.chkPdfA1.Text = ResourceLookup.GetResourceString(26375);
            // 
            // chkPdfA3
            // 
            this.chkPdfA3.BackColor = System.Drawing.Color.Transparent;
            this.chkPdfA3.BackgroundStyle.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.chkPdfA3.CheckBoxStyle = (eCheckBoxStyle)ConstantTables.GetInt(1);
            this.chkPdfA3.Checked = true;
            this.chkPdfA3.CheckState = (System.Windows.Forms.CheckState)ConstantTables.GetInt(1);
            this.chkPdfA3.CheckValue = ResourceLookup.GetResourceString(26348);
            this.chkPdfA3.Location = new System.Drawing.Point(ConstantTables.GetInt(4), ConstantTables.GetInt(2));
            this.chkPdfA3.Name = ResourceLookup.GetResourceString(26346);
            this.chkPdfA3.Size = new System.Drawing.Size(ConstantTables.GetInt(16), ConstantTables.GetInt(23));
            this.chkPdfA3.Style = (eDotNetBarStyle)ConstantTables.GetInt(6);
            this.chkPdfA3.TabIndex = ConstantTables.GetInt(0);
            this.chkPdfA3.Text = ResourceLookup.GetResourceString(26360);
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = (eCornerType)ConstantTables.GetInt(1);
            this.labelX5.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(26240), ConstantTables.GetFloat(8), (System.Drawing.FontStyle)ConstantTables.GetInt(0), (System.Drawing.GraphicsUnit)ConstantTables.GetInt(3), (byte)ConstantTables.GetInt(40));
            this.labelX5.Location = new System.Drawing.Point(ConstantTables.GetInt(60), ConstantTables.GetInt(105));
            this.labelX5.Name = ResourceLookup.GetResourceString(26269);
            this.labelX5.Size = new System.Drawing.Size(ConstantTables.GetInt(97), ConstantTables.GetInt(23));
            this.labelX5.TabIndex = ConstantTables.GetInt(7);
            this.labelX5.Text = ResourceLookup.GetResourceString(26380);
            // 
            // MergeOptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(ConstantTables.GetFloat(5), ConstantTables.GetFloat(6));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ConstantTables.GetInt(1);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(ConstantTables.GetInt(172), ConstantTables.GetInt(78));
            this.Controls.Add(this.expandablePanel1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtRenameConvertedFiles);
            this.Controls.Add(this.groupPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)ConstantTables.GetInt(3);
            this.MaximizeBox = false;
            this.Name = ResourceLookup.GetResourceString(22600);
            this.ShowIcon = false;
            this.SizeGripStyle = (System.Windows.Forms.SizeGripStyle)ConstantTables.GetInt(2);
            this.StartPosition = (System.Windows.Forms.FormStartPosition)ConstantTables.GetInt(39);
            this.Text = ResourceLookup.GetResourceString(22617);
            this.Load += new System.EventHandler(this.MergeOptionsForm_Load);
            this.groupPanel1.ResumeLayout(false);
            this.expandablePanel1.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jpgImageQuality)).EndInit();
            this.groupPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
