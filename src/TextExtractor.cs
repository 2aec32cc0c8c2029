/*
 * Reads template sections through the SettingsProvider2 instance and turns them into text.
 * ExtractCommentLines keeps only the prefixed lines of a section. BuildReport starts from those
 * lines and then lists the converter's settings one per line. Boolean settings are rendered
 * through BoolToText.
 */
using System;

class TextExtractor
{
    // Collects the commented lines of the named template section
    public static string ExtractCommentLines(string sectionName)
    {
        string result = string.Empty;
        SectionBlock section = SettingsProvider2.GetInstance().FindEntry(sectionName, (TemplateKind)6);
        if (section != null)
        {
            // Splitting on '\n' alone leaves a trailing '\r' on each line, and the Trim applied to
            // each kept text removes it.
            string[] lines = section.Content.Trim().Split(new char[] { '\n' });
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                if (line.StartsWith(ResourceLookup.GetResourceString(109890)))
                {
                    // The first two characters are dropped whatever the prefix's length. A line
                    // holding only those two characters yields empty text and is skipped.
                    string text = line.Substring(2, line.Length - 2);
                    if (text.Length > 0)
                    {
                        result = result + text.Trim() + Environment.NewLine;
                    }
                }
            }
        }
        return result.Trim();
    }

    public static string GetTextOrEmpty(string sectionName, TemplateKind kind)
    {
        // The trailing newline lets callers concatenate sections directly. A missing section
        // contributes an empty string.
        SectionBlock section = SettingsProvider2.GetInstance().FindEntry(sectionName, kind);
        if (section != null)
        {
            return section.Content.Trim() + Environment.NewLine;
        }
        return string.Empty;
    }

    // Writes the conversion settings as readable text
    public static string BuildReport(string name, DocumentConverter3 converter)
    {
        string report = ExtractCommentLines(name);
        report = report + Environment.NewLine + ResourceLookup.GetResourceString(109848) + Environment.NewLine + Environment.NewLine;
        report = report + ResourceLookup.GetResourceString(109889) + TextCleaner.SwitchStateToText(converter.ExportTemplate) + Environment.NewLine;
        report = report + ResourceLookup.GetResourceString(109879) + converter.OutputFormat.ToString() + Environment.NewLine;
        report = report + ResourceLookup.GetResourceString(109917) + BoolToText(converter.EmbedImages) + Environment.NewLine;
        report = report + ResourceLookup.GetResourceString(109835) + BoolToText(converter.MinifyContent) + Environment.NewLine;
        report = report + ResourceLookup.GetResourceString(109947) + BoolToText(converter.KeepSourceFiles) + Environment.NewLine;
        // Some lines appear only when a related setting is on. The page number token and support
        // files show only with KeepSourceFiles, and the maximum image width only with
        // EmbedResources.
        if (converter.KeepSourceFiles)
        {
            report = report + ResourceLookup.GetResourceString(110023) + converter.PageNumberToken + Environment.NewLine;
            report = report + ResourceLookup.GetResourceString(110036) + BoolToText(converter.CreateSupportFiles) + Environment.NewLine;
        }
        report = report + ResourceLookup.GetResourceString(110058) + converter.ImageFormat.ToString() + Environment.NewLine;
        report = report + ResourceLookup.GetResourceString(110075) + converter.ImageResolution.ToString() + Environment.NewLine;
        report = report + ResourceLookup.GetResourceString(109962) + BoolToText(converter.OptimizeImages) + Environment.NewLine;
        report = report + ResourceLookup.GetResourceString(109989) + BoolToText(converter.CleanupTempFolder) + Environment.NewLine;
        report = report + ResourceLookup.GetResourceString(110015) + BoolToText(converter.EmbedResources) + Environment.NewLine;
        if (converter.EmbedResources)
        {
            report = report + ResourceLookup.GetResourceString(110153) + converter.MaxImageWidth.ToString() + Environment.NewLine;
        }
        report = report + ResourceLookup.GetResourceString(110170) + converter.CssPlacement.ToString() + Environment.NewLine;
        report = report + ResourceLookup.GetResourceString(110134) + converter.OutputExtension + Environment.NewLine;
        report = report + ResourceLookup.GetResourceString(110102) + converter.InputEncoding.EncodingName + Environment.NewLine;
        report = report + ResourceLookup.GetResourceString(110180) + converter.OutputEncoding.EncodingName + Environment.NewLine;
        report = report + ResourceLookup.GetResourceString(110118) + converter.EntityEncoding.ToString() + Environment.NewLine;
        report = report + ResourceLookup.GetResourceString(110086) + converter.LineEndingStyle.ToString() + Environment.NewLine;
        report = report + ResourceLookup.GetResourceString(110196) + BoolToText(converter.BackupOriginals) + Environment.NewLine;
        if (converter.FileNameTemplate != null && converter.FileNameTemplate.Length > 0)
        {
            report = report + ResourceLookup.GetResourceString(110279) + converter.FileNameTemplate + Environment.NewLine;
        }
        // The title follows a blank line and carries no trailing newline, so it is always the last
        // line of the report.
        if (converter.Title != string.Empty)
        {
            report = report + Environment.NewLine + ResourceLookup.GetResourceString(110293) + converter.Title;
        }
        return report;
    }

    public static string BoolToText(bool value)
    {
        if (value)
        {
            return ResourceLookup.GetResourceString(110307);
        }
        return ResourceLookup.GetResourceString(110319);
    }
}
