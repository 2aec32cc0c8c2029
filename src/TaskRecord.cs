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
			return (int)zf.goe(this);
		}
		// The cast accepts any int, including values with no named SearchKind member.
		set
		{
			zg.gog(this, (SearchKind)value);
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

	public TaskRecord(string first, string second)
	{
		zh.goi(this, second);
		zi.gok(this, first);
	}

	public TaskRecord(string first, string second, SearchKind kind)
	{
		zh.goi(this, second);
		zi.gok(this, first);
		zg.gog(this, kind);
	}

	public string Describe()
	{
		string c = "";
		// Kind zero skips label selection and reaches the final return, which has its own fixed
		// label.
		if ((int)zf.goe(this) != 0)
		{
			if ((int)zf.goe(this) == ConstantTables.GetInt(1))
			{
				c = ResourceLookup.GetResourceString(73114);
			}
			else if ((int)zf.goe(this) == ConstantTables.GetInt(2))
			{
				c = ResourceLookup.GetResourceString(73139);
			}
			else
			{
				// Any other nonzero kind gets this fallback label.
				c = ResourceLookup.GetResourceString(73291);
			}
			// This tail repeats in the final return, so layout changes must be made in both
			// places.
			c = c + ResourceLookup.GetResourceString(73314) + zj.gom(this) + ResourceLookup.GetResourceString(73313) + TextEscaper2.gim(zk.goo(this)) + ResourceLookup.GetResourceString(73323);
			return c;
		}
		return ResourceLookup.GetResourceString(73092) + ResourceLookup.GetResourceString(73314) + zj.gom(this) + ResourceLookup.GetResourceString(73313) + TextEscaper2.gim(zk.goo(this)) + ResourceLookup.GetResourceString(73323);
	}
}
