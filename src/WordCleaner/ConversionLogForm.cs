using System.Drawing;
using System.Windows.Forms;

namespace WordCleaner
{
    /// <summary>
    /// The conversion log window. The main form writes its log lines into RichText; closing the
    /// window only hides it, so the log is kept for the next time it is shown.
    /// </summary>
    public class ConversionLogForm : Form
    {
        private readonly ScintillaNET.Scintilla richText;

        public ConversionLogForm()
        {
            Text = "Conversion log";
            ClientSize = new Size(640, 360);
            ShowInTaskbar = false;
            richText = new ScintillaNET.Scintilla();
            richText.Dock = DockStyle.Fill;
            richText.ReadOnly = true;
            Controls.Add(richText);
        }

        public ScintillaNET.Scintilla RichText
        {
            get { return richText; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
