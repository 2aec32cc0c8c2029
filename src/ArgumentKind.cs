/// <summary>
/// The four template settings TextCleaner.ApplyOption(ArgumentKind, string) knows, in the order of
/// TextCleaner.AttributeNames (kind 0 output format, 1 output folder, 2 export switch, 3 entity
/// encoding); Unknown marks a name that is none of them. The names differ from the CleanupAction
/// option names, which ParseArgument would otherwise never reach.
/// </summary>
public enum ArgumentKind
{
    Format,
    Folder,
    Export,
    Entities,
    Unknown
}
