using System;
using System.IO;

namespace WordCleaner
{
    /// <summary>
    /// Start-up work the main window relies on.
    /// </summary>
    internal static class StartupHelper
    {
        /// <summary>
        /// Before any window: the profile folder must exist, because OutputFolder refuses a missing
        /// one. An unset folder becomes "Profiles" in the user's application data folder.
        /// </summary>
        public static void Initialize()
        {
            string folder = AppSettings.GetString(SettingKeys.OutputDirectory);
            if (folder.Length == 0)
            {
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WordCleaner", "Profiles") + Path.DirectorySeparatorChar;
                AppSettings.SetString(SettingKeys.OutputDirectory, folder);
            }
            Directory.CreateDirectory(folder);
        }

        /// <summary>
        /// After the window is built: an empty profile folder gets the default profile
        /// ("burotique"), so that there is a profile to choose.
        /// </summary>
        public static void Prepare()
        {
            OutputFolder folder = new OutputFolder();
            if (Directory.GetFiles(folder.OutputPath, "*" + OutputFolder.FileExtension).Length == 0)
            {
                new TextCleaner().WriteBlankFile(folder.BuildFilePath("burotique"));
            }
        }
    }
}
