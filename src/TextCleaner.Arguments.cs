/*
 * Turns one command-line style argument into a settings change. The argument is split into parts,
 * and its option name is matched first against argument kinds and then against cleanup actions.
 * The matching ApplyOption overload then writes the value into settings. Unknown options and
 * rejected values are reported through ErrorReporter with the owner window, not thrown.
 */
using System;
using System.IO;

public partial class TextCleaner
{
    private void ParseArgument(string argument)
    {
        string value = null;
        ArgumentKind kind = default;
        // When splitting fails, parts is null and the argument is dropped with no message.
        string[] parts = ParseRuleParts(argument, ConstantTables.GetInt(5), ConstantTables.GetInt(0));
        if (parts != null)
        {
            string option = parts[ConstantTables.GetInt(1)];
            value = parts[ConstantTables.GetInt(3)];
            // Argument kinds are tried before cleanup actions, so a name that matches both is
            // treated as an argument kind. The compared constant marks "no match".
            kind = FindAttributeIndex(option);
            if ((int)kind != ConstantTables.GetInt(39))
            {
                ApplyOption(kind, value);
                return;
            }
            CleanupAction action = FindTagIndex(option);
            if ((int)action != ConstantTables.GetInt(159))
            {
                // The cleanup-action overload returns whether it accepted the value. A false
                // result shows an error that quotes the full original argument.
                if (!ApplyOption(action, value))
                {
                    ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(91098) + argument, MessageCaptions.PrimaryValue, owner);
                }
                return;
            }
            // Reached only when the option matches neither table.
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(91009) + argument + ResourceLookup.GetResourceString(91040) + settings.TempFolderPrefix, MessageCaptions.PrimaryValue, owner);
        }
    }

    private void ApplyOption(ArgumentKind kind, string value)
    {
        if ((int)kind == 0)
        {
            // Each setting compares the trimmed, upper-cased value with one resource string. Any
            // other text, including an empty value, selects the alternative setting.
            if (value.Trim().ToUpper() == ResourceLookup.GetResourceString(91059))
            {
                settings.OutputFormat = (WordCleaner.OutputType)ConstantTables.GetInt(2);
            }
            else
            {
                settings.OutputFormat = (WordCleaner.OutputType)ConstantTables.GetInt(1);
            }
        }
        // A blank folder value is ignored. A folder that does not exist leaves OutputFolder
        // unchanged and shows a message built from five pieces.
        if ((int)kind == ConstantTables.GetInt(1) && value.Trim().Length > ConstantTables.GetInt(0))
        {
            if (Directory.Exists(value))
            {
                settings.OutputFolder = value;
            }
            else
            {
                string[] message = new string[ConstantTables.GetInt(5)];
                message[ConstantTables.GetInt(0)] = ResourceLookup.GetResourceString(91070);
                message[ConstantTables.GetInt(1)] = settings.TempFolderPrefix;
                message[ConstantTables.GetInt(2)] = ResourceLookup.GetResourceString(91250);
                message[ConstantTables.GetInt(3)] = value;
                message[ConstantTables.GetInt(39)] = ResourceLookup.GetResourceString(91145);
                ErrorReporter.ShowErrorMessage(string.Concat(message), MessageCaptions.PrimaryValue, owner);
            }
        }
        if ((int)kind == ConstantTables.GetInt(2))
        {
            if (value.Trim().ToUpper() == ResourceLookup.GetResourceString(91059))
            {
                settings.ExportTemplate = (ExportSettings)ConstantTables.GetInt(1);
            }
            else
            {
                settings.ExportTemplate = (ExportSettings)ConstantTables.GetInt(0);
            }
        }
        if ((int)kind == ConstantTables.GetInt(3))
        {
            if (value.Trim().ToUpper() == ResourceLookup.GetResourceString(91059))
            {
                settings.EntityEncoding = (HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(1);
                return;
            }
            settings.EntityEncoding = (HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(0);
        }
    }
}
