// Names of the stored preferences (AppSettings.GetBool/GetString/SetBool/SetString).
public static class SettingKeys
{
    public const string AllFileTypes = "AllFileTypes";
    public const string AllFormats = "AllFormats";
    public const string CloseLog = "CloseLog";
    public const string CloseLogOnDel = "CloseLogOnDel";
    public const string DeleteStyles = "DeleteStyles";
    public const string FileType1 = "FileType1";
    public const string FileType2 = "FileType2";
    public const string FileType3 = "FileType3";
    public const string FileType4 = "FileType4";
    public const string FileType5 = "FileType5";
    public const string FileType6 = "FileType6";
    public const string FileType7 = "FileType7";
    public const string FileType8 = "FileType8";
    public const string Format1 = "Format1";
    public const string Format2 = "Format2";
    public const string Format3 = "Format3";
    public const string Format4 = "Format4";
    public const string Format5 = "Format5";
    public const string Format6 = "Format6";
    public const string Format7 = "Format7";
    public const string Format8 = "Format8";
    public const string HeadersFooters = "HeadersFooters";
    public const string Heading = "Heading";
    public const string HtmlTemplate = "HtmlTemplate";
    public const string IncludeSubfolders = "IncludeSubfolders";
    public const string KeepFolderStructure = "KeepFolderStructure";
    public const string LastFolder = "LastFolder";
    public const string OldTemplatesExist = "OldTemplatesExist";
    public const string OneDate = "OneDate";
    public const string OutputDirectory = "OutputDirectory";
    public const string Paste = "Paste";
    public const string PdfConvert = "PdfConvert";
    public const string PersonalTemplate = "PersonalTemplate";
    public const string SavePriorities = "SavePriorities";
    public const string SetFonts = "SetFonts";
    public const string ShowHints = "ShowHints";
    public const string ShowLog = "ShowLog";
    public const string ShowSaveTemplateWarning = "ShowSaveTemplateWarning";
    public const string StandardTemplate = "StandardTemplate";
    public const string StartupOption = "StartupOption";
    public const string Tabs2Tables = "Tabs2Tables";
    public const string TemplatePath = "TemplatePath";
    public const string UseClientEditor = "UseClientEditor";
    public const string UseDefaultTemplate = "UseDefaultTemplate";
    public const string ean = "ean";
    public const string lastDocument = "lastDocument";
    // The settings dialog edits the folder the program keeps its profiles in: one setting.
    public const string TempDir = OutputDirectory;
    // The log switch is one preference, whichever spelling reads it.
    public const string showLog = ShowLog;
}
