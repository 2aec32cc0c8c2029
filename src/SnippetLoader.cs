/// <summary>
/// Loads the template editor's profile: the languages offered for the code section are the
/// locales the vendor's library supports.
/// </summary>
internal static class SnippetLoader
{
    public static ProfileInfo Load()
    {
        ProfileInfo profile = new ProfileInfo();
        foreach (object locale in WCWebService.DCPWebServiceWrapper.Library.getSupportedLocales())
        {
            profile.Languages.Add(new LanguageItem { Name = locale.ToString() });
        }
        return profile;
    }
}
