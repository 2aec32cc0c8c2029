/*
 * Holds a named block of text and derives its start and end marker lines from the upper-cased
 * name. FullBlock wraps the trimmed content between those markers.
 */
using System;

class SectionBlock
{
    public const string CommentPrefix = "// ";
    public const string LineBreak = "\r\n";
    public const string StartSuffix = " START";
    public const string EndSuffix = " END";

    private string sectionName;
    private string startTag = "";
    private string endTag = "";
    private string tagValue = "";
    public SectionBlock(string name, string content)
    {
        this.SectionName = name;
        this.Content = content;
    }
    public string SectionName
    {
        get { return sectionName;}
        // The markers are recomputed on every set, so renaming keeps them in step. A null name
        // throws at ToUpper, which also makes the constructor throw.
        set
        {
            sectionName = value;
            startTag = "// " + sectionName.ToUpper() + " START";
            endTag   = "// " + sectionName.ToUpper() + " END";
        }
    }
    public string StartMarker
    {
        get { return startTag; }
    }
    public string EndMarker
    {
        get { return endTag; }
    }
    public string Content
    {
        get { return tagValue; }
        set { tagValue = value; }
    }
    public string FullBlock
    {
        get { return startTag + Environment.NewLine + tagValue.Trim() + Environment.NewLine + endTag + Environment.NewLine; }
    }
}
