using System.Collections;

/// <summary>
/// Properties of the converted document, filled by DocumentConverter2.ReadDocumentProperties
/// (which documents what each field holds) and read for CSV records and placeholders. Text
/// fields start empty, never null.
/// </summary>
public class PageDocument
{
    public string Subject = string.Empty;
    public string Output = string.Empty;
    public string Header = string.Empty;
    public string Footer = string.Empty;
    public string CreatedAt = string.Empty;
    public string Keywords = string.Empty;
    public string ModifiedAt = string.Empty;
    public string Prefix = string.Empty;
    public string Template = string.Empty;
    public string Author = string.Empty;
    public string Title = string.Empty;
    public string Category = string.Empty;
    public string Description = string.Empty;
    public string Url = string.Empty;
    public string Source = string.Empty;
    public int Revision;
    /// <summary>
    /// Custom document properties, name to value text.
    /// </summary>
    public Hashtable CustomFields = new Hashtable();
}
