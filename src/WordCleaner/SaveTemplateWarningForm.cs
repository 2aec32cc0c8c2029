/*
 * Shows a Yes/No confirmation dialog with a checkbox that turns the prompt off. getInstance hands
 * out one shared form and creates a new one only when none exists or the old one was disposed.
 * Both buttons set DialogResult and then hide the form instead of closing it, so callers can read
 * the result and reuse the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WordCleaner
{
    public class SaveTemplateWarningForm : Form
    {
        private static SaveTemplateWarningForm instance;

        public SaveTemplateWarningForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The one shared instance; the form hides rather than closes, so it is reused.
        /// </summary>
        public static SaveTemplateWarningForm getInstance()
        {
            // A disposed form cannot be shown again, so it is replaced with a new one.
            if (instance == null || instance.IsDisposed)
                instance = new SaveTemplateWarningForm();
            return instance;
        }

        private void dontAskAgainCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the inverse of the checkbox on every toggle. Checking it saves false, and
            // unchecking it again restores true.
            AppSettings.SetBool(SettingKeys.ShowSaveTemplateWarning, !this.dontAskAgainCheckBox.Checked);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            this.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.dontAskAgainCheckBox = new CheckBox();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(21, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "???\r\n???";
            // 
            // dontAskAgainCheckBox
            // 
            this.dontAskAgainCheckBox.AutoSize = true;
            this.dontAskAgainCheckBox.Location = new Point(12, 52);
            this.dontAskAgainCheckBox.Name = "dontAskAgainCheckBox";
            this.dontAskAgainCheckBox.Size = new Size(247, 17);
            this.dontAskAgainCheckBox.TabIndex = 2;
            this.dontAskAgainCheckBox.Text = "Ne plus demander de confirmation à l\'enregistrement";
            this.dontAskAgainCheckBox.UseVisualStyleBackColor = true;
            this.dontAskAgainCheckBox.CheckedChanged += new EventHandler(this.dontAskAgainCheckBox_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(191, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "No";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(272, 78);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Yes";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // SaveTemplateWarningForm
            // 
            this.AutoScaleDimensions = new SizeF(5f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 113);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dontAskAgainCheckBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveTemplateWarningForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Save template warning";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private Label label1;
        private CheckBox dontAskAgainCheckBox;
        private Button btnCancel;
        private Button btnOK;
    }
}
