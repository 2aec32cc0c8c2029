/*
 * Builds a settings string from a DocumentConverter3 by concatenating a fixed header of resource
 * strings, one command per setting produced by TextCleaner.BuildActionCommand, and a fixed footer.
 * Settings go in a fixed order. Some settings appear only under conditions: when a path is
 * non-null, when the image format matches, or on one side of the pretty-print choice. One value
 * comes from the form's PreviewIntegerInput control rather than from the converter.
 */
using System;
using DevComponents.DotNetBar;

namespace WordCleaner
{
    public partial class TemplateManagement : DevComponents.DotNetBar.Office2007Form
    {

        #region Template Manager Methods

        /// <summary>
        /// When c is null, the result is only the three header strings followed by the two footer
        /// strings, with no setting commands between them.
        /// </summary>
        private string SerializeSettings(DocumentConverter3 c)
        {
            String sConfigTemplate = ResourceLookup.GetResourceString(45673);
            sConfigTemplate += ResourceLookup.GetResourceString(45802);
            sConfigTemplate += ResourceLookup.GetResourceString(45790);

            if (c != null)
            {
                // Every boolean setting is written with this same pair of resource strings, so all
                // flags share one textual form.
                string sTrue = ResourceLookup.GetResourceString(45703);
                string sFalse = ResourceLookup.GetResourceString(45698);

                // ExportTemplate is reduced to two values. If it equals ConstantTables.GetInt(1)
                // it keeps that value, and anything else becomes ConstantTables.GetInt(0) before
                // SwitchStateToText converts it to text.
                int iExportSettings = (int)c.ExportTemplate == ConstantTables.GetInt(1) ? ConstantTables.GetInt(1) : ConstantTables.GetInt(0);
                sConfigTemplate += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(3), TextCleaner.SwitchStateToText((ExportSettings)iExportSettings));

                // Output format values that equal one of the listed constants pass through
                // unchanged, and any other value falls back to ConstantTables.GetInt(2). The name
                // written through OutputType.ToString therefore always comes from this fixed set.
                int iOutputType;
                if ((int)c.OutputFormat == ConstantTables.GetInt(3))
                    iOutputType = ConstantTables.GetInt(3);
                else if ((int)c.OutputFormat == 0)
                    iOutputType = ConstantTables.GetInt(0);
                else if ((int)c.OutputFormat == ConstantTables.GetInt(1))
                    iOutputType = ConstantTables.GetInt(1);
                else if ((int)c.OutputFormat == ConstantTables.GetInt(88))
                    iOutputType = ConstantTables.GetInt(88);
                else if ((int)c.OutputFormat == ConstantTables.GetInt(39))
                    iOutputType = ConstantTables.GetInt(39);
                else
                    iOutputType = ConstantTables.GetInt(2);
                sConfigTemplate += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(0), ((OutputType)iOutputType).ToString());

                // The preview value is read from the form's PreviewIntegerInput control, not from
                // c, so the output also depends on the current state of the form.
                sConfigTemplate +=
                    TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(28), c.KeepSourceFiles ? sTrue : sFalse) +
                    TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(85), c.PageNumberToken) +
                    TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(112), PreviewIntegerInput.Value.ToString()) +
                    TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(70), c.CreateSupportFiles ? sTrue : sFalse) +
                    TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(5), ImageConverter.GetImageTypeLabel(c.ImageFormat));

                // The image resolution is written only when ImageFormat equals
                // ConstantTables.GetInt(39). For other formats the command is left out entirely.
                if ((int)c.ImageFormat == ConstantTables.GetInt(39))
                    sConfigTemplate += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(4), c.ImageResolution.ToString());

                sConfigTemplate +=
                    TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(7), c.EmbedResources ? sTrue : sFalse) +
                    TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(6), c.CleanupTempFolder ? sTrue : sFalse) +
                    TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(89), c.MaxImageWidth.ToString()) +
                    TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(19), TextCleaner2.CssTypeToString(c.CssPlacement)) +
                    TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(39), c.OutputExtension);

                // A null path or file name leaves out its command altogether, while an empty
                // string is still written as a command.
                if (c.OutputFolder != null)
                    sConfigTemplate += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(1), c.OutputFolder);
                if (c.ImageFolder != null)
                    sConfigTemplate += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(2), c.ImageFolder);
                if (c.OutputFileName != null)
                    sConfigTemplate += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(56), c.OutputFileName);

                // Each encoding is combined with a boolean through DescribeEncoding: InputEncoding
                // with PreserveLayout, and OutputEncoding with ExportImages.
                sConfigTemplate +=
                    TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(88), DescribeEncoding(c.InputEncoding, c.PreserveLayout)) +
                    TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(36), DescribeEncoding(c.OutputEncoding, c.ExportImages)) +
                    TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(29), c.LineEndingStyle.ToString()) +
                    TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(41), c.BackupOriginals ? sTrue : sFalse) +
                    TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(55), c.KeepHtmlComments ? sTrue : sFalse);

                // As with output format, two entity encodings keep their value, and any other
                // value becomes ConstantTables.GetInt(0) before ENTITY_TYPE.ToString produces its
                // name.
                int iEntityType;
                if ((int)c.EntityEncoding == ConstantTables.GetInt(1))
                    iEntityType = ConstantTables.GetInt(1);
                else if ((int)c.EntityEncoding == ConstantTables.GetInt(2))
                    iEntityType = ConstantTables.GetInt(2);
                else
                    iEntityType = ConstantTables.GetInt(0);
                sConfigTemplate += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(24), ((HtmlEntityEncoder.ENTITY_TYPE)iEntityType).ToString());

                // The two branches are exclusive. The indent string is written only alongside the
                // true flag, and the minify flag only alongside the false flag, so a result never
                // contains both.
                if (c.PrettyPrintOutput)
                {
                    sConfigTemplate += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(26), sTrue);
                    sConfigTemplate += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(91), c.IndentString);
                }
                else
                {
                    sConfigTemplate += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(26), sFalse);
                    sConfigTemplate += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(194), c.MinifyHtml ? sTrue : sFalse);
                }
            }

            // The footer is appended whether or not c was null, so every result ends with these
            // two resource strings.
            sConfigTemplate += ResourceLookup.GetResourceString(45714);
            sConfigTemplate += ResourceLookup.GetResourceString(45728);
            return sConfigTemplate;
        }



        #endregion


    }
}
