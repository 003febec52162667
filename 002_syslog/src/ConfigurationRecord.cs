/// <summary>
/// A plain holder for a unit's settings. The setters store values as given, with no checks, so null
/// strings and any channel number are kept unchanged.
/// </summary>
internal sealed class ConfigurationRecord
{
	private int channel;
	private string label;
	private string address;
	private string description;
	private string comment;
	private string notes;
	private string location;
	public ConfigurationRecord()
	{
	}
	public int GetChannel()
	{
		return channel;
	}
	public void SetChannel(int value)
	{
		channel = value;
	}
	public string GetLabel()
	{
		return label;
	}
	public void SetLabel(string value)
	{
		label = value;
	}
	public string GetAddress()
	{
		return address;
	}
	public void SetAddress(string value)
	{
		address = value;
	}
	public string GetDescription()
	{
		return description;
	}
	public void SetDescription(string value)
	{
		description = value;
	}
	public string GetComment()
	{
		return comment;
	}
	public void SetComment(string value)
	{
		comment = value;
	}
	public string GetNotes()
	{
		return notes;
	}
	public void SetNotes(string value)
	{
		notes = value;
	}
	public string GetLocation()
	{
		return location;
	}
	public void SetLocation(string value)
	{
		location = value;
	}
}
