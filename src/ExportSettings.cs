/// <summary>
/// Two-state switch: DocumentConverter3.ExportTemplate (1 is "YES", TextCleaner.SwitchStateToText)
/// and the naming mode of exported images (ImageConverter).
/// </summary>
public enum ExportSettings
{
    NUMBERING,
    NAMING
}
