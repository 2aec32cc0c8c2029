namespace WordCleaner
{
    /// <summary>
    /// Counts how often each profile-menu command is used, in the stored preferences
    /// ("MenuUse0", "MenuUse1", ...).
    /// </summary>
    internal static class UsageRecorder
    {
        public static void UpdateRecordUse(byte code)
        {
            int count;
            int.TryParse(AppSettings.GetString("MenuUse" + code), out count);
            AppSettings.SetString("MenuUse" + code, (count + 1).ToString());
        }
    }
}
