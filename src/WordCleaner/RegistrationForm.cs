/*
 * Shows a registration dialog in which the user either types a key, which is confirmed through
 * RegistrationService, or loads a key file, which is copied over GlobalVariables.SerialFilePath
 * and then checked with LicenseStatusSource.CheckLicense. Either success path sets m_IsRegistered,
 * shows a confirmation, sets DialogResult to OK and closes the form, so the caller can read
 * IsRegistered() after ShowDialog returns. If a web request fails while the key is being
 * confirmed, the error is logged and an ActivationMessage dialog is shown. A CacheException
 * instead produces a composed error message, and in both cases the form stays open for another
 * attempt. The Save button exports the current key file to a path the user chooses.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WordCleaner
{
    public class RegistrationForm : Office2007Form
    {
        public RegistrationForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// If the license check throws any exception, CloseForm.DeleteFile is called and the
        /// exception goes no further, so the form still opens and the key box gets focus.
        /// </summary>
        private void RegistrationForm_Load(object sender, EventArgs e)
        {
            try
            {
                LicenseStatusSource.CheckLicense();
            }
            catch (Exception)
            {
                CloseForm.DeleteFile();
            }
            this.m_SerialNumberTextBox.Focus();
        }

        /// <summary>
        /// The cursor is reset separately in each branch and catch block because there is no
        /// finally block. Exception types other than WebException and CacheException are not caught
        /// here and leave the wait cursor set.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The key is trimmed first, so surrounding spaces typed into or pasted into the
                // 20-character box are ignored.
                if (RegistrationService.ConfirmAgainstDatabase(this.m_SerialNumberTextBox.Text.Trim()))
                {
                    this.Cursor = Cursors.Default;
                    this.m_IsRegistered = true;
                    MessageBoxEx.Show(this, Application.ProductName + ResourceLookup.GetResourceString(22289), MessageCaptions.SecondaryValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, true);
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    MessageBoxEx.Show(this, ResourceLookup.GetResourceString(22326), MessageCaptions.SecondaryValue, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, true);
                    // After a rejected key, this blocks the UI thread for 600 ms once the message
                    // box has been closed, and the form stays open.
                    Thread.Sleep(600);
                }
            }
            catch (WebException ex)
            {
                // A failed web request is written to the log and a modal ActivationMessage dialog
                // is shown; this form is not closed.
                this.Cursor = Cursors.Default;
                ErrorLogger.LogToFile(ex.ToString());
                ActivationMessage activationMessage = new ActivationMessage();
                activationMessage.ShowDialog();
            }
            catch (CacheException ex2)
            {
                this.Cursor = Cursors.Default;
                // The text is built from a resource prefix, then the exception message, then one
                // of two suffixes chosen by whether the message contains a resource substring, and
                // finally a closing resource string.
                string str = ResourceLookup.GetResourceString(22483) + ex2.Message;
                ErrorLogger.LogToFile(ex2.ToString());
                if (ex2.Message.Contains(ResourceLookup.GetResourceString(22467)))
                {
                    str += ResourceLookup.GetResourceString(22508);
                }
                else
                {
                    str += ResourceLookup.GetResourceString(22524);
                }
                str += ResourceLookup.GetResourceString(22417);
                MessageBoxEx.Show(this, str, MessageCaptions.TertiaryValue, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, true);
                Thread.Sleep(600);
            }
        }

        /// <summary>
        /// Starts false and is set to true only by a successful key confirmation or key-file load
        /// in this instance.
        /// </summary>
        public bool IsRegistered()
        {
            return this.m_IsRegistered;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// Copies the current key file to the chosen path and overwrites any file already there.
        /// Exceptions from File.Copy, such as a missing source file, are not handled in this
        /// method.
        /// </summary>
        private void btnSaveSerial_Click(object sender, EventArgs e)
        {
            this.m_SaveFileDialog.FileName = ResourceLookup.GetResourceString(18517);
            if (this.m_SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                File.Copy(GlobalVariables.SerialFilePath, this.m_SaveFileDialog.FileName, true);
            }
        }

        private void btnLoadSerial_Click(object sender, EventArgs e)
        {
            if (this.m_LoadFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(this.m_LoadFileDialog.FileName))
                {
                    // The loaded file replaces the current key file before it is checked, so it
                    // stays in place even when the check below fails.
                    File.Copy(this.m_LoadFileDialog.FileName, GlobalVariables.SerialFilePath, true);
                    // The check result is cast to int, and only a result of zero counts as not
                    // licensed.
                    if ((int)LicenseStatusSource.CheckLicense() != 0)
                    {
                        this.m_IsRegistered = true;
                        MessageBoxEx.Show(this, Application.ProductName + ResourceLookup.GetResourceString(18521), MessageCaptions.SecondaryValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, true);
                        base.DialogResult = DialogResult.OK;
                        base.Close();
                    }
                    else
                    {
                        MessageBoxEx.Show(this, ResourceLookup.GetResourceString(18559), MessageCaptions.SecondaryValue, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, true);
                    }
                }
            }
        }

        private void notesLabel_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            // Hands the link's href to the shell, which opens it with the default handler.
            Process.Start(e.HRef);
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

        /// <summary>
        /// Control events are wired here, and the icon and window title come from ResourceLookup.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrationForm));
            this.m_CancelButton = new DevComponents.DotNetBar.ButtonX();
            this.m_Group1 = new System.Windows.Forms.GroupBox();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.m_SerialNumberTextBox = new System.Windows.Forms.TextBox();
            this.m_SerialNumberLabel = new System.Windows.Forms.Label();
            this.m_Group2 = new System.Windows.Forms.GroupBox();
            this.btnLoadSerial = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveSerial = new DevComponents.DotNetBar.ButtonX();
            this.m_SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.m_LoadFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.notesLabel = new DevComponents.DotNetBar.LabelX();
            this.m_Group1.SuspendLayout();
            this.m_Group2.SuspendLayout();
            base.SuspendLayout();
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_CancelButton.Location = new System.Drawing.Point(233, 235);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(235, 73);
            this.m_CancelButton.Symbol = "";
            this.m_CancelButton.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.m_CancelButton.SymbolSize = 17f;
            this.m_CancelButton.TabIndex = 39;
            this.m_CancelButton.Text = "Annuler";
            this.m_CancelButton.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // m_Group1
            // 
            this.m_Group1.Controls.Add(this.btnOK);
            this.m_Group1.Controls.Add(this.m_SerialNumberTextBox);
            this.m_Group1.Controls.Add(this.m_SerialNumberLabel);
            this.m_Group1.Location = new System.Drawing.Point(13, 6);
            this.m_Group1.Name = "m_Group1";
            this.m_Group1.Size = new System.Drawing.Size(236, 237);
            this.m_Group1.TabIndex = 3;
            this.m_Group1.TabStop = false;
            this.m_Group1.Text = "Confirmer l\'enregistrement";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(238, 14);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(235, 73);
            this.btnOK.Symbol = "";
            this.btnOK.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnOK.SymbolSize = 17f;
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Enregistrer";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // m_SerialNumberTextBox
            // 
            this.m_SerialNumberTextBox.Location = new System.Drawing.Point(74, 30);
            this.m_SerialNumberTextBox.MaxLength = 20;
            this.m_SerialNumberTextBox.Name = "m_SerialNumberTextBox";
            this.m_SerialNumberTextBox.Size = new System.Drawing.Size(119, 20);
            this.m_SerialNumberTextBox.TabIndex = 2;
            // 
            // m_SerialNumberLabel
            // 
            this.m_SerialNumberLabel.AutoSize = true;
            this.m_SerialNumberLabel.Location = new System.Drawing.Point(4, 32);
            this.m_SerialNumberLabel.Name = "m_SerialNumberLabel";
            this.m_SerialNumberLabel.Size = new System.Drawing.Size(66, 13);
            this.m_SerialNumberLabel.TabIndex = 0;
            this.m_SerialNumberLabel.Text = "No. de clé:";
            // 
            // m_Group2
            // 
            this.m_Group2.Controls.Add(this.notesLabel);
            this.m_Group2.Controls.Add(this.btnLoadSerial);
            this.m_Group2.Controls.Add(this.btnSaveSerial);
            this.m_Group2.Location = new System.Drawing.Point(70, 251);
            this.m_Group2.Name = "m_Group2";
            this.m_Group2.Size = new System.Drawing.Size(236, 150);
            this.m_Group2.TabIndex = 5;
            this.m_Group2.TabStop = false;
            this.m_Group2.Text = "Note";
            // 
            // btnLoadSerial
            // 
            this.btnLoadSerial.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLoadSerial.Location = new System.Drawing.Point(241, 13);
            this.btnLoadSerial.Name = "btnLoadSerial";
            this.btnLoadSerial.Size = new System.Drawing.Size(235, 73);
            this.btnLoadSerial.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnLoadSerial.Symbol = "";
            this.btnLoadSerial.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnLoadSerial.SymbolSize = 27f;
            this.btnLoadSerial.TabIndex = 6;
            this.btnLoadSerial.Text = "Charger clé";
            this.btnLoadSerial.Tooltip = "Charger un fichier contenant le numéro de série";
            this.btnLoadSerial.Click += new System.EventHandler(this.btnLoadSerial_Click);
            // 
            // btnSaveSerial
            // 
            this.btnSaveSerial.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveSerial.Location = new System.Drawing.Point(74, 55);
            this.btnSaveSerial.Name = "btnSaveSerial";
            this.btnSaveSerial.Size = new System.Drawing.Size(225, 73);
            this.btnSaveSerial.Symbol = "";
            this.btnSaveSerial.SymbolSize = 27f;
            this.btnSaveSerial.TabIndex = 7;
            this.btnSaveSerial.Text = "Enregistrer clé";
            this.btnSaveSerial.Tooltip = "Sauvegarder votre numéro de série pour une utilisation future dans un endroit sûr";
            this.btnSaveSerial.Click += new System.EventHandler(this.btnSaveSerial_Click);
            // 
            // notesLabel
            // 
            this.notesLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.notesLabel.Location = new System.Drawing.Point(91, 242);
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.Size = new System.Drawing.Size(119, 23);
            this.notesLabel.TabIndex = 19;
            this.notesLabel.Text = "<b>Note</b> - <a href=\"https://www.wordcleaner.example/office/word/word-cleaner-connect" +
    "\">Vous n\'avez plus __NC__</a>";
            this.notesLabel.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.notesLabel_MarkupLinkClick);
            // 
            // RegistrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(243, 244);
            base.Controls.Add(this.m_Group2);
            base.Controls.Add(this.m_Group1);
            base.Controls.Add(this.m_CancelButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject(ResourceLookup.GetResourceString(19031));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ResourceLookup.GetResourceString(18770);
            this.Load += new System.EventHandler(this.RegistrationForm_Load);
            this.m_Group1.ResumeLayout(false);
            this.m_Group1.PerformLayout();
            this.m_Group2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Backing flag for IsRegistered(), written only by the two success paths.
        /// </summary>
        private bool m_IsRegistered;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX m_CancelButton;
        private System.Windows.Forms.GroupBox m_Group1;
        private System.Windows.Forms.TextBox m_SerialNumberTextBox;
        private System.Windows.Forms.Label m_SerialNumberLabel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private System.Windows.Forms.GroupBox m_Group2;
        private DevComponents.DotNetBar.ButtonX btnSaveSerial;
        private System.Windows.Forms.SaveFileDialog m_SaveFileDialog;
        private DevComponents.DotNetBar.ButtonX btnLoadSerial;
        private System.Windows.Forms.OpenFileDialog m_LoadFileDialog;
        private DevComponents.DotNetBar.LabelX notesLabel;
    }
}
