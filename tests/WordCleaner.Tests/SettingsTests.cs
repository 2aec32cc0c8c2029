using System.Reflection;
using Xunit;

namespace WordCleaner.Tests
{
    public class SettingsTests
    {
        // The last folder browsed is remembered by the next start of the program: the preference
        // is read back from the user's preference file, not from memory.
        [Fact]
        public void StoredPreferenceIsReadBackAfterARestart()
        {
            FieldInfo cache = typeof(AppSettings).GetField("preferences", BindingFlags.NonPublic | BindingFlags.Static);
            string before = AppSettings.GetString(SettingKeys.LastFolder);
            try
            {
                AppSettings.SetString(SettingKeys.LastFolder, "/tmp/settings-test");
                cache.SetValue(null, null);
                Assert.Equal("/tmp/settings-test", AppSettings.GetString(SettingKeys.LastFolder));
            }
            finally
            {
                AppSettings.SetString(SettingKeys.LastFolder, before);
            }
        }
    }
}
