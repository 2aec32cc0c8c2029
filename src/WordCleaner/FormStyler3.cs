using System.Drawing;
using System.Windows.Forms;

namespace WordCleaner
{
    internal static class FormStyler3
    {
        /// <summary>
        /// Gives a dialog the system's dialog font. Called before InitializeComponent, so the layout
        /// is scaled to that font.
        /// </summary>
        public static void Apply(Form form)
        {
            form.Font = SystemFonts.MessageBoxFont;
        }
    }
}
