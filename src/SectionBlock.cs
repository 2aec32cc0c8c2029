using System;

class SectionBlock
{
    public const string CommentPrefix = "// ";
    public const string LineBreak = "\r\n";
    public const string StartSuffix = " START";
    public const string EndSuffix = " END";

    private string _remark;
    private string startTag = "";
    private string endTag = "";
    private string tagValue = "";
    public SectionBlock(string remarkstring, string remark_header_footer_value)
    {
        this.SectionName = remarkstring;
        this.Content = remark_header_footer_value;
    }
    public string SectionName
    {
        get { return _remark;}
        set
        {
            _remark = value;
            // Both markers are rebuilt whenever the name is set, and setting Content leaves them
            // alone. For example, "intro" gives "// INTRO START" and "// INTRO END". A null name
            // throws in ToUpper.
            startTag = "// " + _remark.ToUpper() + " START";
            endTag   = "// " + _remark.ToUpper() + " END";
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
        // Only the content is trimmed. Each part is followed by Environment.NewLine rather than
        // the LineBreak constant.
        get { return startTag + Environment.NewLine + tagValue.Trim() + Environment.NewLine + endTag + Environment.NewLine; }
    }
}
