/*
 * Static fields shared by every template management form: the executable's directory and one
 * catalog instance.
 */
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace WordCleaner
{
    public partial class TemplateManagement : Office2007Form
    {
        public static string AppStartPath = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// Obtained once during type initialization, so all form instances share it.
        /// </summary>
        private static MessageCatalog templateRepository = SettingsProvider2.GetInstance();
    }
}
