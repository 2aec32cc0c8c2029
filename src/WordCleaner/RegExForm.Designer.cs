namespace WordCleaner
{
	partial class RegExForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitResultat;
		private ScintillaNET.Scintilla EditorRegEx;
		private ScintillaNET.Scintilla EditorTest;
		private DevComponents.DotNetBar.ButtonX btonTestka;
		private DevComponents.DotNetBar.ButtonX btnReplace;
		private DevComponents.DotNetBar.Controls.TextBoxX txtbReplaceRegEx;
		private DevComponents.DotNetBar.Controls.TextBoxX txtbFindRegEx;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private DevComponents.DotNetBar.ButtonX btnShablon;
		private DevComponents.DotNetBar.LabelItem label14;
		private DevComponents.DotNetBar.LabelItem label13;
		private DevComponents.DotNetBar.LabelX labXXXX;
		private DevComponents.DotNetBar.SuperTooltip superTooltip1;
		private DevComponents.DotNetBar.LabelX labelTemplate;
		private DevComponents.DotNetBar.LabelItem labelItem1;
		private DevComponents.DotNetBar.Controls.CheckBoxX cb_highLight;
		private DevComponents.DotNetBar.Controls.CheckBoxX cb_IgnoreCase;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegExForm));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.cb_highLight = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cb_IgnoreCase = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.labelTemplate = new DevComponents.DotNetBar.LabelX();
			this.btonTestka = new DevComponents.DotNetBar.ButtonX();
			this.btnShablon = new DevComponents.DotNetBar.ButtonX();
			this.label13 = new DevComponents.DotNetBar.LabelItem();
			this.label14 = new DevComponents.DotNetBar.LabelItem();
			this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
			this.labXXXX = new DevComponents.DotNetBar.LabelX();
			this.btnReplace = new DevComponents.DotNetBar.ButtonX();
			this.txtbFindRegEx = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtbReplaceRegEx = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.splitResultat = new System.Windows.Forms.SplitContainer();
			this.EditorTest = new ScintillaNET.Scintilla();
			this.EditorRegEx = new ScintillaNET.Scintilla();
			this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitResultat)).BeginInit();
			this.splitResultat.Panel1.SuspendLayout();
			this.splitResultat.Panel2.SuspendLayout();
			this.splitResultat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EditorTest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditorRegEx)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			this.splitContainer1.Panel2.Controls.Add(this.splitResultat);
			this.splitContainer1.Size = new System.Drawing.Size(900, 600);
			this.splitContainer1.SplitterDistance = 156;
			this.splitContainer1.TabIndex = 0;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Panel1.Controls.Add(this.cb_highLight);
			this.splitContainer2.Panel1.Controls.Add(this.cb_IgnoreCase);
			this.splitContainer2.Panel1.Controls.Add(this.labelTemplate);
			this.splitContainer2.Panel1.Controls.Add(this.btonTestka);
			this.splitContainer2.Panel1.Controls.Add(this.btnShablon);
			this.splitContainer2.Panel1.Controls.Add(this.labXXXX);
			this.splitContainer2.Panel1.Controls.Add(this.btnReplace);
			this.splitContainer2.Panel1.Controls.Add(this.txtbFindRegEx);
			this.splitContainer2.Panel1.Controls.Add(this.txtbReplaceRegEx);
			this.splitContainer2.Size = new System.Drawing.Size(900, 156);
			this.splitContainer2.SplitterDistance = 880;
			this.splitContainer2.TabIndex = 24;
			// 
			// cb_highLight
			// 
			this.cb_highLight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.cb_highLight.Checked = true;
			this.cb_highLight.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_highLight.CheckValue = "Y";
			this.cb_highLight.Location = new System.Drawing.Point(610, 113);
			this.cb_highLight.Name = "cb_highLight";
			this.cb_highLight.Size = new System.Drawing.Size(80, 23);
			this.cb_highLight.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cb_highLight.TabIndex = 23;
			this.cb_highLight.Text = "Подсветить";
			// 
			// cb_IgnoreCase
			// 
			this.cb_IgnoreCase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.cb_IgnoreCase.Checked = true;
			this.cb_IgnoreCase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_IgnoreCase.CheckValue = "Y";
			this.cb_IgnoreCase.Location = new System.Drawing.Point(760, 58);
			this.cb_IgnoreCase.Name = "cb_IgnoreCase";
			this.cb_IgnoreCase.Size = new System.Drawing.Size(97, 23);
			this.cb_IgnoreCase.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cb_IgnoreCase.TabIndex = 17;
			this.cb_IgnoreCase.Text = "Без учёта регистра";
			// 
			// labelTemplate
			// 
			this.labelTemplate.BackColor = System.Drawing.Color.White;
			this.labelTemplate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelTemplate.Location = new System.Drawing.Point(760, 100);
			this.labelTemplate.Name = "labelTemplate";
			this.labelTemplate.Size = new System.Drawing.Size(70, 51);
			this.labelTemplate.TabIndex = 24;
			this.labelTemplate.Visible = false;
			this.labelTemplate.WordWrap = true;
			// 
			// btonTestka
			// 
			this.btonTestka.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btonTestka.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btonTestka.Location = new System.Drawing.Point(610, 36);
			this.btonTestka.Name = "btonTestka";
			this.btonTestka.Size = new System.Drawing.Size(140, 23);
			this.btonTestka.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btonTestka.Symbol = "\uf002";
			this.btonTestka.SymbolColor = System.Drawing.Color.FromArgb(29, 121, 122);
			this.btonTestka.SymbolSize = 13F;
			this.btonTestka.TabIndex = 0;
			this.btonTestka.Text = "Найти";
			this.btonTestka.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.btonTestka.Click += new System.EventHandler(this.btonTestka_Click);
			// 
			// btnShablon
			// 
			this.btnShablon.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnShablon.AutoExpandOnClick = true;
			this.btnShablon.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnShablon.Location = new System.Drawing.Point(760, 8);
			this.btnShablon.Name = "btnShablon";
			this.btnShablon.Size = new System.Drawing.Size(110, 23);
			this.btnShablon.SplitButton = true;
			this.btnShablon.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnShablon.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.label13,
			this.label14,
			this.labelItem1});
			this.btnShablon.TabIndex = 4;
			this.btnShablon.Text = "Шаблоны";
			this.btnShablon.Visible = false;
			// 
			// label13
			// 
			this.label13.CommandParameter = "";
			this.label13.Name = "label13";
			this.label13.Tag = "footnote";
			this.label13.Text = "начало";
			this.label13.Tooltip = "Начало сноски";
			this.label13.Click += new System.EventHandler(this.FootnoteStartTemplate_Click);
			// 
			// label14
			// 
			this.label14.CommandParameter = "";
			this.label14.Name = "label14";
			this.label14.Text = "конец";
			this.label14.Tooltip = "конец";
			this.label14.Click += new System.EventHandler(this.FootnoteEndTemplate_Click);
			// 
			// labelItem1
			// 
			this.labelItem1.GlobalItem = false;
			this.labelItem1.Name = "labelItem1";
			this.labelItem1.Text = "ссылка";
			this.labelItem1.Tooltip = "Ссылка на сноску";
			this.labelItem1.Click += new System.EventHandler(this.FootnoteLinkTemplate_Click);
			// 
			// labXXXX
			// 
			this.labXXXX.BackColor = System.Drawing.Color.Transparent;
			this.labXXXX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labXXXX.Image = ((System.Drawing.Image)(resources.GetObject("labXXXX.Image")));
			this.labXXXX.Location = new System.Drawing.Point(8, 6);
			this.labXXXX.Name = "labXXXX";
			this.labXXXX.Size = new System.Drawing.Size(33, 24);
			this.superTooltip1.SetSuperTooltip(this.labXXXX, new DevComponents.DotNetBar.SuperTooltipInfo("Справка", "", resources.GetString("labXXXX.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Blue, true, false, new System.Drawing.Size(350, 250)));
			this.labXXXX.TabIndex = 13;
			this.labXXXX.Visible = false;
			// 
			// btnReplace
			// 
			this.btnReplace.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnReplace.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnReplace.Location = new System.Drawing.Point(610, 80);
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.Size = new System.Drawing.Size(140, 23);
			this.btnReplace.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnReplace.Symbol = "\uf021";
			this.btnReplace.SymbolColor = System.Drawing.Color.FromArgb(29, 121, 122);
			this.btnReplace.SymbolSize = 13F;
			this.btnReplace.TabIndex = 3;
			this.btnReplace.Text = "Заменить";
			this.btnReplace.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// txtbFindRegEx
			// 
			this.txtbFindRegEx.BackColor = System.Drawing.Color.White;
			this.txtbFindRegEx.Border.Class = "TextBoxBorder";
			this.txtbFindRegEx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtbFindRegEx.DisabledBackColor = System.Drawing.Color.White;
			this.txtbFindRegEx.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtbFindRegEx.ForeColor = System.Drawing.Color.Black;
			this.txtbFindRegEx.Location = new System.Drawing.Point(3, 36);
			this.txtbFindRegEx.Multiline = true;
			this.txtbFindRegEx.Name = "txtbFindRegEx";
			this.txtbFindRegEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtbFindRegEx.Size = new System.Drawing.Size(600, 40);
			this.txtbFindRegEx.TabIndex = 1;
			this.txtbFindRegEx.WatermarkText = "Регулярное выражение для поиска";
			// 
			// txtbReplaceRegEx
			// 
			this.txtbReplaceRegEx.BackColor = System.Drawing.Color.White;
			this.txtbReplaceRegEx.Border.Class = "TextBoxBorder";
			this.txtbReplaceRegEx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtbReplaceRegEx.DisabledBackColor = System.Drawing.Color.White;
			this.txtbReplaceRegEx.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtbReplaceRegEx.ForeColor = System.Drawing.Color.Black;
			this.txtbReplaceRegEx.Location = new System.Drawing.Point(3, 80);
			this.txtbReplaceRegEx.Multiline = true;
			this.txtbReplaceRegEx.Name = "txtbReplaceRegEx";
			this.txtbReplaceRegEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtbReplaceRegEx.Size = new System.Drawing.Size(600, 70);
			this.txtbReplaceRegEx.TabIndex = 2;
			this.txtbReplaceRegEx.WatermarkText = "Строка замены";
			// 
			// splitResultat
			// 
			this.splitResultat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitResultat.Location = new System.Drawing.Point(0, 0);
			this.splitResultat.Name = "splitResultat";
			this.splitResultat.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitResultat.Panel1.Controls.Add(this.EditorTest);
			this.splitResultat.Panel2.Controls.Add(this.EditorRegEx);
			this.splitResultat.Size = new System.Drawing.Size(900, 440);
			this.splitResultat.SplitterDistance = 220;
			this.splitResultat.TabIndex = 0;
			// 
			// EditorTest
			// 
			this.EditorTest.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EditorTest.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.EditorTest.Location = new System.Drawing.Point(0, 0);
			this.EditorTest.Name = "EditorTest";
			this.EditorTest.Size = new System.Drawing.Size(900, 220);
			this.EditorTest.Styles.BraceBad.FontName = "Courier New";
			this.EditorTest.Styles.BraceBad.Size = 10F;
			this.EditorTest.Styles.BraceLight.FontName = "Courier New";
			this.EditorTest.Styles.BraceLight.Size = 10F;
			this.EditorTest.Styles.CallTip.FontName = "Tahoma";
			this.EditorTest.Styles.ControlChar.FontName = "Courier New";
			this.EditorTest.Styles.ControlChar.Size = 10F;
			this.EditorTest.Styles.Default.BackColor = System.Drawing.SystemColors.Window;
			this.EditorTest.Styles.Default.FontName = "Courier New";
			this.EditorTest.Styles.Default.Size = 10F;
			this.EditorTest.Styles.IndentGuide.FontName = "Courier New";
			this.EditorTest.Styles.IndentGuide.Size = 10F;
			this.EditorTest.Styles.LastPredefined.FontName = "Courier New";
			this.EditorTest.Styles.LastPredefined.Size = 10F;
			this.EditorTest.Styles.LineNumber.FontName = "Courier New";
			this.EditorTest.Styles.LineNumber.Size = 10F;
			this.EditorTest.Styles.Max.FontName = "Courier New";
			this.EditorTest.Styles.Max.Size = 10F;
			this.EditorTest.TabIndex = 0;
			this.EditorTest.Text = "Пример текста для проверки";
			// 
			// EditorRegEx
			// 
			this.EditorRegEx.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EditorRegEx.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.EditorRegEx.Location = new System.Drawing.Point(0, 0);
			this.EditorRegEx.Name = "EditorRegEx";
			this.EditorRegEx.Size = new System.Drawing.Size(900, 216);
			this.EditorRegEx.Styles.BraceBad.FontName = "Courier New";
			this.EditorRegEx.Styles.BraceBad.Size = 10F;
			this.EditorRegEx.Styles.BraceLight.FontName = "Courier New";
			this.EditorRegEx.Styles.BraceLight.Size = 10F;
			this.EditorRegEx.Styles.CallTip.FontName = "Tahoma";
			this.EditorRegEx.Styles.ControlChar.FontName = "Courier New";
			this.EditorRegEx.Styles.ControlChar.Size = 10F;
			this.EditorRegEx.Styles.Default.BackColor = System.Drawing.SystemColors.Window;
			this.EditorRegEx.Styles.Default.FontName = "Courier New";
			this.EditorRegEx.Styles.Default.Size = 10F;
			this.EditorRegEx.Styles.IndentGuide.FontName = "Courier New";
			this.EditorRegEx.Styles.IndentGuide.Size = 10F;
			this.EditorRegEx.Styles.LastPredefined.FontName = "Courier New";
			this.EditorRegEx.Styles.LastPredefined.Size = 10F;
			this.EditorRegEx.Styles.LineNumber.FontName = "Courier New";
			this.EditorRegEx.Styles.LineNumber.Size = 10F;
			this.EditorRegEx.Styles.Max.FontName = "Courier New";
			this.EditorRegEx.Styles.Max.Size = 10F;
			this.EditorRegEx.TabIndex = 0;
			// 
			// superTooltip1
			// 
			this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
			this.superTooltip1.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
			// 
			// RegExForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 600);
			this.Controls.Add(this.splitContainer1);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "RegExForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Регулярные выражения";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegEx_FormClosing);
			this.Load += new System.EventHandler(this.RegEx_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.splitResultat.Panel1.ResumeLayout(false);
			this.splitResultat.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitResultat)).EndInit();
			this.splitResultat.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.EditorTest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditorRegEx)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
