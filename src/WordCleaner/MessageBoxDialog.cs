/*
 * Shows a fixed-size modal message dialog with one OK button and a label that can render link
 * markup. The message and title live in two string fields, set through the constructor, the
 * FormTitle and FormMessage properties, or ShowDialogMessageBox. They reach the screen only when
 * the Load handler copies them into the label and the caption, so they must be set before the form
 * is shown. ShowDialogMessageBox sets both and then blocks in ShowDialog until the OK button
 * closes the form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WordCleaner
{
    public class MessageBoxDialog : DevComponents.DotNetBar.Office2007Form
    {
        private ButtonX btnOk;
        private LabelX lblMessage;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Both fields start empty, so a dialog shown without setting them has a blank caption and
        /// a label holding only the two newlines added in Load.
        /// </summary>
        private string _formtitle = string.Empty;
        private string _formmessage = string.Empty;
        public MessageBoxDialog()
        {
            InitializeForm();
        }
        /// <summary>
        /// The prompt and title are stored after InitializeForm has run, and they take effect only
        /// when Load fires.
        /// </summary>
        public MessageBoxDialog(string prompt, string title, string defaultValue)
        {
            InitializeForm();

            this._formmessage = prompt;
            this._formtitle = title;
        }

        /// <summary>
        /// When disposing is true, the components container is released before the base form; the
        /// null check covers a container that was never created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeForm()
        {
            this.btnOk = new ButtonX();
            this.lblMessage = new LabelX();
            // Layout is suspended while the controls are configured, then resumed at the end
            // without forcing an immediate layout pass.
            this.SuspendLayout();
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(300, 230);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOk);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MessageBoxDialog";
            this.Load += new System.EventHandler(this.MessageBoxDialog_Load);
            //
            // btnOk
            //
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            // In the 230-high client area, the 24-high button spans y 196 to 220, below the label
            // that is docked to the top with a height of 181.
            this.btnOk.Location = new System.Drawing.Point(110, 196);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(79, 24);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "&OK";
            // The button's DialogResult of OK makes ShowDialog report OK, and this handler also
            // closes the form explicitly.
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            //
            // lblMessage
            //
            this.lblMessage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMessage.TabIndex = 3;
            // The Load handler overwrites this text with the message.
            this.lblMessage.Text = "labelX1";
            // Links in the label's markup are routed to lblMessage_MarkupLinkClick.
            this.lblMessage.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.lblMessage_MarkupLinkClick);
            this.lblMessage.BackgroundStyle.Class = "";
            this.lblMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMessage.Location = new System.Drawing.Point(0, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(80, 181);
            this.lblMessage.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            // The Bottom anchor keeps the button at the same distance from the bottom edge if the
            // form height changes.
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ResumeLayout(false);

        }

        #endregion

        public string FormTitle
        {
            get
            {
                return _formtitle;
            }
            set
            {
                _formtitle = value;
            }
        }
        public string FormMessage
        {
            get
            {
                return _formmessage;
            }
            set
            {
                _formmessage = value;
            }
        }
        private void MessageBoxDialog_Load(object sender, EventArgs e)
        {
            // The leading and trailing newlines give the centered message a blank line above and
            // below; a null message yields just the two newlines, because string concatenation
            // treats null as empty.
            this.lblMessage.Text = "\n" + _formmessage + "\n";
            this.Text = _formtitle;
        }
        public void ShowDialogMessageBox(string message, string title)
        {
            this.FormMessage = message;
            this.FormTitle = title;

            // ShowDialog blocks until the form closes, and its DialogResult is discarded here.
            this.ShowDialog();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblMessage_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            // The clicked link's HRef is passed unchanged to Process.Start.
            Process.Start(e.HRef);
        }
    }
}
