/// <summary>
/// Holds a name, a key and a SearchKind, and turns them into one display string. State reads and
/// writes the same kind as a raw integer. Describe chooses a prefix resource string from the kind,
/// then appends the name and the escaped key between resource separators.
/// </summary>
internal class TaskRecord
{
	private SearchKind source;

	private string name;

	private string key;

	public SearchKind Source
	{
		get
		{
			return source;
		}
		set
		{
			source = value;
		}
	}

	public int State
	{
		get
		{
			return (int)Source;
		}
		set
		{
			Source = (SearchKind)value;
		}
	}

	public string Name
	{
		get
		{
			return name;
		}
		set
		{
			name = value;
		}
	}

	public string Key
	{
		get
		{
			return key;
		}
		set
		{
			key = value;
		}
	}

	/// <summary>
	/// The first argument becomes Key and the second becomes Name. Source keeps the enum's zero
	/// value, so Describe uses the prefix at 91.
	/// </summary>
	public TaskRecord(string first, string second)
	{
		Name = second;
		Key = first;
	}

	public TaskRecord(string first, string second, SearchKind kind)
	{
		Name = second;
		Key = first;
		Source = kind;
	}

	public string Describe()
	{
		string c = "";
		// Kind zero gets its own prefix at 91. A nonzero kind that matches neither looked-up
		// integer falls to the last branch.
		if ((int)Source != 0)
		{
			if ((int)Source == ConstantTables.GetInt(1))
			{
				c = ResourceLookup.GetResourceString(73114);
			}
			else if ((int)Source == ConstantTables.GetInt(2))
			{
				c = ResourceLookup.GetResourceString(73139);
			}
			else
			{
				c = ResourceLookup.GetResourceString(73291);
			}
			// This suffix is the same as the one built at 91; only the prefix differs.
			c = c + ResourceLookup.GetResourceString(73314) + Name + ResourceLookup.GetResourceString(73313) + TextEscaper2.Escape(Key) + ResourceLookup.GetResourceString(73323);
			return c;
		}
		return ResourceLookup.GetResourceString(73092) + ResourceLookup.GetResourceString(73314) + Name + ResourceLookup.GetResourceString(73313) + TextEscaper2.Escape(Key) + ResourceLookup.GetResourceString(73323);
	}
}
