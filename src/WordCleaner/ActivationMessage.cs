using System.Drawing;
using System.Windows.Forms;

namespace WordCleaner
{
    /// <summary>
    /// Shown when the licence service can't be reached during online activation.
    /// </summary>
    public class ActivationMessage : Form
    {
        public ActivationMessage()
        {
            Text = "Activation";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 110);
            var label = new Label
            {
                Location = new Point(12, 12),
                Size = new Size(336, 56),
                Text = "The activation server could not be reached. Check the internet connection and try again."
            };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(273, 76) };
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
