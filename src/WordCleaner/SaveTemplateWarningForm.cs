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
            if (instance == null || instance.IsDisposed)
                instance = new SaveTemplateWarningForm();
            return instance;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The stored setting is the inverse of the box, so checking it turns the warning off.
            // It is written on every toggle, whatever button is pressed afterwards.
            AppSettings.SetBool(SettingKeys.ShowSaveTemplateWarning, !this.checkBox1.Checked);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            // The form is hidden, not disposed, so the caller can still read DialogResult.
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
            this.checkBox1 = new CheckBox();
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
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(12, 52);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(247, 17);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "Ne plus demander de confirmation à l\'enregistrement";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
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
            this.Controls.Add(this.checkBox1);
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
        private CheckBox checkBox1;
        private Button btnCancel;
        private Button btnOK;
    }
}
