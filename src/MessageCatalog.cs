/*
 * Keeps a table of template texts indexed by TemplateKind, filled from resource lookups in the
 * constructor, plus a list of default SectionBlock entries built from some of those texts.
 * GetMessage returns a kind's text. The other methods wrap that text in a SectionBlock to get its
 * start and end markers, then test for, extract, remove or rebuild the text found between those
 * markers in a given string.
 */
using System.Collections;
using System.Text.RegularExpressions;

internal class MessageCatalog
{
	/// <summary>
	/// Default blocks built once in the constructor; only GetEntryText reads them.
	/// </summary>
	private ArrayList sections;

	/// <summary>
	/// Indexed by the integer value of a TemplateKind.
	/// </summary>
	private string[] messages;

	public string GetMessage(TemplateKind kind)
	{
		int index = (int)kind;
		// A kind at or past the end of the table throws the factory's error rather than an
		// IndexOutOfRangeException.
		if (index < ConstantTables.GetInt(0) || index >= messages.Length)
		{
			throw ErrorFactory.Create(ResourceLookup.GetResourceString(82347));
		}
		return messages[index];
	}

	public MessageCatalog()
	{
		sections = new ArrayList();
		// Any slot not assigned below stays null, and GetMessage returns that null for its kind.
		string[] texts = new string[ConstantTables.GetInt(70)];
		texts[ConstantTables.GetInt(0)] = ResourceLookup.GetResourceString(82361);
		texts[ConstantTables.GetInt(1)] = ResourceLookup.GetResourceString(82505);
		texts[ConstantTables.GetInt(2)] = ResourceLookup.GetResourceString(82533);
		texts[ConstantTables.GetInt(3)] = ResourceLookup.GetResourceString(82559);
		texts[ConstantTables.GetInt(39)] = ResourceLookup.GetResourceString(82435);
		texts[ConstantTables.GetInt(5)] = ResourceLookup.GetResourceString(82458);
		texts[ConstantTables.GetInt(4)] = ResourceLookup.GetResourceString(82467);
		texts[ConstantTables.GetInt(7)] = ResourceLookup.GetResourceString(82472);
		texts[ConstantTables.GetInt(89)] = ResourceLookup.GetResourceString(82491);
		texts[ConstantTables.GetInt(6)] = ResourceLookup.GetResourceString(82638);
		texts[ConstantTables.GetInt(19)] = ResourceLookup.GetResourceString(82641);
		texts[ConstantTables.GetInt(88)] = ResourceLookup.GetResourceString(82659);
		texts[ConstantTables.GetInt(36)] = ResourceLookup.GetResourceString(82677);
		texts[ConstantTables.GetInt(28)] = ResourceLookup.GetResourceString(82561);
		// Set before the blocks below are built, since each build reads this catalog through GetMessage.
		messages = texts;
		string key = ResourceLookup.GetResourceString(82590);
		SectionBlock val = new SectionBlock(GetMessage((TemplateKind)ConstantTables.GetInt(0)), key);
		sections.Add(val);
		key = ResourceLookup.GetResourceString(112712);
		val = new SectionBlock(GetMessage((TemplateKind)ConstantTables.GetInt(1)), key);
		sections.Add(val);
		key = ResourceLookup.GetResourceString(83914);
		val = new SectionBlock(GetMessage((TemplateKind)ConstantTables.GetInt(2)), key);
		sections.Add(val);
		key = "";
		val = new SectionBlock(GetMessage((TemplateKind)ConstantTables.GetInt(89)), key);
		sections.Add(val);
	}

	public bool IsMatch(string text, TemplateKind kind)
	{
		SectionBlock val = new SectionBlock(GetMessage(kind), "");
		// An entry whose markers are present but enclose nothing yields an empty result, so it
		// counts as no match.
		if (ExtractBetween(text, val.StartMarker, val.EndMarker) != "")
		{
			return ConstantTables.GetInt(1) != 0;
		}
		return ConstantTables.GetInt(0) != 0;
	}

	public SectionBlock FindEntry(string text, TemplateKind kind)
	{
		SectionBlock result = new SectionBlock(GetMessage(kind), "");
		string found = ExtractBetween(text, result.StartMarker, result.EndMarker);
		if (found != "")
		{
			result.Content = found;
			return result;
		}
		// Callers must handle null, returned when the markers are missing or the content between
		// them is empty.
		return null;
	}

	public string StripEntry(string text, TemplateKind kind)
	{
		if (IsMatch(text, kind))
		{
			SectionBlock val = new SectionBlock(GetMessage(kind), "");
			// The markers are escaped so that special characters in them match literally, and
			// Regex.Replace removes every matching block, not just the first.
			text = Regex.Replace(text, Regex.Escape(val.StartMarker) + ResourceLookup.GetResourceString(113013) + Regex.Escape(val.EndMarker), "", (RegexOptions)ConstantTables.GetInt(14));
		}
		return text;
	}

	private string ExtractBetween(string input, string start, string end)
	{
		int IndexA = 0;
		int IndexB = input.IndexOf(start);
		if (IndexB < ConstantTables.GetInt(0))
		{
			return string.Empty;
		}
		// Only the first end marker is used: if it occurs before the start marker, nothing is
		// returned even when a later end marker follows.
		IndexA = input.IndexOf(end);
		if (IndexA > ConstantTables.GetInt(0) && IndexA > IndexB)
		{
			// With the start marker at index 2 and of length 3, content begins at 5; an end marker
			// at 9 gives a 4-character substring.
			int result = IndexB + start.Length;
			return input.Substring(result, IndexA - result);
		}
		return string.Empty;
	}

	public string GetValue(TemplateKind kind, string text)
	{
		// Builds a fresh block from the given text and does not consult the default sections.
		return (new SectionBlock(GetMessage(kind), text)).FullBlock;
	}

	public string GetEntryText(TemplateKind kind)
	{
		// The default blocks are found by their section name; a kind without one throws.
		foreach (SectionBlock block in sections)
		{
			if (block.SectionName == GetMessage(kind))
			{
				return block.FullBlock;
			}
		}
		throw ErrorFactory.Create(ResourceLookup.GetResourceString(113008));
	}
}
