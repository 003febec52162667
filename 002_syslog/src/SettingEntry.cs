/// <summary>
/// Mutable holder for a name, key, value and LabelSet source, reached only through get/set method
/// pairs. Setters store what they are given without validation.
/// </summary>
internal sealed class SettingEntry
{
	private string name;
	private string key;
	private string value;
	private LabelSet source;

	public string GetName()
	{
		return name;
	}

	public void SetName(string name)
	{
		this.name = name;
	}

	public string GetKey()
	{
		return key;
	}

	public void SetKey(string key)
	{
		this.key = key;
	}

	public string GetValue()
	{
		return value;
	}

	public void SetValue(string value)
	{
		this.value = value;
	}

	public LabelSet GetSource()
	{
		return source;
	}

	public void SetSource(LabelSet source)
	{
		this.source = source;
	}
}
