/*
 * Applies text-cleaning rules to a string, with one handler per rule kind; each handler parses a
 * delimited rule string and returns either the transformed input or the original input when the
 * rule is malformed. Handlers build regular expressions from rule fields in three ways: they use a
 * field as a raw pattern, escape it with Regex.Escape so it matches literally, or splice it
 * between resource-supplied fragments. All matching uses the options from GetRegexFlags.
 * IsWholeMatch gates the marker fields that enter patterns unescaped. The two evaluator-based
 * handlers hand their inner pattern, replacement and count to EvaluateMatch and
 * EvaluateMatchWithOptions through the shared fields lastInput, lastOutput and passCount, which
 * must be set before Regex.Replace runs and are overwritten by every such call.
 */
using System;
using System.Text.RegularExpressions;

public partial class TextCleaner
{
	/// <summary>
	/// Every rule handler first normalises the rule with NormalizeEnding and splits it on a single separator
	/// character. If the field count is wrong, it warns the user and returns the input unchanged.
	/// </summary>
	private string ReplaceBetweenFirst(string input, string rule)
	{
		rule = NormalizeEnding(rule);
		char[] separators = new char[ConstantTables.GetInt(1)];
		separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(286);
		string[] parts = rule.Split(separators);
		// The rule must have exactly ConstantTables.GetInt(7) fields, and only the fields at
		// indices GetInt(1), GetInt(3) and GetInt(5) are read below.
		if (parts.Length != ConstantTables.GetInt(7))
		{
			// The message joins resource text, settings.TempFolderPrefix and the whole normalised
			// rule, so the user sees the exact rule that failed.
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89063) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(89082) + rule, MessageCaptions.TertiaryValue, owner);
			return input;
		}
		string startMarker = parts[ConstantTables.GetInt(1)];
		// The marker goes into the pattern unescaped, so it is regex syntax. IsWholeMatch must accept it
		// before it is used.
		if (!IsWholeMatch(startMarker))
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89063) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(89066) + startMarker, MessageCaptions.TertiaryValue, owner);
			return input;
		}
		// Unlike the start marker, the end marker is not passed through IsWholeMatch, and it is
		// also spliced in unescaped, so any regex syntax in it takes effect.
		string endMarker = parts[ConstantTables.GetInt(3)];
		// The replacement goes through NormalizeSpacing and then ReplaceSymbols; because
		// Regex.Replace treats it as a substitution pattern, sequences such as $1 in it are
		// expanded as group references.
		string replacement = NormalizeSpacing(parts[ConstantTables.GetInt(5)]);
		replacement = ReplaceSymbols(replacement);
		// string.Concat joins the slots in array-index order, so the index a fragment is stored at
		// decides where it sits in the final pattern.
		string[] pattern = new string[ConstantTables.GetInt(5)];
		pattern[ConstantTables.GetInt(0)] = ResourceLookup.GetResourceString(89029);
		pattern[ConstantTables.GetInt(1)] = startMarker;
		pattern[ConstantTables.GetInt(2)] = ResourceLookup.GetResourceString(89024);
		pattern[ConstantTables.GetInt(3)] = endMarker;
		pattern[ConstantTables.GetInt(39)] = ResourceLookup.GetResourceString(89035);
		// There is no try/catch here, so an invalid pattern built from the markers throws out to
		// the caller instead of being reported. The resource prefix is part of the substitution
		// text, not plain output.
		input = Regex.Replace(input, string.Concat(pattern), ResourceLookup.GetResourceString(89050) + replacement, GetRegexFlags());
		return input;
	}

	/// <summary>
	/// Same parsing and validation as ReplaceBetweenFirst, but it runs two Regex.Replace passes
	/// that share the leading fragments and the replacement prefix. The second pass runs on the
	/// output of the first, so text the first pass produced can be matched again.
	/// </summary>
	private string ReplaceBetweenAll(string input, string rule)
	{
		rule = NormalizeEnding(rule);
		char[] separators = new char[ConstantTables.GetInt(1)];
		separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(286);
		string[] parts = rule.Split(separators);
		if (parts.Length != ConstantTables.GetInt(7))
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89020) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(89171) + rule, MessageCaptions.TertiaryValue, owner);
			return input;
		}
		string startMarker = parts[ConstantTables.GetInt(1)];
		if (!IsWholeMatch(startMarker))
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89020) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(89155) + startMarker, MessageCaptions.TertiaryValue, owner);
			return input;
		}
		string endMarker = parts[ConstantTables.GetInt(3)];
		string replacement = NormalizeSpacing(parts[ConstantTables.GetInt(5)]);
		replacement = ReplaceSymbols(replacement);
		string[] firstPattern = new string[ConstantTables.GetInt(5)];
		firstPattern[ConstantTables.GetInt(0)] = ResourceLookup.GetResourceString(88971);
		firstPattern[ConstantTables.GetInt(1)] = startMarker;
		firstPattern[ConstantTables.GetInt(2)] = ResourceLookup.GetResourceString(88982);
		firstPattern[ConstantTables.GetInt(3)] = endMarker;
		firstPattern[ConstantTables.GetInt(39)] = ResourceLookup.GetResourceString(89005);
		input = Regex.Replace(input, string.Concat(firstPattern), ResourceLookup.GetResourceString(88992) + replacement, GetRegexFlags());
		// This pattern differs from the first only in its last slot, which uses resource 88977
		// instead of 89005.
		string[] secondPattern = new string[ConstantTables.GetInt(5)];
		secondPattern[ConstantTables.GetInt(0)] = ResourceLookup.GetResourceString(88971);
		secondPattern[ConstantTables.GetInt(1)] = startMarker;
		secondPattern[ConstantTables.GetInt(2)] = ResourceLookup.GetResourceString(88982);
		secondPattern[ConstantTables.GetInt(3)] = endMarker;
		secondPattern[ConstantTables.GetInt(39)] = ResourceLookup.GetResourceString(88977);
		input = Regex.Replace(input, string.Concat(secondPattern), ResourceLookup.GetResourceString(88992) + replacement, GetRegexFlags());
		return input;
	}

	/// <summary>
	/// Deletes every match of a raw user pattern; the rule must have ConstantTables.GetInt(3)
	/// fields, and only the pattern field is read.
	/// </summary>
	private string RemoveMatches(string input, string rule)
	{
		rule = NormalizeEnding(rule);
		char[] separators = new char[ConstantTables.GetInt(1)];
		separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(286);
		string[] parts = rule.Split(separators);
		if (parts.Length != ConstantTables.GetInt(3))
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89114) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(89121) + rule, MessageCaptions.TertiaryValue, owner);
			return input;
		}
		// Only NormalizeSpacing is applied to the pattern field. ReplaceSymbols is applied only to replacement-side text
		// in these handlers.
		string pattern = NormalizeSpacing(parts[ConstantTables.GetInt(1)]);
		// The pattern is user-written regex, so an invalid one throws an ArgumentException. It is
		// reported here, and the input comes back unchanged because the assignment never ran.
		try
		{
			input = Regex.Replace(input, pattern, "", GetRegexFlags());
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89184) + ex.Message, ResourceLookup.GetResourceString(89095), owner);
		}
		return input;
	}

	/// <summary>
	/// Replaces every match of a raw pattern with the replacement field; the rule needs
	/// ConstantTables.GetInt(5) fields.
	/// </summary>
	private string ReplacePattern(string input, string rule)
	{
		rule = NormalizeEnding(rule);
		char[] separators = new char[ConstantTables.GetInt(1)];
		separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(286);
		string[] parts = rule.Split(separators);
		if (parts.Length != ConstantTables.GetInt(5))
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89320) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(89343) + rule, MessageCaptions.TertiaryValue, owner);
			return input;
		}
		string pattern = NormalizeSpacing(parts[ConstantTables.GetInt(1)]);
		// The replacement remains a substitution pattern after NormalizeSpacing and
		// ReplaceSymbols, so $1 or ${name} in it refer to groups captured by the pattern.
		string replacement = NormalizeSpacing(parts[ConstantTables.GetInt(3)]);
		replacement = ReplaceSymbols(replacement);
		try
		{
			input = Regex.Replace(input, pattern, replacement, GetRegexFlags());
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89150) + ex.Message, ResourceLookup.GetResourceString(89301), owner);
		}
		return input;
	}

	/// <summary>
	/// Like ReplacePattern, but caps how many matches are replaced, using a numeric third field.
	/// </summary>
	private string ReplacePatternLimited(string input, string rule)
	{
		rule = NormalizeEnding(rule);
		char[] separators = new char[ConstantTables.GetInt(1)];
		separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(286);
		string[] parts = rule.Split(separators);
		if (parts.Length != ConstantTables.GetInt(7))
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89414) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(89421) + rule, MessageCaptions.TertiaryValue, owner);
			return input;
		}
		string pattern = NormalizeSpacing(parts[ConstantTables.GetInt(1)]);
		string replacement = NormalizeSpacing(parts[ConstantTables.GetInt(3)]);
		replacement = ReplaceSymbols(replacement);
		try
		{
			// The count is parsed inside the try, so non-numeric text (FormatException) or an
			// out-of-range value (OverflowException) is reported and leaves the input unchanged.
			// Regex.Replace treats -1 as all matches and 0 as none. For example, a count of 2 with
			// a pattern that matches five times changes only the first two matches.
			int count = Convert.ToInt32(parts[ConstantTables.GetInt(5)]);
			Regex regex = new Regex(pattern, GetRegexFlags());
			input = regex.Replace(input, replacement, count);
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89228) + ex.Message, ResourceLookup.GetResourceString(89251), owner);
		}
		return input;
	}

	/// <summary>
	/// Match evaluator for ReplaceWithEvaluator2: it rewrites only the text of one outer match,
	/// replacing every hit of lastInput with lastOutput, and the result replaces that match in the
	/// outer string. It depends on fields the caller sets just before Regex.Replace.
	/// </summary>
	private string EvaluateMatch(Match match)
	{
		return Regex.Replace(match.Value, lastInput, lastOutput, GetRegexFlags());
	}

	/// <summary>
	/// Performs a two-level replacement: the outer pattern selects regions, and only inside them is
	/// the inner pattern replaced. Example: outer \(.*?\), inner a and output b turn x(aa)a into
	/// x(bb)a, leaving the trailing a alone.
	/// </summary>
	private string ReplaceWithEvaluator2(string input, string rule)
	{
		rule = NormalizeEnding(rule);
		char[] separators = new char[ConstantTables.GetInt(1)];
		separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(286);
		string[] parts = rule.Split(separators);
		if (parts.Length != ConstantTables.GetInt(7))
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89364) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(89371) + rule, MessageCaptions.TertiaryValue, owner);
			return input;
		}
		string pattern = NormalizeSpacing(parts[ConstantTables.GetInt(1)]);
		// These fields are assigned before the try, so they keep the new values even if the
		// replacement below fails.
		lastInput = NormalizeSpacing(parts[ConstantTables.GetInt(3)]);
		lastOutput = NormalizeSpacing(parts[ConstantTables.GetInt(5)]);
		lastOutput = ReplaceSymbols(lastOutput);
		try
		{
			MatchEvaluator evaluator = new MatchEvaluator(EvaluateMatch);
			// An invalid inner pattern throws from inside EvaluateMatch on the first outer match
			// and lands in the same catch. If the outer pattern matches nothing, the inner pattern
			// is never compiled and no error appears.
			input = Regex.Replace(input, pattern, evaluator, GetRegexFlags());
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89434) + ex.Message, ResourceLookup.GetResourceString(89457), owner);
		}
		return input;
	}

	/// <summary>
	/// Like EvaluateMatch, but it caps inner replacements per outer match at passCount and builds a
	/// fresh Regex from lastInput on every call. Example: lastInput a, lastOutput b and passCount 1
	/// turn a match aaa into baa under left-to-right matching, and the cap restarts for each outer
	/// match.
	/// </summary>
	private string EvaluateMatchWithOptions(Match match)
	{
		Regex regex = new Regex(lastInput, GetRegexFlags());
		return regex.Replace(match.Value, lastOutput, passCount);
	}

	/// <summary>
	/// Counted variant of ReplaceWithEvaluator2, in which the count field becomes passCount for
	/// EvaluateMatchWithOptions.
	/// </summary>
	private string ReplaceWithCountedEvaluator(string input, string rule)
	{
		rule = NormalizeEnding(rule);
		char[] separators = new char[ConstantTables.GetInt(1)];
		separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(286);
		string[] parts = rule.Split(separators);
		if (parts.Length != ConstantTables.GetInt(6))
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89570) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(89577) + rule, MessageCaptions.TertiaryValue, owner);
			return input;
		}
		string pattern = NormalizeSpacing(parts[ConstantTables.GetInt(1)]);
		lastInput = NormalizeSpacing(parts[ConstantTables.GetInt(3)]);
		lastOutput = NormalizeSpacing(parts[ConstantTables.GetInt(5)]);
		lastOutput = ReplaceSymbols(lastOutput);
		try
		{
			// A bad number is reported and the input is returned unchanged, but lastInput and
			// lastOutput have already been overwritten by then.
			passCount = Convert.ToInt32(parts[ConstantTables.GetInt(7)]);
			MatchEvaluator evaluator = new MatchEvaluator(EvaluateMatchWithOptions);
			input = Regex.Replace(input, pattern, evaluator, GetRegexFlags());
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89384) + ex.Message, ResourceLookup.GetResourceString(89551), owner);
		}
		return input;
	}

	/// <summary>
	/// Places the marker in two slots around an escaped literal and replaces matches with a fixed
	/// resource string, so the literal field only selects what to match and supplies no output
	/// text.
	/// </summary>
	private string ReplaceLiteralText(string input, string rule)
	{
		rule = NormalizeEnding(rule);
		char[] separators = new char[ConstantTables.GetInt(1)];
		separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(286);
		string[] parts = rule.Split(separators);
		if (parts.Length != ConstantTables.GetInt(5))
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89667) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(89686) + rule, MessageCaptions.TertiaryValue, owner);
			return input;
		}
		string marker = parts[ConstantTables.GetInt(1)];
		// The marker goes into the pattern twice without escaping, so it must pass IsWholeMatch. A
		// rejection here shows a shorter message with MessageCaptions.PrimaryValue.
		if (!IsWholeMatch(marker))
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89521) + marker, MessageCaptions.PrimaryValue, owner);
			return input;
		}
		string literal = NormalizeSpacing(parts[ConstantTables.GetInt(3)]);
		literal = ReplaceSymbols(literal);
		string[] pattern = new string[ConstantTables.GetInt(7)];
		pattern[ConstantTables.GetInt(0)] = ResourceLookup.GetResourceString(89478);
		pattern[ConstantTables.GetInt(1)] = marker;
		pattern[ConstantTables.GetInt(2)] = ResourceLookup.GetResourceString(89477);
		// Regex.Escape runs after ReplaceSymbols, so metacharacters in the final literal match
		// only themselves; for example, a dot matches only a dot.
		pattern[ConstantTables.GetInt(3)] = Regex.Escape(literal);
		pattern[ConstantTables.GetInt(39)] = ResourceLookup.GetResourceString(89506);
		pattern[ConstantTables.GetInt(5)] = marker;
		pattern[ConstantTables.GetInt(4)] = ResourceLookup.GetResourceString(89513);
		input = Regex.Replace(input, string.Concat(pattern), ResourceLookup.GetResourceString(89524), GetRegexFlags());
		return input;
	}

	/// <summary>
	/// Uses the same pattern shape as ReplaceLiteralText with different fragments, but takes a
	/// replacement field and places it between two resource strings in the substitution text.
	/// </summary>
	private string ReplaceEscapedSpan(string input, string rule)
	{
		rule = NormalizeEnding(rule);
		char[] separators = new char[ConstantTables.GetInt(1)];
		separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(286);
		string[] parts = rule.Split(separators);
		if (parts.Length != ConstantTables.GetInt(7))
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89633) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(89652) + rule, MessageCaptions.TertiaryValue, owner);
			return input;
		}
		string marker = parts[ConstantTables.GetInt(1)];
		if (!IsWholeMatch(marker))
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89631) + marker, MessageCaptions.PrimaryValue, owner);
			return input;
		}
		string literal = NormalizeSpacing(parts[ConstantTables.GetInt(3)]);
		literal = ReplaceSymbols(literal);
		string replacement = NormalizeSpacing(parts[ConstantTables.GetInt(5)]);
		replacement = ReplaceSymbols(replacement);
		string[] pattern = new string[ConstantTables.GetInt(7)];
		pattern[ConstantTables.GetInt(0)] = ResourceLookup.GetResourceString(89703);
		pattern[ConstantTables.GetInt(1)] = marker;
		pattern[ConstantTables.GetInt(2)] = ResourceLookup.GetResourceString(89698);
		pattern[ConstantTables.GetInt(3)] = Regex.Escape(literal);
		pattern[ConstantTables.GetInt(39)] = ResourceLookup.GetResourceString(89603);
		pattern[ConstantTables.GetInt(5)] = marker;
		pattern[ConstantTables.GetInt(4)] = ResourceLookup.GetResourceString(89622);
		// There is no try/catch, so a failing Regex.Replace propagates to the caller.
		input = Regex.Replace(input, string.Concat(pattern), ResourceLookup.GetResourceString(89621) + replacement + ResourceLookup.GetResourceString(89616), GetRegexFlags());
		return input;
	}

	/// <summary>
	/// Only the first match of the resource pattern is tested. Because its length must equal
	/// value.Length, that match has to start at index 0 and cover the whole value. A partial match,
	/// or no match at all, takes the second return.
	/// </summary>
	private bool IsWholeMatch(string value)
	{
		Match match = Regex.Match(value, ResourceLookup.GetResourceString(89797), (RegexOptions)ConstantTables.GetInt(1));
		if (match.Success && match.Value.Length == value.Length)
		{
			return ConstantTables.GetInt(1) != 0;
		}
		return ConstantTables.GetInt(0) != 0;
	}

	/// <summary>
	/// Wraps the escaped literal between two resource fragments and replaces every match with a
	/// fixed resource string; the rule needs ConstantTables.GetInt(3) fields.
	/// </summary>
	private string ReplaceLiteralOnce(string input, string rule)
	{
		rule = NormalizeEnding(rule);
		char[] separators = new char[ConstantTables.GetInt(1)];
		separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(286);
		string[] parts = rule.Split(separators);
		if (parts.Length != ConstantTables.GetInt(3))
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89839) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(89842) + rule, MessageCaptions.TertiaryValue, owner);
			return input;
		}
		string literal = NormalizeSpacing(parts[ConstantTables.GetInt(1)]);
		literal = ReplaceSymbols(literal);
		// Escaped after ReplaceSymbols, so the escaping applies to the final literal text.
		input = Regex.Replace(input, ResourceLookup.GetResourceString(89800) + Regex.Escape(literal) + ResourceLookup.GetResourceString(89823), ResourceLookup.GetResourceString(89826), GetRegexFlags());
		return input;
	}

	/// <summary>
	/// Like ReplaceLiteralOnce, but the substitution text is built from a replacement field placed
	/// between two resource strings. The replacement itself is not escaped, so $ sequences in it
	/// act as substitutions.
	/// </summary>
	private string ReplaceEscapedWithSuffix(string input, string rule)
	{
		rule = NormalizeEnding(rule);
		char[] separators = new char[ConstantTables.GetInt(1)];
		separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(286);
		string[] parts = rule.Split(separators);
		if (parts.Length != ConstantTables.GetInt(5))
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89767) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(89770) + rule, MessageCaptions.TertiaryValue, owner);
			return input;
		}
		string literal = NormalizeSpacing(parts[ConstantTables.GetInt(1)]);
		literal = ReplaceSymbols(literal);
		string replacement = NormalizeSpacing(parts[ConstantTables.GetInt(3)]);
		replacement = ReplaceSymbols(replacement);
		input = Regex.Replace(input, ResourceLookup.GetResourceString(89731) + Regex.Escape(literal) + ResourceLookup.GetResourceString(89750), ResourceLookup.GetResourceString(89757) + replacement + ResourceLookup.GetResourceString(89752), GetRegexFlags());
		return input;
	}

	/// <summary>
	/// Deletes every occurrence of the literal. Regex.Escape makes it match verbatim, though
	/// whatever options GetRegexFlags returns still apply.
	/// </summary>
	private string RemoveLiteral(string input, string rule)
	{
		rule = NormalizeEnding(rule);
		char[] separators = new char[ConstantTables.GetInt(1)];
		separators[ConstantTables.GetInt(0)] = (char)ConstantTables.GetInt(286);
		string[] parts = rule.Split(separators);
		if (parts.Length != ConstantTables.GetInt(3))
		{
			ErrorReporter.ShowErrorMessage(ResourceLookup.GetResourceString(89787) + settings.TempFolderPrefix + ResourceLookup.GetResourceString(89934) + rule, MessageCaptions.TertiaryValue, owner);
			return input;
		}
		string literal = NormalizeSpacing(parts[ConstantTables.GetInt(1)]);
		literal = ReplaceSymbols(literal);
		input = Regex.Replace(input, Regex.Escape(literal), "", GetRegexFlags());
		return input;
	}
}
