/// <summary>
/// Kind of a body-section record of a template (TaskRecord.Source): a plain section, or one that
/// starts on a new page, an even page or an odd page.
/// </summary>
public enum SearchKind
{
    sSection,
    sSectionPageBreak,
    sSectionEvenPageBreak,
    sSectionOddPageBreak
}
