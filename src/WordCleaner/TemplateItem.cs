namespace WordCleaner
{
    /// <summary>
    /// One replace rule of a template: find text, replacement, an optional condition (the first
    /// value of a three-value rule), an optional count and the regex flag.
    /// </summary>
    internal class TemplateItem
    {
        public string Condition;
        public string Source;
        public string Replacement;
        public bool IsRegex;
        public int? Count;

        public TemplateItem(string condition, string source, string replacement, bool isRegex, int? count)
        {
            Condition = condition;
            Source = source;
            Replacement = replacement;
            IsRegex = isRegex;
            Count = count;
        }
    }
}
