/// <summary>
/// The one MessageCatalog (template section markers) shared by the rule pipeline and the
/// template editor.
/// </summary>
internal static class SettingsProvider2
{
    private static readonly MessageCatalog instance = new MessageCatalog();

    public static MessageCatalog GetInstance()
    {
        return instance;
    }
}
