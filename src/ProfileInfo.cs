using System.Collections.Generic;

/// <summary>
/// The profile the template editor works with: the languages offered for the code section's
/// editor (FooterEditorComboBox).
/// </summary>
public class ProfileInfo
{
    public List<LanguageItem> Languages = new List<LanguageItem>();
}
