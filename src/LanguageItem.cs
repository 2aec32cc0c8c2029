/// <summary>
/// One language of a ProfileInfo, shown by its name.
/// </summary>
public class LanguageItem
{
    public string Name;
}
