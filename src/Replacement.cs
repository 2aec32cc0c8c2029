/// <summary>
/// Rewrites text by applying find-and-replace edits and removing rule entries, using
/// regular-expression patterns and option values looked up at run time from ResourceLookup and
/// ConstantTables. ParseRules fills four rule lists, and those lists are never cleared, so rules
/// build up across every call on the same instance. ApplyRules then filters resultText against a
/// section picked from it, while ApplyKeyedRules filters a separate text against such a section.
/// Configure edits sourceText if it is non-empty, otherwise resultText, and then renames or removes
/// tokens in resultText. The MatchEvaluator callbacks read state from fields (currentRule,
/// findText, replaceText), so those fields must be set before each Regex.Replace that uses them.
/// </summary>
internal class Replacement
{
	public bool IsEnabled;

	/// <summary>
	/// Rule that RemoveCurrentRule strips from each match; a MatchEvaluator receives only the
	/// Match, so the caller stores the rule here just before each Replace.
	/// </summary>
	private string currentRule;

	private string findPrimaryToken;

	private string replacePrimaryToken;

	private string findSecondaryToken;

	private string replaceSecondaryToken;

	public string SourceText
	{
		get
		{
			return sourceText;
		}
		set
		{
			sourceText = value;
		}
	}

	public string ResultText
	{
		get
		{
			return resultText;
		}
		set
		{
			resultText = value;
		}
	}

	/// <summary>
	/// Read by ReplaceMatch during Configure; Configure overwrites it and replaceText before that
	/// callback runs.
	/// </summary>
	public string findText = "";

	public string replaceText = "";

	/// <summary>
	/// Starts empty rather than null so the string.Empty comparisons in Configure work on a fresh
	/// instance.
	/// </summary>
	private string sourceText = string.Empty;

	private string resultText = string.Empty;

	/// <summary>
	/// Parallel to ruleNames: ParseRules always adds to both together, so ruleItems[i] is the full
	/// entry whose captured name is ruleNames[i].
	/// </summary>
	private System.Collections.ArrayList ruleItems = new System.Collections.ArrayList();

	private System.Collections.ArrayList ruleNames = new System.Collections.ArrayList();

	/// <summary>
	/// Entries that contain the keyed marker, checked with ContainsAnyGroup; duplicates are skipped
	/// when added.
	/// </summary>
	private System.Collections.ArrayList keyedRules = new System.Collections.ArrayList();

	/// <summary>
	/// Entries that fit neither named nor keyed form; each is filtered by a prefix test and a
	/// section search.
	/// </summary>
	private System.Collections.ArrayList plainRules = new System.Collections.ArrayList();

	public Replacement()
	{
	}

	/// <summary>
	/// Sets only the texts and flag; the token fields stay null until Configure runs.
	/// </summary>
	public Replacement(string find, string replace, bool enabled)
	{
		findText = find;
		replaceText = replace;
		IsEnabled = enabled;
	}

	public Replacement(string source, string result)
	{
		sourceText = source;
		resultText = result;
	}

	public Replacement(string find, string replace, string source, string result)
	{
		findText = find;
		replaceText = replace;
		sourceText = source;
		resultText = result;
	}

	/// <summary>
	/// Shared options for most regex calls here; a few calls read other ConstantTables entries
	/// directly, so they may run with different options.
	/// </summary>
	private static System.Text.RegularExpressions.RegexOptions GetRegexOptions()
	{
		return (System.Text.RegularExpressions.RegexOptions)ConstantTables.GetInt(11);
	}

	/// <summary>
	/// Null or empty text keeps the current resultText, so a caller can re-run the rules on the
	/// text already held. Returns the filtered resultText, which is also stored.
	/// </summary>
	public string ApplyRules(string text)
	{
		if (text != null && text != string.Empty)
		{
			resultText = text;
		}
		// The result of this Replace is discarded: CollectRules returns each match unchanged and
		// is run only to parse the rules in each match into the lists.
		System.Text.RegularExpressions.MatchEvaluator collectEvaluator = new System.Text.RegularExpressions.MatchEvaluator(CollectRules);
		System.Text.RegularExpressions.Regex.Replace(resultText, ResourceLookup.GetResourceString(72047), collectEvaluator, GetRegexOptions());
		// Rule tests look at this section: the first match of the section pattern, or the whole
		// text if there is none.
		string section = resultText;
		System.Text.RegularExpressions.Match sectionMatch = System.Text.RegularExpressions.Regex.Match(resultText, ResourceLookup.GetResourceString(72028), GetRegexOptions());
		if (sectionMatch.Success)
		{
			section = sectionMatch.Value;
		}
		// The section is taken before this strip, so the tests below see the text as it was before
		// stripping.
		System.Text.RegularExpressions.MatchEvaluator stripEvaluator = new System.Text.RegularExpressions.MatchEvaluator(StripMatch);
		resultText = System.Text.RegularExpressions.Regex.Replace(resultText, ResourceLookup.GetResourceString(71941), stripEvaluator, GetRegexOptions());
		// Each named rule is removed unless its name occurs in the section and it was not vetoed
		// by the group check below.
		for (int index = ConstantTables.GetInt(0); index < ruleNames.Count; index += ConstantTables.GetInt(1))
		{
			object name = ruleNames[index];
			string nameText;
			if (name == null)
			{
				nameText = null;
			}
			else
			{
				nameText = name.ToString();
			}
			bool nameFound = System.Text.RegularExpressions.Regex.IsMatch(section, ResourceLookup.GetResourceString(71954) + nameText + ResourceLookup.GetResourceString(71987), GetRegexOptions());
			// Starts as the "keep" value; only an entry carrying the marker and matching a group
			// in the section flips it.
			bool keep = (byte)ConstantTables.GetInt(1) != 0;
			if (ruleItems[index].ToString().Contains(ResourceLookup.GetResourceString(71994)) && ContainsAnyGroup(section, ruleItems[index].ToString()))
			{
				keep = (byte)ConstantTables.GetInt(0) != 0;
			}
			// The removal runs only inside matches of the same pattern used by the strip step, not
			// across the whole text.
			if (!nameFound || !keep)
			{
				currentRule = ruleItems[index].ToString();
				System.Text.RegularExpressions.MatchEvaluator removeEvaluator = new System.Text.RegularExpressions.MatchEvaluator(RemoveCurrentRule);
				resultText = System.Text.RegularExpressions.Regex.Replace(resultText, ResourceLookup.GetResourceString(71941), removeEvaluator, GetRegexOptions());
			}
		}
		// Keyed rules are removed exactly when one of their groups is found in the section, which
		// is the reverse of the named-rule keep test.
		foreach (string rule in keyedRules)
		{
			if (ContainsAnyGroup(section, rule))
			{
				currentRule = rule;
				System.Text.RegularExpressions.MatchEvaluator removeEvaluator = new System.Text.RegularExpressions.MatchEvaluator(RemoveCurrentRule);
				resultText = System.Text.RegularExpressions.Regex.Replace(resultText, ResourceLookup.GetResourceString(71941), removeEvaluator, GetRegexOptions());
			}
		}
		// Entries starting with either of the two looked-up prefixes are always kept; the others
		// are kept only if the section matches the pattern built around them.
		foreach (string rule in plainRules)
		{
			if (!rule.StartsWith(ResourceLookup.GetResourceString(71992)) && !rule.StartsWith(ResourceLookup.GetResourceString(72134)) && !System.Text.RegularExpressions.Regex.IsMatch(section, ResourceLookup.GetResourceString(72131) + rule + ResourceLookup.GetResourceString(72129), GetRegexOptions()))
			{
				currentRule = rule;
				System.Text.RegularExpressions.MatchEvaluator removeEvaluator = new System.Text.RegularExpressions.MatchEvaluator(RemoveCurrentRule);
				resultText = System.Text.RegularExpressions.Regex.Replace(resultText, ResourceLookup.GetResourceString(71941), removeEvaluator, GetRegexOptions());
			}
		}
		return resultText;
	}

	private string StripMatch(System.Text.RegularExpressions.Match match)
	{
		return System.Text.RegularExpressions.Regex.Replace(match.Value, ResourceLookup.GetResourceString(72139), "", (System.Text.RegularExpressions.RegexOptions)ConstantTables.GetInt(14));
	}

	/// <summary>
	/// Parses rules out of text itself, then removes the failing declarations from text and returns
	/// it. resultText is read only to pick the section and is changed only by the optional
	/// assignment at the start.
	/// </summary>
	public string ApplyKeyedRules(string text, string result)
	{
		if (result != null && result != string.Empty)
		{
			resultText = result;
		}
		// The strip runs before ParseRules, so the parsed rules come from the stripped text.
		text = System.Text.RegularExpressions.Regex.Replace(text, ResourceLookup.GetResourceString(72153), "", (System.Text.RegularExpressions.RegexOptions)ConstantTables.GetInt(14));
		ParseRules(text);
		// The section uses a different pattern from the one in ApplyRules.
		string section = resultText;
		System.Text.RegularExpressions.Match sectionMatch = System.Text.RegularExpressions.Regex.Match(resultText, ResourceLookup.GetResourceString(72183), GetRegexOptions());
		if (sectionMatch.Success)
		{
			section = sectionMatch.Value;
		}
		for (int index = ConstantTables.GetInt(0); index < ruleNames.Count; index += ConstantTables.GetInt(1))
		{
			object name = ruleNames[index];
			string nameText;
			if (name == null)
			{
				nameText = null;
			}
			else
			{
				nameText = name.ToString();
			}
			bool nameFound = System.Text.RegularExpressions.Regex.IsMatch(section, ResourceLookup.GetResourceString(72070) + nameText + ResourceLookup.GetResourceString(72103), GetRegexOptions());
			bool keep = (byte)ConstantTables.GetInt(1) != 0;
			if (ruleItems[index].ToString().Contains(ResourceLookup.GetResourceString(72110)) && ContainsAnyGroup(section, ruleItems[index].ToString()))
			{
				keep = (byte)ConstantTables.GetInt(0) != 0;
			}
			// Same keep test as ApplyRules, written as an early continue: removal happens when the
			// name is missing or the group check vetoes it.
			if (nameFound && keep)
			{
				continue;
			}
			// The whole text is edited here, unlike ApplyRules, which edits only inside matched
			// regions.
			text = RemoveDeclaration(text, ruleItems[index].ToString());
		}
		foreach (string rule in keyedRules)
		{
			if (ContainsAnyGroup(section, rule))
			{
				text = RemoveDeclaration(text, rule);
			}
		}
		foreach (string rule in plainRules)
		{
			if (!rule.StartsWith(ResourceLookup.GetResourceString(72108)) && !rule.StartsWith(ResourceLookup.GetResourceString(72106)) && !System.Text.RegularExpressions.Regex.IsMatch(section, ResourceLookup.GetResourceString(72119) + rule + ResourceLookup.GetResourceString(72117), GetRegexOptions()))
			{
				text = RemoveDeclaration(text, rule);
			}
		}
		return text;
	}

	/// <summary>
	/// Each match of the group pattern in rule gives a value in group 1, and each value is searched
	/// for in text inside a pattern built from it. Example: three matches, of which only the second
	/// value is found, leave the flag set once. A rule with no matches returns the initial flag.
	/// </summary>
	private static bool ContainsAnyGroup(string text, string rule)
	{
		System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(rule, ResourceLookup.GetResourceString(72125), GetRegexOptions());
		bool found = ConstantTables.GetInt(0) != 0;
		foreach (System.Text.RegularExpressions.Match match in matches)
		{
			// The captured value is joined into the pattern without escaping, so any regex
			// characters in it act as pattern syntax.
			if (!System.Text.RegularExpressions.Regex.IsMatch(text, string.Concat(ResourceLookup.GetResourceString(72260), match.Groups[ConstantTables.GetInt(1)].Value, ResourceLookup.GetResourceString(72267)), GetRegexOptions()))
			{
				continue;
			}
			// Nothing resets the flag, so the result depends only on whether any value was found,
			// not on which one.
			found = ConstantTables.GetInt(1) != 0;
		}
		return found;
	}

	private string RemoveCurrentRule(System.Text.RegularExpressions.Match match)
	{
		return RemoveDeclaration(match.Value, currentRule);
	}

	/// <summary>
	/// Parses group 1 only when the match has more groups than the looked-up count, and returns
	/// match.Value so the surrounding Replace leaves the text as it was.
	/// </summary>
	private string CollectRules(System.Text.RegularExpressions.Match match)
	{
		if (match.Groups.Count > ConstantTables.GetInt(1))
		{
			string rules = match.Groups[ConstantTables.GetInt(1)].Value;
			rules = System.Text.RegularExpressions.Regex.Replace(rules, ResourceLookup.GetResourceString(72274), "", (System.Text.RegularExpressions.RegexOptions)ConstantTables.GetInt(14));
			ParseRules(rules);
		}
		return match.Value;
	}

	/// <summary>
	/// Each match's group 1 is split on one looked-up separator character into entries, and each
	/// entry is sorted into the named, keyed or plain list. Duplicates are skipped by exact string
	/// equality.
	/// </summary>
	private void ParseRules(string text)
	{
		foreach (System.Text.RegularExpressions.Match match in System.Text.RegularExpressions.Regex.Matches(text, ResourceLookup.GetResourceString(72294), GetRegexOptions()))
		{
			if (match.Groups.Count <= ConstantTables.GetInt(1))
			{
				continue;
			}
			string list = match.Groups[ConstantTables.GetInt(1)].Value.Trim();
			char[] separators = new char[ConstantTables.GetInt(1)];
			separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(220);
			string[] items = list.Split(separators);
			for (int index = ConstantTables.GetInt(0); index < items.Length; index += ConstantTables.GetInt(1))
			{
				// The cleaned entry is the form stored and compared, so two entries that differ
				// only in the removed text or in surrounding spaces count as duplicates.
				string item = items[index].Replace(ResourceLookup.GetResourceString(72306), "").Trim();
				if (item.Contains(ResourceLookup.GetResourceString(72319)))
				{
					System.Text.RegularExpressions.Match itemMatch = System.Text.RegularExpressions.Regex.Match(item.Trim(), ResourceLookup.GetResourceString(72317), GetRegexOptions());
					// An entry with the named marker that fails the name pattern is dropped, not
					// moved to another list. The duplicate check compares whole entries, so two
					// different entries with the same name both get added.
					if (itemMatch.Success && !ruleItems.Contains((object)item))
					{
						ruleItems.Add((object)item);
						ruleNames.Add((object)itemMatch.Groups[ConstantTables.GetInt(1)].Value);
					}
				}
				else if (item.Contains(ResourceLookup.GetResourceString(72197)))
				{
					if (!keyedRules.Contains((object)item))
					{
						keyedRules.Add((object)item);
					}
				}
				else if (!plainRules.Contains((object)item))
				{
					// Reached for every entry that has neither marker, including empty pieces left
					// by the split.
					plainRules.Add((object)item);
				}
			}
		}
	}

	/// <summary>
	/// Both arguments must be non-null: null find or replace fails in ExtractPrimaryToken or Trim.
	/// findText and replaceText are stored before the token check, so they keep the new values even
	/// when it throws.
	/// </summary>
	public void Configure(string find, string replace)
	{
		findPrimaryToken = ExtractPrimaryToken(find);
		findSecondaryToken = ExtractSecondaryToken(find);
		// An empty replace clears the replace tokens, whereas a whitespace-only replace still goes
		// through extraction.
		if (replace != string.Empty)
		{
			replacePrimaryToken = ExtractPrimaryToken(replace);
			replaceSecondaryToken = ExtractSecondaryToken(replace);
		}
		else
		{
			replacePrimaryToken = string.Empty;
			replaceSecondaryToken = string.Empty;
		}
		findText = find;
		replaceText = replace;
		// When find has a primary token, a non-blank replace must have one too; otherwise the
		// token rename below would have nothing to rename to.
		if (findPrimaryToken != string.Empty && replace.Trim().Length > ConstantTables.GetInt(0) && replacePrimaryToken == string.Empty)
		{
			throw ErrorFactory.Create(ResourceLookup.GetResourceString(72195));
		}
		// sourceText takes priority: when it is non-empty, resultText gets no whole-text edit
		// here, only the token steps below.
		if (sourceText != string.Empty)
		{
			if (replace.Trim().Length == 0)
			{
				sourceText = RemoveDeclaration(sourceText, find);
			}
			else if (System.Text.RegularExpressions.Regex.IsMatch(replace, ResourceLookup.GetResourceString(72248), (System.Text.RegularExpressions.RegexOptions)ConstantTables.GetInt(11)))
			{
				sourceText = ReplacePrefixed(sourceText, find, replace);
			}
			else
			{
				sourceText = ReplaceSuffixed(sourceText, find, replace);
			}
		}
		else if (resultText != string.Empty)
		{
			// ReplaceMatch reads the findText and replaceText stored above, so those assignments
			// must come first.
			resultText = System.Text.RegularExpressions.Regex.Replace(resultText, ResourceLookup.GetResourceString(72395), new System.Text.RegularExpressions.MatchEvaluator(ReplaceMatch), GetRegexOptions());
		}
		if (resultText == string.Empty)
		{
			return;
		}
		// A blank replace with the marker in find removes the find tag from resultText and ends
		// the call, so no token rename follows.
		if (replace.Trim().Length == 0 && find.Contains(ResourceLookup.GetResourceString(72408)))
		{
			if (findPrimaryToken != string.Empty)
			{
				resultText = RemoveTag(resultText, findPrimaryToken);
			}
			return;
		}
		// Each token pair is renamed only when both sides were extracted, and primary and
		// secondary are independent.
		if (findPrimaryToken != string.Empty && replacePrimaryToken != string.Empty)
		{
			resultText = System.Text.RegularExpressions.Regex.Replace(resultText, ResourceLookup.GetResourceString(72422) + findPrimaryToken + ResourceLookup.GetResourceString(72325), ResourceLookup.GetResourceString(72330) + replacePrimaryToken + ResourceLookup.GetResourceString(72329), GetRegexOptions());
		}
		if (findSecondaryToken != string.Empty && replaceSecondaryToken != string.Empty)
		{
			resultText = System.Text.RegularExpressions.Regex.Replace(resultText, ResourceLookup.GetResourceString(72340) + findSecondaryToken + ResourceLookup.GetResourceString(72345), ResourceLookup.GetResourceString(72330) + replaceSecondaryToken + ResourceLookup.GetResourceString(72367), GetRegexOptions());
		}
	}

	/// <summary>
	/// Runs four replacements on the tag: the first deletes its matches, and the other three put
	/// the same looked-up string in place. The tag is joined in without escaping.
	/// </summary>
	private string RemoveTag(string text, string tag)
	{
		text = System.Text.RegularExpressions.Regex.Replace(text, ResourceLookup.GetResourceString(72362) + tag + ResourceLookup.GetResourceString(72380), "", GetRegexOptions());
		text = System.Text.RegularExpressions.Regex.Replace(text, ResourceLookup.GetResourceString(72451) + tag + ResourceLookup.GetResourceString(72540), ResourceLookup.GetResourceString(72548), GetRegexOptions());
		text = System.Text.RegularExpressions.Regex.Replace(text, ResourceLookup.GetResourceString(72545) + tag + ResourceLookup.GetResourceString(72568), ResourceLookup.GetResourceString(72548), GetRegexOptions());
		text = System.Text.RegularExpressions.Regex.Replace(text, ResourceLookup.GetResourceString(72515) + tag + ResourceLookup.GetResourceString(72540), ResourceLookup.GetResourceString(72548), GetRegexOptions());
		return text;
	}

	private string RemoveDeclaration(string text, string declaration)
	{
		// The declaration is trimmed and escaped, so it matches as literal text whatever
		// characters it contains.
		declaration = declaration.Trim();
		text = System.Text.RegularExpressions.Regex.Replace(text, ResourceLookup.GetResourceString(72661) + System.Text.RegularExpressions.Regex.Escape(declaration) + ResourceLookup.GetResourceString(72480), ResourceLookup.GetResourceString(72498), GetRegexOptions());
		// This pass uses its own options entry, not GetRegexOptions.
		text = System.Text.RegularExpressions.Regex.Replace(text, ResourceLookup.GetResourceString(72468) + System.Text.RegularExpressions.Regex.Escape(declaration) + ResourceLookup.GetResourceString(72480), ResourceLookup.GetResourceString(72498), (System.Text.RegularExpressions.RegexOptions)ConstantTables.GetInt(296));
		text = System.Text.RegularExpressions.Regex.Replace(text, ResourceLookup.GetResourceString(72642) + System.Text.RegularExpressions.Regex.Escape(declaration) + ResourceLookup.GetResourceString(72655), ResourceLookup.GetResourceString(72498), GetRegexOptions());
		text = System.Text.RegularExpressions.Regex.Replace(text, ResourceLookup.GetResourceString(72497) + System.Text.RegularExpressions.Regex.Escape(declaration) + ResourceLookup.GetResourceString(72506), ResourceLookup.GetResourceString(72498), GetRegexOptions());
		return text;
	}

	/// <summary>
	/// find is escaped, but replace goes into the replacement string as it stands, so a '$' in it
	/// is read by Regex.Replace as a substitution.
	/// </summary>
	private string ReplacePrefixed(string text, string find, string replace)
	{
		return System.Text.RegularExpressions.Regex.Replace(text, ResourceLookup.GetResourceString(72690) + System.Text.RegularExpressions.Regex.Escape(find) + ResourceLookup.GetResourceString(72700), ResourceLookup.GetResourceString(72590) + replace, GetRegexOptions());
	}

	private string ReplaceSuffixed(string text, string find, string replace)
	{
		return System.Text.RegularExpressions.Regex.Replace(text, System.Text.RegularExpressions.Regex.Escape(find) + ResourceLookup.GetResourceString(72589), replace + ResourceLookup.GetResourceString(72594), GetRegexOptions());
	}

	/// <summary>
	/// Makes the same three-way choice as Configure makes for sourceText, but for one match, using
	/// the stored fields.
	/// </summary>
	private string ReplaceMatch(System.Text.RegularExpressions.Match match)
	{
		if (replaceText.Trim().Length == 0)
		{
			return RemoveDeclaration(match.Value, findText);
		}
		if (System.Text.RegularExpressions.Regex.IsMatch(replaceText, ResourceLookup.GetResourceString(72593), (System.Text.RegularExpressions.RegexOptions)ConstantTables.GetInt(11)))
		{
			return ReplacePrefixed(match.Value, findText, replaceText);
		}
		return ReplaceSuffixed(match.Value, findText, replaceText);
	}

	/// <summary>
	/// Returns the pattern's group 1 from the trimmed text only if it contains the marker;
	/// otherwise it returns string.Empty, never null.
	/// </summary>
	private string ExtractPrimaryToken(string text)
	{
		if (text.Contains(ResourceLookup.GetResourceString(72608)))
		{
			System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(text.Trim(), ResourceLookup.GetResourceString(72622), (System.Text.RegularExpressions.RegexOptions)ConstantTables.GetInt(14));
			if (match.Success && match.Groups.Count > ConstantTables.GetInt(1))
			{
				return match.Groups[ConstantTables.GetInt(1)].Value;
			}
			return string.Empty;
		}
		return string.Empty;
	}

	/// <summary>
	/// Works like ExtractPrimaryToken but with its own marker and pattern.
	/// </summary>
	private string ExtractSecondaryToken(string text)
	{
		if (text.Contains(ResourceLookup.GetResourceString(72769)))
		{
			System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(text.Trim(), ResourceLookup.GetResourceString(72783), (System.Text.RegularExpressions.RegexOptions)ConstantTables.GetInt(14));
			if (match.Success && match.Groups.Count > ConstantTables.GetInt(1))
			{
				return match.Groups[ConstantTables.GetInt(1)].Value;
			}
			return string.Empty;
		}
		return string.Empty;
	}
}
