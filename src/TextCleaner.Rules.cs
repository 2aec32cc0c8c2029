/*
 * Runs a multi-line rule script over a text and returns the rewritten text. ApplyRules first may
 * insert a section template through ApplyTagReplacement and moves one template entry out of the
 * rules into settings.SourceRoot, then sends each qualifying line by its leading keyword to a
 * helper; each helper's result feeds the next rule, so rule order matters. Helpers split a rule
 * into parts on one separator character, check the part count, and rewrite parts with
 * NormalizeEnding, NormalizeSpacing and ReplaceSymbols. Instance fields carry state between steps:
 * RegexFlags is changed by two keywords and read through GetRegexFlags, and WordSet is rebuilt by
 * ReplaceListedWords and read by its evaluator WrapUnlistedWords.
 */
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;

public partial class TextCleaner {
    private string ApplyRules(string output, string rules) {
        // The replacements run on the rule script itself before parsing, so every keyword check
        // below sees the rewritten script.
        rules = ApplyReplacements(rules);
        // The template is used only when it is longer than the table threshold; the two
        // placeholder checks are exclusive, so a template holding both placeholders gets only the
        // first one filled.
        if (settings.SectionTemplate.Length > ConstantTables.GetInt(0)) {
            if (settings.SectionTemplate.Contains(ResourceLookup.GetResourceString(93889))) {
                output = ApplyTagReplacement(output, settings.SectionTemplate.Replace(ResourceLookup.GetResourceString(93889), Replacements.Category));
            } else if (settings.SectionTemplate.Contains(ResourceLookup.GetResourceString(93908))) {
                output = ApplyTagReplacement(output, settings.SectionTemplate.Replace(ResourceLookup.GetResourceString(93908), Replacements.Title));
            } else {
                output = ApplyTagReplacement(output, settings.SectionTemplate);
            }
        }
        // FindEntry returning null leaves SourceRoot empty; the entry is then stripped from the
        // rules before they are split into lines.
        settings.SourceRoot = SettingsProvider2.GetInstance().FindEntry(rules, (TemplateKind)ConstantTables.GetInt(89))?.Content ?? "";
        rules = SettingsProvider2.GetInstance().StripEntry(rules, (TemplateKind)ConstantTables.GetInt(89));
        char[] separators = new char[ConstantTables.GetInt(1)];
        separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(19);
        // Each piece between separator characters becomes one candidate rule; blank or short
        // pieces are dropped by the length check below.
        string[] lines = rules.Split(separators);
        for (int index = ConstantTables.GetInt(0); index < lines.Length; index += ConstantTables.GetInt(1)) {
            string line = lines[index];
            // rule keeps its original case for the helpers, while command is lowered so keyword
            // matching ignores case.
            string rule = line.Trim();
            string command = line.Trim().ToLower();
            // Lines not longer than the threshold, or starting with either of two skipped
            // prefixes, are ignored without any message.
            if (command.Length > ConstantTables.GetInt(5) && !command.StartsWith(ResourceLookup.GetResourceString(93916)) && !command.StartsWith(ResourceLookup.GetResourceString(93915))) {
                // Keywords are tested in this fixed order with StartsWith, so when one keyword is
                // a prefix of another the earlier branch wins; reordering branches can change
                // which helper handles a line.
                if (command.StartsWith(ResourceLookup.GetResourceString(93925))) {
                    output = ReplacePatternLimited(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(93940))) {
                    output = ReplacePattern(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(93825))) {
                    output = ReplaceEscapedSpan(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(93862))) {
                    output = ReplaceEscapedWithSuffix(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(93877))) {
                    // This keyword is recognized but only passed to LogInvalidRule, so it leaves
                    // output untouched.
                    LogInvalidRule(rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(94022))) {
                    LogInvalidRule(rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(94044))) {
                    output = ReplaceTagBlock(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(94057))) {
                    output = ReplaceBlockVariant(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(93962))) {
                    output = ReplaceLinkedTag(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(93988))) {
                    output = ReplaceEnclosedBlocks(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(94008))) {
                    output = RemoveEmptyTags(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(94171))) {
                    output = ReplaceNestedTags(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(94084))) {
                    output = ReplaceLiteralText(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(94102))) {
                    output = ReplaceWithCountedEvaluator(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(94114))) {
                    output = ReplaceWithEvaluator2(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(94143))) {
                    output = ReplaceWithPattern(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90195))) {
                    output = ReplaceSimpleTag(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90219))) {
                    output = ApplyTagReplacement2(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90121))) {
                    // OR-ing a table flag into RegexFlags affects only rules processed after this
                    // line; the next branch instead overwrites all flags with a fixed table value.
                    RegexFlags = (RegexOptions)((int)RegexFlags | ConstantTables.GetInt(1));
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90151))) {
                    RegexFlags = (RegexOptions)ConstantTables.GetInt(14);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90162))) {
                    output = RemoveMatches(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90324))) {
                    output = RemoveLiteral(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90364))) {
                    output = ReplaceLiteralOnce(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90248))) {
                    output = ReplaceBetweenAll(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90275))) {
                    output = ReplaceBetweenFirst(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90439))) {
                    LogInvalidRule(rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90456))) {
                    output = ProcessFileTarget(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90493))) {
                    output = ReplaceListedWords(output, rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90399))) {
                    LogInvalidRule(rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90417))) {
                    LogInvalidRule(rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90572))) {
                    LogInvalidRule(rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90587))) {
                    LogInvalidRule(rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90617))) {
                    LogInvalidRule(rule);
                } else if (command.StartsWith(ResourceLookup.GetResourceString(90517))) {
                    LogInvalidRule(rule);
                } else {
                    // An unknown keyword is reported, but the loop continues, so later rules still
                    // run.
                    ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(90529) + rule, MessageCaptions.PrimaryValue, owner);
                }
            }
        }
        // The engine pass runs only when SourceRoot is non-blank and owner.CleanupType differs
        // from one table value.
        if (settings.SourceRoot.Trim().Length > ConstantTables.GetInt(0) && (int)owner.CleanupType != ConstantTables.GetInt(2)) {
            if (!settings.KeepSourceFiles || settings.PageNumberToken == ResourceLookup.GetResourceString(90688)) {
                // Engine is kept between calls and rebuilt only when it is null or caching is
                // disabled, so with caching on, a changed SourceRoot takes effect only once Engine
                // is recreated.
                if (Engine == null || settings.DisableCache) {
                    Engine = DynamicCode.CreateInstanceByName(settings.SourceRoot);
                }
                // The dynamic method receives the text after every rule, and its string result
                // becomes the return value.
                output = DynamicCode.InvokeStringMethod(Engine, output);
            }
        }
        return output;
    }

    /// <summary>
    /// Takes a find text and a replace text from fixed part positions and, depending on
    /// settings.CssPlacement, applies them to the file at settings.CssFilePath together with
    /// output, to output alone, or not at all.
    /// </summary>
    private string ProcessFileTarget(string output, string rule) {
        rule = NormalizeEnding(rule);
        char[] separators = new char[ConstantTables.GetInt(1)];
        separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(286);
        string[] parts = rule.Split(separators);
        // A wrong part count reports the rule and returns output unchanged.
        if (parts.Length != ConstantTables.GetInt(5)) {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(90653) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(90656) + rule, MessageCaptions.TertiaryValue, owner);
            return output;
        }
        string findText = NormalizeSpacing(parts[ConstantTables.GetInt(1)]);
        string replaceText = NormalizeSpacing(parts[ConstantTables.GetInt(3)]);
        // Only the replace text goes through ReplaceSymbols; the find text gets spacing
        // normalization alone.
        replaceText = ReplaceSymbols(replaceText);
        try {
            int placement = (int)settings.CssPlacement;
            // One placement value skips the rule, two values route through the file, and every
            // other value works on output alone.
            if (placement != ConstantTables.GetInt(2)) {
                if (placement == ConstantTables.GetInt(3) || placement == ConstantTables.GetInt(39)) {
                    if (File.Exists(settings.CssFilePath)) {
                        string fileText = File.ReadAllText(settings.CssFilePath);
                        // After Configure, SourceText is written back to the file and ResultText
                        // becomes the new output, so one rule updates both the file and the text.
                        Replacement fileReplacement = new Replacement(fileText, output);
                        fileReplacement.Configure(findText, replaceText);
                        fileText = fileReplacement.SourceText;
                        File.WriteAllText(settings.CssFilePath, fileText);
                        output = fileReplacement.ResultText;
                    } else {
                        // A missing file is reported, output stays unchanged, and the file is not
                        // created.
                        ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(90708) + settings.CssFilePath + ResourceLookup.GetResourceString(90723), MessageCaptions.PrimaryValue, owner);
                    }
                } else {
                    // Without a file, an empty source text is passed and only ResultText is used.
                    Replacement replacement = new Replacement(string.Empty, output);
                    replacement.Configure(findText, replaceText);
                    output = replacement.ResultText;
                }
            }
        } catch (Exception ex) {
            // Any exception from file access or Replacement is reported, and output keeps the
            // value it had before the failing step.
            ErrorReporter.ShowErrorMessage(ex.Message, ResourceLookup.GetResourceString(90638), owner);
        }
        return output;
    }

    /// <summary>
    /// Fills WordSet from the rule's word list, then rewrites each regex match through
    /// WrapUnlistedWords, which depends on that set.
    /// </summary>
    private string ReplaceListedWords(string output, string rule) {
        rule = NormalizeEnding(rule);
        char[] separators = new char[ConstantTables.GetInt(1)];
        separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(286);
        string[] parts = rule.Split(separators);
        // This rule needs a different part count than the file rule; a mismatch is reported and
        // output returned unchanged.
        if (parts.Length != ConstantTables.GetInt(3)) {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(90841) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(90860) + rule, MessageCaptions.TertiaryValue, owner);
            return output;
        }
        string words = NormalizeSpacing(parts[ConstantTables.GetInt(1)]);
        try {
            // WordSet is replaced on every call, so words from an earlier rule never carry over
            // into this one.
            WordSet = new Hashtable();
            // Text without the list marker is stored as one trimmed key; otherwise it is split on
            // a separator character and each non-blank trimmed item becomes a key.
            if (words.Trim().Length > ConstantTables.GetInt(0) && !words.Contains(ResourceLookup.GetResourceString(90673))) {
                WordSet.Add(words.Trim(), ConstantTables.GetInt(1));
            } else {
                char[] wordSeparators = new char[ConstantTables.GetInt(1)];
                wordSeparators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(242);
                string[] items = words.Split(wordSeparators);
                if (items.Length != 0) {
                    for (int index = ConstantTables.GetInt(0); index < items.Length; index += ConstantTables.GetInt(1)) {
                        string item = items[index];
                        if (item.Trim().Length > ConstantTables.GetInt(0)) {
                            // Hashtable.Add throws on a duplicate key, so a word listed twice
                            // lands in the catch below and output is returned without this rule
                            // applied.
                            WordSet.Add(item.Trim(), ConstantTables.GetInt(1));
                        }
                    }
                }
            }
            // With an empty set, for example a list made only of separators, no replacement is
            // attempted.
            if (WordSet.Count > ConstantTables.GetInt(0)) {
                MatchEvaluator evaluator = new MatchEvaluator(WrapUnlistedWords);
                // The options here come from a table constant, not from RegexFlags, so the flag
                // keywords do not affect this match.
                output = Regex.Replace(output, ResourceLookup.GetResourceString(90687), evaluator, (RegexOptions)ConstantTables.GetInt(11));
            }
        } catch (Exception ex) {
            ErrorReporter.ShowErrorMessage(ex.Message, ResourceLookup.GetResourceString(90826), owner);
        }
        return output;
    }

    /// <summary>
    /// Splits one capture group into entries and keeps only entries that split into exactly two
    /// pieces with a trimmed first piece found in WordSet. Example: from three entries where only
    /// the second qualifies, the result is the opening string, that entry and the closing string.
    /// </summary>
    private string WrapUnlistedWords(Match match) {
        string group = match.Groups[ConstantTables.GetInt(1)].Value;
        char[] separators = new char[ConstantTables.GetInt(1)];
        separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(242);
        string[] entries = group.Split(separators);
        string result = "";
        for (int index = ConstantTables.GetInt(0); index < entries.Length; index += ConstantTables.GetInt(1)) {
            string entry = entries[index];
            char[] pairSeparators = new char[ConstantTables.GetInt(1)];
            pairSeparators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(16);
            string[] pair = entry.Split(pairSeparators);
            // Entries with any other piece count are dropped without a message.
            if (pair.Length != ConstantTables.GetInt(2)) {
                continue;
            }
            if (WordSet.ContainsKey(pair[ConstantTables.GetInt(0)].Trim())) {
                // The joiner goes only between kept entries, never before the first one.
                if (result.Length > ConstantTables.GetInt(0)) {
                    result += ResourceLookup.GetResourceString(90877);
                }
                // The whole entry is kept as written, untrimmed, and in its original order.
                result += entry;
            }
        }
        // When nothing was kept, the whole match is replaced by an empty string and so removed
        // from the output.
        if (result.Length > ConstantTables.GetInt(0)) {
            return ResourceLookup.GetResourceString(90872) + result + ResourceLookup.GetResourceString(90753);
        }
        return "";
    }

    /// <summary>
    /// When output matches one resource pattern, a second pattern is replaced by that same string
    /// plus content plus a closing string; otherwise ReplaceWithPrefix inserts the same wrapped
    /// content at another anchor.
    /// </summary>
    private string ApplyTagReplacement(string output, string content) {
        try {
            if (Regex.IsMatch(output, ResourceLookup.GetResourceString(90767), (RegexOptions)ConstantTables.GetInt(1))) {
                // The IsMatch test uses a fixed table option, while this replace uses the current
                // RegexFlags, so a flag rule earlier in the script changes only this step.
                output = Regex.Replace(output, ResourceLookup.GetResourceString(90775), ResourceLookup.GetResourceString(90767) + content + ResourceLookup.GetResourceString(90785), GetRegexFlags());
            } else {
                output = ReplaceWithPrefix(output, ResourceLookup.GetResourceString(90806), ResourceLookup.GetResourceString(90767) + content + ResourceLookup.GetResourceString(90785));
            }
        } catch (Exception ex) {
            // A regex failure is reported, and output is returned as it was before the call.
            ErrorReporter.ShowErrorMessage(ex.Message, MessageCaptions.PrimaryValue, owner);
        }
        return output;
    }

    /// <summary>
    /// Returns the flags as left by the latest flag keyword processed.
    /// </summary>
    private RegexOptions GetRegexFlags() {
        return RegexFlags;
    }

    /// <summary>
    /// Cuts a fixed trailing string, applies one regex substitution to the rest, and appends the
    /// trailing string again, so the substitution cannot alter that ending.
    /// </summary>
    private string NormalizeEnding(string text) {
        bool hadEnding = (byte)ConstantTables.GetInt(0) != 0;
        // Text not longer than the suffix length skips the check, so text equal to the suffix
        // itself goes through the regex unprotected.
        if (text.Length > ConstantTables.GetInt(3)) {
            if (text.Substring(text.Length - ConstantTables.GetInt(3), ConstantTables.GetInt(3)) == ResourceLookup.GetResourceString(90803)) {
                text = text.Substring(ConstantTables.GetInt(0), text.Length - ConstantTables.GetInt(3));
                hadEnding = (byte)ConstantTables.GetInt(1) != 0;
            }
        }
        // The first pattern part is escaped and so matched literally, while the appended part is
        // used as regex syntax.
        string result = Regex.Replace(text, Regex.Escape(ResourceLookup.GetResourceString(90815)) + ResourceLookup.GetResourceString(90813), ResourceLookup.GetResourceString(90811));
        if (hadEnding) {
            result += ResourceLookup.GetResourceString(90803);
        }
        return result;
    }

    private string NormalizeSpacing(string text) {
        // Replaces every occurrence of one resource string with another as plain text, not as a
        // pattern.
        return text.Replace(ResourceLookup.GetResourceString(90945), ResourceLookup.GetResourceString(90967));
    }

    /// <summary>
    /// Three literal replacements run in order on each other's output, so text produced by an
    /// earlier step can be rewritten by a later one.
    /// </summary>
    public static string ReplaceSymbols(string text) {
        text = text.Replace(ResourceLookup.GetResourceString(90965), ResourceLookup.GetResourceString(90960));
        text = text.Replace(ResourceLookup.GetResourceString(90974), ResourceLookup.GetResourceString(90973));
        text = text.Replace(ResourceLookup.GetResourceString(90971), ResourceLookup.GetResourceString(90982));
        return text;
    }

    /// <summary>
    /// Splits and checks a rule like the helpers above, returning null after a report when the
    /// count differs from expectedCount or the part at checkedIndex fails IsWholeMatch; callers
    /// must test for null before indexing. On success, chosen parts are normalized in place.
    /// </summary>
    private string[] ParseRuleParts(string rule, int expectedCount, int checkedIndex) {
        rule = NormalizeEnding(rule);
        char[] separators = new char[ConstantTables.GetInt(1)];
        separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(286);
        string[] parts = rule.Split(separators);
        if (parts.Length != expectedCount) {
            ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(90980) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(90891) + rule, MessageCaptions.TertiaryValue, owner);
            return null;
        }
        // A checkedIndex at or below the table threshold turns the IsWholeMatch check off.
        if (checkedIndex > ConstantTables.GetInt(0)) {
            string value = parts[checkedIndex];
            if (!IsWholeMatch(value)) {
                // The message combines a fixed prefix, the folder prefix, the failing value and
                // the rule, then joins them with string.Concat.
                string[] message = new string[ConstantTables.GetInt(4)];
                message[ConstantTables.GetInt(0)] = ResourceLookup.GetResourceString(90980);
                message[ConstantTables.GetInt(1)] = settings.TempFolderPrefix;
                message[ConstantTables.GetInt(2)] = ResourceLookup.GetResourceString(90987);
                message[ConstantTables.GetInt(3)] = value;
                message[ConstantTables.GetInt(39)] = ResourceLookup.GetResourceString(91003);
                message[ConstantTables.GetInt(5)] = rule;
                ErrorReporter.ShowErrorMessage(string.Concat(message), MessageCaptions.PrimaryValue, owner);
                return null;
            }
        }
        // The option part is normalized and symbol-replaced only when the part count reaches the
        // table minimum.
        if (parts.Length >= ConstantTables.GetInt(3)) {
            parts[ConstantTables.GetInt(1)] = NormalizeSpacing(parts[ConstantTables.GetInt(1)]);
            parts[ConstantTables.GetInt(1)] = ReplaceSymbols(parts[ConstantTables.GetInt(1)]);
        }
        // The option part is compared after its own rewriting above, so the four option values are
        // matched against the rewritten text; when it equals none of them, the later value parts
        // are rewritten too if present.
        if (parts.Length > ConstantTables.GetInt(1)) {
            string option = parts[ConstantTables.GetInt(1)];
            if (option != ResourceLookup.GetResourceString(90904) && option != ResourceLookup.GetResourceString(90933) && option != ResourceLookup.GetResourceString(91078) && option != ResourceLookup.GetResourceString(91082)) {
                if (parts.Length >= ConstantTables.GetInt(5)) {
                    parts[ConstantTables.GetInt(3)] = NormalizeSpacing(parts[ConstantTables.GetInt(3)]);
                    parts[ConstantTables.GetInt(3)] = ReplaceSymbols(parts[ConstantTables.GetInt(3)]);
                }
                if (parts.Length >= ConstantTables.GetInt(7)) {
                    parts[ConstantTables.GetInt(5)] = NormalizeSpacing(parts[ConstantTables.GetInt(5)]);
                    parts[ConstantTables.GetInt(5)] = ReplaceSymbols(parts[ConstantTables.GetInt(5)]);
                }
            }
        }
        // The same array from Split is returned with its normalized parts, not a copy.
        return parts;
    }
}
