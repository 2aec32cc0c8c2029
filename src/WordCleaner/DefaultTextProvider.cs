namespace WordCleaner
{
    internal static class DefaultTextProvider
    {
        /// <summary>
        /// The Word template (program) chosen on the Settings dialog's Template tab, or the
        /// placeholder text when none is stored.
        /// </summary>
        public static string GetTemplatePath()
        {
            string path = AppSettings.GetString(SettingKeys.TemplatePath);
            return path.Length > 0 ? path : ResourceLookup.GetResourceString(19690);
        }
    }
}
