/*
 * Hosts a Scintilla text editor in a window that loads one file, lets the user edit it through
 * toolbar commands, and writes it back. LoadFile must run before saving, because it records the
 * path and the save encoding that both save handlers reuse; text read in one encoding can
 * therefore be written in another. When the user closes the window or presses the close button,
 * the form stores its maximized flag, size and position in application settings and then hides.
 * formLoadEvent reads those settings back when the form loads. Undo, redo, find, select-all, copy
 * and paste go straight to the editor.
 */
using DevComponents.DotNetBar;
using ScintillaNET;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace WordCleaner
{
	public class EditorForm : Office2007Form
	{
		public EditorForm()
		{
			InitializeComponent();
			// Widens the editor's first margin to 170 pixels.
			this.textEditor.Margins[0].Width = 170;
			this.textEditor.ConfigurationManager.Language = ResourceLookup.GetResourceString(21887);
			// Long lines wrap at word boundaries, with a visual mark at the end of each wrapped
			// piece and at the start of its continuation.
			this.textEditor.LineWrapping.Mode = LineWrappingMode.Word;
			this.textEditor.LineWrapping.VisualFlags = LineWrappingVisualFlags.End | LineWrappingVisualFlags.Start;
		}

		/// <summary>
		/// 加载文件
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="readEncoding"></param>
		/// <param name="saveEndocing"></param>
		public void LoadFile(string fileName, System.Text.Encoding readEncoding, System.Text.Encoding saveEndocing)
		{
			// The path is set before the read, so if reading throws, fileName already points at
			// the new file while the text and the encoding keep their old values.
			this.fileName = fileName;
			string str = System.IO.File.ReadAllText(fileName, readEncoding);
			// Only the save encoding is kept and readEncoding is discarded, so a file read in one
			// encoding is converted to the other on the next save.
			this.encoding = saveEndocing;

			this.textEditor.Text = str;

		}

		/// <summary>
		/// 窗口关闭事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void formClosingEvent(object sender, FormClosingEventArgs e)
		{
			// Cancelling keeps the form from being disposed, so this instance can be shown again;
			// the window is only hidden. Application exit and shutdown close it for real.
			if (e.CloseReason != CloseReason.UserClosing)
				return;
			e.Cancel = true;
			saveFormLocationAndSize();
			this.Hide();
		}

		/// <summary>
		/// 保存窗口位置大小
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			// Follows the same sequence as the form-closing path, so both ways of leaving the
			// editor store the window bounds before hiding.
			saveFormLocationAndSize();

			Hide();
		}

		/// <summary>
		/// 保存窗口位置大小
		/// </summary>
		private void saveFormLocationAndSize()
		{
			// When the form is maximized, only this flag is written, so the last normal size and
			// position stay in settings instead of being overwritten by the maximized bounds.
			Properties.Settings.Default.EditorFormMaximized = (base.WindowState == FormWindowState.Maximized);

			if (base.WindowState != FormWindowState.Maximized)
			{
				Properties.Settings.Default.EditorFormSize = this.Size;
				Properties.Settings.Default.EditorFormPositon = this.Location;
			}
			// Without Save the changed values would last only for the current run.
			Properties.Settings.Default.Save();
		}
		/// <summary>
		/// 保存到原始文件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSave_Click(object sender, EventArgs e)
		{
			// Overwrites the loaded file in the save encoding; if LoadFile never ran, fileName is
			// empty and WriteAllText throws ArgumentException.
			System.IO.File.WriteAllText(this.fileName, this.textEditor.Text, this.encoding);

		}

		/// <summary>
		/// 另存为事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSaveAs_Click(object sender, EventArgs e)
		{
			// Pre-fills the dialog with the loaded path; cancelling writes nothing, and fileName
			// is not changed either way, so a later Save still targets the original file.
			this.saveFileDialog.FileName = this.fileName;
			if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				System.IO.File.WriteAllText(this.saveFileDialog.FileName, this.textEditor.Text, this.encoding);

			}

		}

		private void findEvent(object sender, EventArgs e)
		{
			this.textEditor.FindReplace.ShowFind();
		}

		/// <summary>
		/// 撤消事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void undoEvent(object sender, EventArgs e)
		{
			this.textEditor.UndoRedo.Undo();
		}


		/// <summary>
		/// 重做
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void redoEvent(object sender, EventArgs e)
		{
			this.textEditor.UndoRedo.Redo();
		}

		/// <summary>
		/// 全选
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void selectAllEvent(object sender, EventArgs e)
		{
			this.textEditor.Selection.SelectAll();
		}


		/// <summary>
		/// 复制
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCopy_Click(object sender, EventArgs e)
		{
			this.textEditor.Clipboard.Copy();
		}

		/// <summary>
		/// 黏贴
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPaste_Click(object sender, EventArgs e)
		{
			this.textEditor.Clipboard.Paste();
		}

		/// <summary>
		/// 最大化
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void formLoadEvent(object sender, EventArgs e)
		{
            int intRestoreMaximized;
            // 0 means restore maximized: the form maximizes and returns early, skipping the stored
            // size and position.
            if (Properties.Settings.Default.EditorFormMaximized)
            {
                intRestoreMaximized = 0;
            }
            else
            {
                intRestoreMaximized = 1;
            }

			if (intRestoreMaximized == 0)
			{
				WindowState = FormWindowState.Maximized;
				return;
			}
			WindowState = FormWindowState.Normal;

            System.Drawing.Size size = Properties.Settings.Default.EditorFormSize;
            // The stored size is used only when width and height are both above zero, so the
            // default Size(0, 0) keeps the designer's size.
            if (size.Width > 0)
            {
                size = Properties.Settings.Default.EditorFormSize;
                if (size.Height > 0)
                {
                    Size = Properties.Settings.Default.EditorFormSize;
                }
            }
            Point point = Properties.Settings.Default.EditorFormPositon;
			// The default Point(-1, 1) fails this test, so without a stored location the form
			// keeps its CenterScreen start position.
			if (point.X >= 0)
			{
				point= Properties.Settings.Default.EditorFormPositon;
                if (point.Y >= 0)
                {
                    Location = Properties.Settings.Default.EditorFormPositon;
                }
            }
		}

		protected override void Dispose(bool disposing)
		{
			int intComponents;
			// Owned components are disposed only when disposing is true and the container is not
			// null; base.Dispose runs in every case.
			if (disposing)
			{
				intComponents = 0;
			}
			else
			{
				intComponents = 1;
			}
			if (intComponents == 0)
			{
				if (components != null)
				{
					intComponents = 0;
				}
				else
				{
					intComponents = 1;
				}
				if (intComponents == 0)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorForm));
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.toolstripMenu = new System.Windows.Forms.ToolStrip();
			this.btnSave = new System.Windows.Forms.ToolStripButton();
			btnSaveAs = new System.Windows.Forms.ToolStripButton();
			this.btnFind = new System.Windows.Forms.ToolStripButton();
			this.btnUndo = new System.Windows.Forms.ToolStripButton();
			this.btnRedo = new System.Windows.Forms.ToolStripButton();
			this.btnSelectAll = new System.Windows.Forms.ToolStripButton();
			this.btnCopy = new System.Windows.Forms.ToolStripButton();
			this.btnPaste = new System.Windows.Forms.ToolStripButton();
			btnClose = new System.Windows.Forms.ToolStripButton();
			pnlEditor = new System.Windows.Forms.Panel();
			this.tabstyleOffice2007 = new DevComponents.DotNetBar.PanelEx();
			this.textEditor = new Scintilla();
			this.toolstripMenu.SuspendLayout();
			this.pnlEditor.SuspendLayout();
			this.tabstyleOffice2007.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.textEditor).BeginInit();
			base.SuspendLayout();
			this.toolstripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.btnSave,
				this.btnSaveAs,
				this.btnFind,
				this.btnUndo,
				this.btnRedo,
				this.btnSelectAll,
				this.btnCopy,
				this.btnPaste,
				this.btnClose
			});
			this.toolstripMenu.Location = new System.Drawing.Point(0, 0);
			this.toolstripMenu.Name = "toolstripMenu";
			this.toolstripMenu.Size = new System.Drawing.Size(187, 29);
			this.toolstripMenu.TabIndex = 3;
			this.toolstripMenu.Text = "toolstripMenu";
			this.btnSave.AutoToolTip = false;
			this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSave.Image = global::WordCleaner.Properties.Resources.save;
			this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(23, 55);
			this.btnSave.Text = "保存";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAs.Image")));
			this.btnSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSaveAs.Name = "btnSaveAs";
			this.btnSaveAs.Size = new System.Drawing.Size(23, 55);
			this.btnSaveAs.Text = "另存为";
			this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
			this.btnFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnFind.Image = global::WordCleaner.Properties.Resources.find;
			this.btnFind.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(23, 55);
			this.btnFind.Text = "查找";
			this.btnFind.Click += new System.EventHandler(this.findEvent);
			this.btnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnUndo.Image = global::WordCleaner.Properties.Resources.undo;
			this.btnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Size = new System.Drawing.Size(23, 55);
			this.btnUndo.Text = "撤消";
			this.btnUndo.Click += new System.EventHandler(this.undoEvent);
			this.btnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnRedo.Image = global::WordCleaner.Properties.Resources.redo;
			this.btnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRedo.Name = "btnRedo";
			this.btnRedo.Size = new System.Drawing.Size(23, 55);
			this.btnRedo.Text = "重复";
			this.btnRedo.Click += new System.EventHandler(this.redoEvent);
			this.btnSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectAll.Image")));
			this.btnSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(23, 55);
			this.btnSelectAll.Text = "全选";
			this.btnSelectAll.Click += new System.EventHandler(this.selectAllEvent);
			this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCopy.Image = global::WordCleaner.Properties.Resources.copy;
			this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(23, 55);
			this.btnCopy.Text = "复制";
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			this.btnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.Image")));
			this.btnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.Size = new System.Drawing.Size(23, 55);
			this.btnPaste.Text = "粘贴";
			this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
			btnClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btnClose.Image = WordCleaner.Properties.Resources.close;
			btnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(23, 55);
			btnClose.Text = "关闭";
			btnClose.Click += new System.EventHandler(this.btnClose_Click);
			pnlEditor.Controls.Add(this.tabstyleOffice2007);
			pnlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlEditor.Location = new System.Drawing.Point(0, 0);
			pnlEditor.Name = "pnlEditor";
			pnlEditor.Size = new System.Drawing.Size(187, 188);
			pnlEditor.TabIndex = 39;
			this.tabstyleOffice2007.CanvasColor = System.Drawing.SystemColors.Control;
			this.tabstyleOffice2007.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.tabstyleOffice2007.Controls.Add(this.textEditor);
			this.tabstyleOffice2007.Controls.Add(this.toolstripMenu);
			this.tabstyleOffice2007.DisabledBackColor = System.Drawing.Color.Empty;
			this.tabstyleOffice2007.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabstyleOffice2007.Location = new System.Drawing.Point(0, 0);
			this.tabstyleOffice2007.Name = "tabstyleOffice2007";
			this.tabstyleOffice2007.Size = new System.Drawing.Size(187, 188);
			this.tabstyleOffice2007.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.tabstyleOffice2007.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.tabstyleOffice2007.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabstyleOffice2007.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.tabstyleOffice2007.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.tabstyleOffice2007.Style.GradientAngle = 90;
			this.tabstyleOffice2007.TabIndex = 6;
			this.textEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textEditor.Location = new System.Drawing.Point(0, 29);
			this.textEditor.Name = "richTextBox";
			this.textEditor.Size = new System.Drawing.Size(187, 227);
			this.textEditor.TabIndex = 39;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(187, 188);
			base.Controls.Add(pnlEditor);
			this.DoubleBuffered = true;
			base.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			base.Name = "EditorForm";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "查稿";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formClosingEvent);
			base.Load += new System.EventHandler(this.formLoadEvent);
			this.toolstripMenu.ResumeLayout(false);
			this.toolstripMenu.PerformLayout();
			pnlEditor.ResumeLayout(false);
			this.tabstyleOffice2007.ResumeLayout(false);
			this.tabstyleOffice2007.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.textEditor).EndInit();
			base.ResumeLayout(false);
		}


		private IContainer components = null;

		private System.Windows.Forms.SaveFileDialog saveFileDialog;

		private System.Windows.Forms.ToolStrip toolstripMenu;

		private System.Windows.Forms.ToolStripButton btnSave;

		private System.Windows.Forms.ToolStripButton btnSaveAs;

		private System.Windows.Forms.ToolStripButton btnFind;

		private System.Windows.Forms.ToolStripButton btnUndo;

		private System.Windows.Forms.ToolStripButton btnRedo;

		private System.Windows.Forms.ToolStripButton btnSelectAll;

		private System.Windows.Forms.ToolStripButton btnCopy;

		private System.Windows.Forms.ToolStripButton btnPaste;

		private System.Windows.Forms.ToolStripButton btnClose;

		private System.Windows.Forms.Panel pnlEditor;

		private PanelEx tabstyleOffice2007;

		private Scintilla textEditor;

		/// <summary>
		/// Stays empty until LoadFile sets it; both save handlers depend on it.
		/// </summary>
		private string fileName = "";

		/// <summary>
		/// UTF-8 is used for saving until LoadFile replaces it with the caller's save encoding.
		/// </summary>
		private System.Text.Encoding encoding = System.Text.Encoding.UTF8;
	}
}
