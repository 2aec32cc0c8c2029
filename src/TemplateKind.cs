/// <summary>
/// Index of a template section in MessageCatalog (14 markers, 0 to 13): 0 to 2 are the check-box
/// sections, 8 the code section, 10 to 12 header, footer and body. The reading and the writing
/// pieces of the template editor name three sections differently; those names are kept as
/// aliases of the same value.
/// </summary>
public enum TemplateKind
{
    BackupFolders = 3,
    Settings = 4,
    Replacements = 5,
    Snippets = Replacements,
    Links = 6,
    Replace = Links,
    Lists = 7,
    Options = Lists,
    Lines = 9,
    Header = 10,
    Footer = 11,
    Body = 12,
    Entries = 13
}
