/*
 * Cleans text and files with regular expressions whose patterns and replacement pieces come from
 * ResourceLookup. The static helpers convert between strings and WordCleaner.CSSType, append text
 * to an existing file, and insert a block near a marker. Each instance operation first rebuilds
 * allowedKeys from a delimited key string. It then runs Regex.Replace with an evaluator that keeps
 * only the pieces whose names are in that set, or removes rules built from those keys.
 * FilterDeclarations does the actual keep-or-drop step for the filtering paths, and TransformText
 * and StripPattern are chained after it.
 */
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;

/// <summary>
/// Every public method first passes its keys string to LoadKeys, so allowedKeys
/// reflects the most recent call. Calls on one instance should not overlap.
/// </summary>
internal class TextCleaner2
{
    public const string InlineValue = "INLINE";
    public const string InlineClassValue = "INLINE_CLASS";
    public const string NoValue = "NO";
    public const string NormalValue = "NORMAL";
    public const string FileValue = "FILE";
    public const string CustomFileValue = "CUSTOM_FILE";
    /// <summary>
    /// Keys and values are the same trimmed strings. The field is replaced wholesale by LoadKeys,
    /// not cleared.
    /// </summary>
    private Hashtable allowedKeys = new Hashtable();

    public static WordCleaner.CSSType ParseCssType(string value)
    {
        // Two different strings map to the same type. An input that matches none of the five
        // comparisons falls back to the last type, and a null value throws on ToUpper.
        if (value.ToUpper() == ResourceLookup.GetResourceString(84038) || value.ToUpper() == ResourceLookup.GetResourceString(84033))
        {
            return (WordCleaner.CSSType)ConstantTables.GetInt(0);
        }
        if (value.ToUpper() == ResourceLookup.GetResourceString(84050))
        {
            return (WordCleaner.CSSType)ConstantTables.GetInt(1);
        }
        if (value.ToUpper() == ResourceLookup.GetResourceString(84061))
        {
            return (WordCleaner.CSSType)ConstantTables.GetInt(39);
        }
        if (value.ToUpper() == ResourceLookup.GetResourceString(84065))
        {
            return (WordCleaner.CSSType)ConstantTables.GetInt(2);
        }
        return (WordCleaner.CSSType)ConstantTables.GetInt(3);
    }

    public static string CssTypeToString(WordCleaner.CSSType type)
    {
        if ((int)type == 0)
        {
            return ResourceLookup.GetResourceString(84076);
        }
        if ((int)type == ConstantTables.GetInt(39))
        {
            return ResourceLookup.GetResourceString(84087);
        }
        if ((int)type == ConstantTables.GetInt(2))
        {
            return ResourceLookup.GetResourceString(84091);
        }
        if ((int)type == ConstantTables.GetInt(1))
        {
            return ResourceLookup.GetResourceString(83974);
        }
        return ResourceLookup.GetResourceString(83969);
    }

    public static bool AppendToFile(string path, string content)
    {
        // Nothing is written when the file is missing or the content is blank. The whole file is
        // read and rewritten rather than appended in place.
        if (File.Exists(path) && content.Trim().Length > ConstantTables.GetInt(0))
        {
            string text = File.ReadAllText(path);
            text = text + Environment.NewLine + content;
            File.WriteAllText(path, text);
            return ConstantTables.GetInt(1) != 0;
        }
        return ConstantTables.GetInt(0) != 0;
    }

    public static string InsertTextAtMarker(string html, string content)
    {
        int markerIndex = html.IndexOf(ResourceLookup.GetResourceString(83978), ConstantTables.GetInt(0));
        if (markerIndex > ConstantTables.GetInt(0))
        {
            // The content goes right after the last occurrence of a given character before the
            // marker. If that character sits at or below the threshold position, the html is
            // returned untouched.
            int tagEnd = html.Substring(ConstantTables.GetInt(0), markerIndex).LastIndexOf((char)ConstantTables.GetInt(298));
            if (tagEnd <= ConstantTables.GetInt(0))
            {
                return html;
            }
            return html.Insert(tagEnd + ConstantTables.GetInt(1), Environment.NewLine + content + Environment.NewLine);
        }
        int insertIndex = html.IndexOf(ResourceLookup.GetResourceString(83987), ConstantTables.GetInt(0));
        // The block contains the marker string itself, so a later call on the result takes the
        // first branch and inserts next to it instead of adding another block.
        string[] parts = new string[ConstantTables.GetInt(7)];
        parts[ConstantTables.GetInt(0)] = Environment.NewLine;
        parts[ConstantTables.GetInt(1)] = ResourceLookup.GetResourceString(83995);
        parts[ConstantTables.GetInt(2)] = Environment.NewLine;
        parts[ConstantTables.GetInt(3)] = content;
        parts[ConstantTables.GetInt(39)] = Environment.NewLine;
        parts[ConstantTables.GetInt(5)] = ResourceLookup.GetResourceString(83978);
        parts[ConstantTables.GetInt(4)] = Environment.NewLine;
        string block = string.Concat(parts);
        // If the second search string is not found past the threshold, the block is prepended to
        // the whole html.
        if (insertIndex > ConstantTables.GetInt(0))
        {
            return html.Insert(insertIndex, block);
        }
        return block + html;
    }

    public string RewriteMatches(string text, string keys)
    {
        LoadKeys(keys);
        MatchEvaluator evaluator = new MatchEvaluator(ProcessCaptureMatch);
        return Regex.Replace(text, ResourceLookup.GetResourceString(84019), evaluator, (RegexOptions)ConstantTables.GetInt(11));
    }

    /// <summary>
    /// Matches with no captures are returned as they are.
    /// </summary>
    private string ProcessCaptureMatch(Match match)
    {
        if (match.Captures.Count > ConstantTables.GetInt(0))
        {
            // Captures[0] is the whole matched text. It goes through TransformText and then StripPattern, the same
            // order ReplaceInFile uses.
            string value = TransformText(match.Captures[ConstantTables.GetInt(0)].Value);
            value = StripPattern(value);
            return value;
        }
        return match.Value;
    }

    private string RemoveKeyedRules(string text)
    {
        // Keys are applied in whatever order the Hashtable enumerates them. Each key deletes every
        // match of its own pattern.
        foreach (DictionaryEntry item in allowedKeys)
        {
            // Keys that contain the resource string get a different pattern suffix than plain
            // keys.
            if (item.Key.ToString().Contains(ResourceLookup.GetResourceString(84181)))
            {
                text = Regex.Replace(text, ResourceLookup.GetResourceString(84179) + item.Key?.ToString() + ResourceLookup.GetResourceString(84191), "", (RegexOptions)ConstantTables.GetInt(11));
                continue;
            }
            text = Regex.Replace(text, ResourceLookup.GetResourceString(84179) + item.Key?.ToString() + ResourceLookup.GetResourceString(84194), "", (RegexOptions)ConstantTables.GetInt(11));
        }
        return text;
    }

    public string ApplyTransform(string text, string keys)
    {
        LoadKeys(keys);
        MatchEvaluator transformEvaluator = new MatchEvaluator(TransformGroupMatch);
        // The second pass runs over the output of the first, so text rewrapped by
        // TransformGroupMatch can be matched again by the second pattern.
        text = Regex.Replace(text, ResourceLookup.GetResourceString(84119), transformEvaluator, (RegexOptions)ConstantTables.GetInt(11));
        MatchEvaluator cleanEvaluator = new MatchEvaluator(CleanGroupMatch);
        text = Regex.Replace(text, ResourceLookup.GetResourceString(84218), cleanEvaluator, (RegexOptions)ConstantTables.GetInt(11));
        return text;
    }

    private string TransformGroupMatch(Match match)
    {
        if (match.Groups.Count > ConstantTables.GetInt(1))
        {
            string value = TransformText(match.Groups[ConstantTables.GetInt(1)].Value);
            // A group that filters down to blank text removes the whole match, wrappers included.
            if (value.Trim().Length <= ConstantTables.GetInt(0))
            {
                return "";
            }
            return ResourceLookup.GetResourceString(84128) + value + ResourceLookup.GetResourceString(84137);
        }
        return match.Value;
    }

    private string CleanGroupMatch(Match match)
    {
        if (match.Groups.Count > ConstantTables.GetInt(1))
        {
            // Same flow as TransformGroupMatch, but with a different pair of wrapping strings.
            string value = TransformText(match.Groups[ConstantTables.GetInt(1)].Value);
            if (value.Trim().Length <= ConstantTables.GetInt(0))
            {
                return "";
            }
            return ResourceLookup.GetResourceString(84151) + value + ResourceLookup.GetResourceString(84156);
        }
        return match.Value;
    }

    public bool ReplaceInFile(string path, string keys)
    {
        // When the file is missing or the keys are blank, LoadKeys is skipped and allowedKeys
        // keeps the set from the previous call.
        if (File.Exists(path) && keys.Trim().Length > ConstantTables.GetInt(0))
        {
            LoadKeys(keys);
            string text = File.ReadAllText(path);
            // TransformText already ends with StripPattern, and StripPattern then runs once more
            // on the result.
            text = TransformText(text);
            text = StripPattern(text);
            File.WriteAllText(path, text);
            return ConstantTables.GetInt(1) != 0;
        }
        return ConstantTables.GetInt(0) != 0;
    }

    public string ReplaceSpecialTokens(string text, string keys)
    {
        LoadKeys(keys);
        MatchEvaluator evaluator = new MatchEvaluator(ProcessSpecialMatch);
        return Regex.Replace(text, ResourceLookup.GetResourceString(84154), evaluator, (RegexOptions)ConstantTables.GetInt(11));
    }

    public string ReplaceTagValues(string text, string keys)
    {
        LoadKeys(keys);
        MatchEvaluator evaluator = new MatchEvaluator(FilterGroupMatch);
        return Regex.Replace(text, ResourceLookup.GetResourceString(84305), evaluator, (RegexOptions)ConstantTables.GetInt(11));
    }

    private void LoadKeys(string keys)
    {
        allowedKeys = new Hashtable();
        // Empty segments trim to an empty string and are stored as a key too. Duplicates after
        // trimming are ignored, so the items " a", "a " and "b" yield the two keys a and b. A null
        // keys string throws.
        string[] items = keys.Split(new char[] { (char)ConstantTables.GetInt(220) });
        for (int i = ConstantTables.GetInt(0); i < items.Length; i += ConstantTables.GetInt(1))
        {
            string key = items[i].Trim();
            if (!allowedKeys.ContainsKey(key))
            {
                allowedKeys.Add(key, key);
            }
        }
    }

    private string FilterGroupMatch(Match match)
    {
        if (match.Groups.Count > ConstantTables.GetInt(1))
        {
            string value = FilterDeclarations(match.Groups[ConstantTables.GetInt(1)].Value);
            if (value.Trim().Length <= ConstantTables.GetInt(0))
            {
                return "";
            }
            return ResourceLookup.GetResourceString(84329) + value + ResourceLookup.GetResourceString(84350);
        }
        return match.Value;
    }

    private string ProcessSpecialMatch(Match match)
    {
        if (match.Captures.Count > ConstantTables.GetInt(0))
        {
            // Only the first capture, the whole matched text, is processed, so RemoveKeyedRules
            // works inside each match and never on the surrounding text.
            return RemoveKeyedRules(match.Captures[ConstantTables.GetInt(0)].Value);
        }
        return match.Value;
    }

    public bool ReplaceInFileWithPattern(string path, string keys)
    {
        // Uses the same guard as ReplaceInFile, but rewrites the file through RemoveKeyedRules
        // instead of TransformText.
        if (File.Exists(path) && keys.Trim().Length > ConstantTables.GetInt(0))
        {
            LoadKeys(keys);
            string text = File.ReadAllText(path);
            text = RemoveKeyedRules(text);
            File.WriteAllText(path, text);
            return ConstantTables.GetInt(1) != 0;
        }
        return ConstantTables.GetInt(0) != 0;
    }

    private string TransformText(string text)
    {
        // Each match of the resource pattern is rebuilt around its filtered first group before
        // StripPattern deletes its own pattern.
        text = Regex.Replace(text, ResourceLookup.GetResourceString(84348), new MatchEvaluator(WrapFilteredGroup), (RegexOptions)ConstantTables.GetInt(11));
        text = StripPattern(text);
        return text;
    }

    private string StripPattern(string text)
    {
        return Regex.Replace(text, ResourceLookup.GetResourceString(84225), "", (RegexOptions)ConstantTables.GetInt(11));
    }

    private string WrapFilteredGroup(Match match)
    {
        // Unlike the other group evaluators, this one keeps the wrappers even when the filtered
        // value is empty.
        if (match.Groups.Count > ConstantTables.GetInt(1))
        {
            string value = FilterDeclarations(match.Groups[ConstantTables.GetInt(1)].Value);
            return ResourceLookup.GetResourceString(84243) + value + ResourceLookup.GetResourceString(84254);
        }
        return match.Value;
    }

    private string FilterDeclarations(string text)
    {
        // Empty input yields one empty piece, which is kept only if the empty string is a key.
        string[] declarations = text.Split(new char[] { (char)ConstantTables.GetInt(242) });
        string result = "";
        for (int i = ConstantTables.GetInt(0); i < declarations.Length; i += ConstantTables.GetInt(1))
        {
            string declaration = declarations[i];
            // Only the part before the first separator is used as the name. A piece without the
            // separator uses the whole piece as its name.
            string[] pair = declaration.Split(new char[] { (char)ConstantTables.GetInt(16) });
            if (allowedKeys.ContainsKey(pair[ConstantTables.GetInt(0)].Trim()))
            {
                if (result.Length > ConstantTables.GetInt(0))
                {
                    // Kept pieces are trimmed and joined with the resource separator. With pieces
                    // named a, b and c and the keys {a, c}, the result is piece a, then the
                    // separator, then piece c.
                    result += ResourceLookup.GetResourceString(84253);
                }
                result += declaration.Trim();
            }
        }
        return result;
    }
}
