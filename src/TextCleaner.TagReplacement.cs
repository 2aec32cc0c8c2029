/*
 * Applies text rules to markup through regular-expression replacements, and checks single setting
 * values for the callers of this partial class. Each rule method follows the same path: it passes
 * the rule through NormalizeEnding, splits it on a separator character taken from ConstantTables,
 * checks the field count, and checks the name with IsWholeMatch. It then builds a pattern from
 * resource-string fragments around the rule's fields and replaces with the options from
 * GetRegexFlags. Bad input is reported through ErrorReporter against this.owner, and the markup is
 * returned unchanged. The lookup helpers map a name to an enum value by its position in a name
 * array.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

public partial class TextCleaner
{
    /// <summary>
    /// Builds one message from a fixed prefix, the given text, the label and the settings'
    /// TempFolderPrefix, then a resource suffix. It shows that message under the PrimaryValue
    /// caption.
    /// </summary>
    private void LogInvalidRule(string message)
    {
        string[] parts = new string[] { "Source format conversion is failed: ", message, "\r\nConversion profile: ", this.settings.TempFolderPrefix, ResourceLookup.GetResourceString(91941) };
        ErrorReporter.ShowErrorMessage(string.Concat(parts), MessageCaptions.PrimaryValue, this.owner);
    }

    public string ValidateTrimmedValue(string value)
    {
        string trimmed = value.Trim();
        // Regex.Match returns only the first match, so a successful match alone does not mean the
        // whole value is valid.
        Match match = Regex.Match(trimmed, ResourceLookup.GetResourceString(92102));
        // The match must equal the trimmed value, so it has to start at position 0 and cover every
        // character. For example, if the pattern matches only "ab" inside "abc", the value is
        // rejected.
        if (match.Success && match.Value == trimmed)
        {
            return trimmed;
        }
        ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(92132) + trimmed + ResourceLookup.GetResourceString(92061), MessageCaptions.PrimaryValue, this.owner);
        // On rejection the caller gets a resource-defined fallback string, not the input and not
        // an empty string.
        return ResourceLookup.GetResourceString(88143);
    }

    public string ValidateRootedPath(string value)
    {
        string trimmed = value.Trim();
        Match match = Regex.Match(trimmed, ResourceLookup.GetResourceString(88137));
        // The same whole-value match rule as ValidateTrimmedValue applies, but every failure here
        // returns string.Empty.
        if (match.Success && match.Value == trimmed)
        {
            try
            {
                // The return value is not read. Only an ArgumentException from this call affects
                // the outcome, and it is reported with the exception's message. Note that the
                // untrimmed value is passed here.
                Path.IsPathRooted(value);
            }
            catch (ArgumentException ex)
            {
                ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88164) + trimmed + ResourceLookup.GetResourceString(88083) + ex.Message, MessageCaptions.PrimaryValue, this.owner);
                return string.Empty;
            }
            return trimmed;
        }
        ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88164) + trimmed + ResourceLookup.GetResourceString(88284), MessageCaptions.PrimaryValue, this.owner);
        return string.Empty;
    }

    /// <summary>
    /// Sets flag only when the trimmed, upper-cased value equals one of two resource strings. The
    /// first string gives true and the second gives false.
    /// </summary>
    private void ParseBooleanFlag(string value, ref bool flag)
    {
        if (value.Trim().ToUpper() == ResourceLookup.GetResourceString(88216))
        {
            flag = true;
            return;
        }
        if (value.Trim().ToUpper() == ResourceLookup.GetResourceString(88231))
        {
            flag = false;
            return;
        }
        // In this case flag keeps whatever value the caller passed in, and only an error is shown.
        ErrorReporter.ShowErrorMessage(string.Concat(ResourceLookup.GetResourceString(88227), value, ResourceLookup.GetResourceString(88391)), MessageCaptions.TertiaryValue, this.owner);
    }

    /// <summary>
    /// Compares each name upper-cased with the upper-cased, trimmed argument, and stops at the
    /// first hit. With duplicate names, the lower index wins. The entries of ActionNames are not
    /// trimmed, so an entry with surrounding spaces never matches.
    /// </summary>
    private CleanupAction FindTagIndex(string name)
    {
        string[] names = ActionNames;
        for (int i = 0; i < names.Length; i++)
        {
            if (names[i].ToUpper() == name.ToUpper().Trim())
            {
                // The array index is cast straight to the enum, so the order of ActionNames must
                // line up with the numeric values of CleanupAction.
                return (CleanupAction)i;
            }
        }
        // No match, including an empty ActionNames array, yields Unknown.
        return CleanupAction.Unknown;
    }

    /// <summary>
    /// Works the same way as FindTagIndex, but over AttributeNames and ArgumentKind, so those two
    /// must also stay in the same order.
    /// </summary>
    private ArgumentKind FindAttributeIndex(string name)
    {
        string[] names = AttributeNames;
        for (int i = 0; i < names.Length; i++)
        {
            if (names[i].ToUpper() == name.ToUpper().Trim())
            {
                return (ArgumentKind)i;
            }
        }
        return ArgumentKind.Unknown;
    }

    private string ReplaceWithPattern(string html, string rule)
    {
        string[] parts = ParseRuleParts(rule, 5, 1);
        // When ParseRuleParts returns null, the markup passes through untouched and no report is
        // made here. Otherwise field 1 is the name and field 3 is the replacement.
        if (parts != null)
        {
            string replacement = parts[3];
            string name = parts[1];
            // Every replacement in this class gets its options from GetRegexFlags, so
            // changing that affects all rules at once.
            html = Regex.Replace(html, ResourceLookup.GetResourceString(88439) + name + ResourceLookup.GetResourceString(88435), replacement + ResourceLookup.GetResourceString(88327), GetRegexFlags());
        }
        return html;
    }

    private string ReplaceTagBlock(string html, string rule)
    {
        // NormalizeEnding runs before the split, so the field count checked below is the count of
        // the normalized rule.
        rule = NormalizeEnding(rule);
        string[] parts = rule.Split((char)ConstantTables.GetInt(286));
        // Exactly five fields are required, with the name at index 1 and the replacement at index
        // 3. For example, a rule that splits into [a, b, c, d, e] uses b as the name and d as the
        // replacement. A rule with one extra separator gives six fields, so it is reported and
        // ignored.
        if (parts.Length != 5)
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88341) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88360) + rule, MessageCaptions.TertiaryValue, this.owner);
            return html;
        }
        string name = parts[1];
        // If IsWholeMatch rejects the name, the rejected name is reported along with the profile, and the
        // markup is returned as it came in.
        if (IsWholeMatch(name))
        {
            // The replacement goes through NormalizeSpacing first and then ReplaceSymbols. The sibling rules use the same
            // order.
            string replacement = NormalizeSpacing(parts[3]);
            replacement = ReplaceSymbols(replacement);
            // The replacement is used as a .NET replacement string, so any "$" sequences left in
            // it after ReplaceSymbols act as substitutions and are not copied literally.
            html = Regex.Replace(html, ResourceLookup.GetResourceString(88322) + name + ResourceLookup.GetResourceString(88321), replacement + ResourceLookup.GetResourceString(88342), GetRegexFlags());
        }
        else
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88341) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88344) + name, MessageCaptions.TertiaryValue, this.owner);
        }
        return html;
    }

    private string ReplaceBlockVariant(string html, string rule)
    {
        rule = NormalizeEnding(rule);
        string[] parts = rule.Split((char)ConstantTables.GetInt(286));
        if (parts.Length != 5)
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88532) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88555) + rule, MessageCaptions.TertiaryValue, this.owner);
            return html;
        }
        string name = parts[1];
        if (IsWholeMatch(name))
        {
            string replacement = NormalizeSpacing(parts[3]);
            replacement = ReplaceSymbols(replacement);
            // Unlike ReplaceTagBlock, the fixed resource fragment goes before the replacement
            // text, not after it.
            html = Regex.Replace(html, ResourceLookup.GetResourceString(88377) + name + ResourceLookup.GetResourceString(88517), ResourceLookup.GetResourceString(88521) + replacement, GetRegexFlags());
        }
        else
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88532) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88539) + name, MessageCaptions.TertiaryValue, this.owner);
        }
        return html;
    }

    private string ApplyTagReplacement2(string html, string rule)
    {
        rule = NormalizeEnding(rule);
        string[] parts = rule.Split((char)ConstantTables.GetInt(286));
        if (parts.Length != 5)
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88568) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88479) + rule, MessageCaptions.TertiaryValue, this.owner);
            return html;
        }
        string name = parts[1];
        if (IsWholeMatch(name))
        {
            // Here ReplaceSymbols is not applied before handing over, unlike the other block rules.
            // ReplaceWithPrefix runs ReplaceSymbols on its own argument.
            string replacement = NormalizeSpacing(parts[3]);
            html = ReplaceWithPrefix(html, name, replacement);
        }
        else
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88568) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88463) + name, MessageCaptions.TertiaryValue, this.owner);
        }
        return html;
    }

    private string ReplaceWithPrefix(string html, string name, string replacement)
    {
        replacement = ReplaceSymbols(replacement);
        // Used only by ApplyTagReplacement2 in this class. The fixed fragment goes before the
        // converted replacement, in the same way as ReplaceBlockVariant.
        return Regex.Replace(html, ResourceLookup.GetResourceString(88492) + name + ResourceLookup.GetResourceString(88491), ResourceLookup.GetResourceString(88496) + replacement, GetRegexFlags());
    }

    private string ReplaceEnclosedBlocks(string html, string rule)
    {
        rule = NormalizeEnding(rule);
        string[] parts = rule.Split((char)ConstantTables.GetInt(286));
        if (parts.Length != 5)
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88686) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88581) + rule, MessageCaptions.TertiaryValue, this.owner);
            return html;
        }
        string name = parts[1];
        if (IsWholeMatch(name))
        {
            // Here field 3 is not replacement text. After conversion it becomes part of the search
            // pattern, between the name and a closing fragment.
            string value = NormalizeSpacing(parts[3]);
            value = ReplaceSymbols(value);
            // Three passes share the same leading pattern and the same replacement, and differ
            // only in their closing fragment. Each pass sees the output of the pass before it, so
            // reordering them can change what matches.
            html = Regex.Replace(html, string.Concat(ResourceLookup.GetResourceString(88511), name, ResourceLookup.GetResourceString(88506), value, ResourceLookup.GetResourceString(88643)), ResourceLookup.GetResourceString(88662), GetRegexFlags());
            html = Regex.Replace(html, string.Concat(ResourceLookup.GetResourceString(88511), name, ResourceLookup.GetResourceString(88506), value, ResourceLookup.GetResourceString(88661)), ResourceLookup.GetResourceString(88662), GetRegexFlags());
            html = Regex.Replace(html, string.Concat(ResourceLookup.GetResourceString(88511), name, ResourceLookup.GetResourceString(88506), value, ResourceLookup.GetResourceString(88664)), ResourceLookup.GetResourceString(88662), GetRegexFlags());
        }
        else
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88686) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88693) + name, MessageCaptions.TertiaryValue, this.owner);
        }
        return html;
    }

    private string RemoveEmptyTags(string html, string rule)
    {
        rule = NormalizeEnding(rule);
        string[] parts = rule.Split((char)ConstantTables.GetInt(286));
        // This rule has only a name, so it needs three fields, with the name at index 1. A
        // five-field rule is rejected here.
        if (parts.Length != 3)
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88608) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88775) + rule, MessageCaptions.TertiaryValue, this.owner);
            return html;
        }
        string name = parts[1];
        if (IsWholeMatch(name))
        {
            // The name appears in both the pattern and the replacement, so the matched tag keeps
            // its name and only the surrounding fragments change.
            html = Regex.Replace(html, ResourceLookup.GetResourceString(88594) + name + ResourceLookup.GetResourceString(88592), ResourceLookup.GetResourceString(88594) + name + ResourceLookup.GetResourceString(88610), GetRegexFlags());
        }
        else
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88608) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88631) + name, MessageCaptions.TertiaryValue, this.owner);
        }
        return html;
    }

    private string ReplaceSimpleTag(string html, string rule)
    {
        rule = NormalizeEnding(rule);
        string[] parts = rule.Split((char)ConstantTables.GetInt(286));
        if (parts.Length != 5)
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88802) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88825) + rule, MessageCaptions.TertiaryValue, this.owner);
            return html;
        }
        string name = parts[1];
        if (IsWholeMatch(name))
        {
            string replacement = NormalizeSpacing(parts[3]);
            replacement = ReplaceSymbols(replacement);
            html = Regex.Replace(html, ResourceLookup.GetResourceString(88788) + name + ResourceLookup.GetResourceString(88787), ResourceLookup.GetResourceString(88792) + replacement + ResourceLookup.GetResourceString(88804), GetRegexFlags());
        }
        else
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88802) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88809) + name, MessageCaptions.TertiaryValue, this.owner);
        }
        return html;
    }

    private string ReplaceLinkedTag(string html, string rule)
    {
        rule = NormalizeEnding(rule);
        string[] parts = rule.Split((char)ConstantTables.GetInt(286));
        // Seven fields are required, with name at 1, attribute at 3 and value at 5. The attribute
        // goes into the pattern as written, without the NormalizeSpacing or ReplaceSymbols steps that the value gets.
        if (parts.Length != 7)
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88900) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88923) + rule, MessageCaptions.TertiaryValue, this.owner);
            return html;
        }
        string name = parts[1];
        if (IsWholeMatch(name))
        {
            // For example, a split of [a, n, b, at, c, v, d] uses n as the name, at as the
            // attribute and v as the value. The value goes into the replacement text, not into the
            // pattern.
            string attribute = parts[3];
            string value = NormalizeSpacing(parts[5]);
            value = ReplaceSymbols(value);
            // The first of two passes. Both use the same name-and-attribute prefix but different
            // closing fragments, and they write the value between different surrounding fragments.
            // The second pass works on the result of the first.
            html = Regex.Replace(html, string.Concat(ResourceLookup.GetResourceString(88726), name, ResourceLookup.GetResourceString(88725), attribute, ResourceLookup.GetResourceString(88758)), ResourceLookup.GetResourceString(88751) + value + ResourceLookup.GetResourceString(88902), GetRegexFlags());
            html = Regex.Replace(html, string.Concat(ResourceLookup.GetResourceString(88726), name, ResourceLookup.GetResourceString(88725), attribute, ResourceLookup.GetResourceString(88735)), ResourceLookup.GetResourceString(88751) + value + ResourceLookup.GetResourceString(88744), GetRegexFlags());
        }
        else
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88900) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88907) + name, MessageCaptions.TertiaryValue, this.owner);
        }
        return html;
    }

    private string ReplaceNestedTags(string html, string rule)
    {
        rule = NormalizeEnding(rule);
        string[] parts = rule.Split((char)ConstantTables.GetInt(286));
        // Uses the same seven-field layout as ReplaceLinkedTag, with name, attribute and value at
        // indexes 1, 3 and 5.
        if (parts.Length != 7)
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88849) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88884) + rule, MessageCaptions.TertiaryValue, this.owner);
            return html;
        }
        string name = parts[1];
        if (IsWholeMatch(name))
        {
            string attribute = parts[3];
            string value = NormalizeSpacing(parts[5]);
            value = ReplaceSymbols(value);
            // Unlike ReplaceLinkedTag, there is a single pass here. The attribute goes into the
            // pattern unconverted, and the converted value goes into the replacement.
            html = Regex.Replace(html, string.Concat(ResourceLookup.GetResourceString(88936), name, ResourceLookup.GetResourceString(88951), attribute, ResourceLookup.GetResourceString(88945)), ResourceLookup.GetResourceString(88843) + value + ResourceLookup.GetResourceString(88852), GetRegexFlags());
        }
        else
        {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(88849) + this.settings.TempFolderPrefix + ResourceLookup.GetResourceString(88868) + name, MessageCaptions.TertiaryValue, this.owner);
        }
        return html;
    }
}
