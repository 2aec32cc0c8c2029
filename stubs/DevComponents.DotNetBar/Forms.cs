// Stand-in for the DotNetBar control suite (DevComponents.DotNetBar), written from this program's calls:
// the form base classes and MessageBoxEx.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Office-styled form; behaves as a plain Windows Forms form.</summary>
    public class Office2007Form : Form
    {
    }

    /// <summary>Form that hosts a RibbonControl; behaves as a plain Windows Forms form.</summary>
    public class Office2007RibbonForm : Form
    {
    }

    /// <summary>Styled message box; shows the standard Windows Forms message box.</summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, caption, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool topMost)
        {
            if (!topMost)
                return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
            // A top-most message box needs a top-most owner.
            using (Form top = new Form { TopMost = true, ShowInTaskbar = false, Size = new System.Drawing.Size(1, 1), StartPosition = FormStartPosition.CenterScreen })
            {
                top.Show(owner);
                return MessageBox.Show(top, text, caption, buttons, icon, defaultButton);
            }
        }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>Metro application window; behaves as a plain Windows Forms form.</summary>
    public class MetroAppForm : Form
    {
    }

    /// <summary>Metro dialog window; behaves as a plain Windows Forms form.</summary>
    public class MetroForm : Form
    {
    }
}
