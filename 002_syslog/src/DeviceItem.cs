using System;

/// <summary>
/// One command a device task found in a template: its key, the value it sends, the action that
/// sends it (none when the template is only being shown or exported), the key as a reader sees it,
/// and the address or values it came from.
/// </summary>
internal sealed class DeviceItem
{
    private readonly string name;
    private readonly string value;
    private readonly Action action;
    private readonly string displayName;
    private readonly string address;

    public DeviceItem(string name, string value, Action action, string displayName, string address)
    {
        this.name = name;
        this.value = value;
        this.action = action;
        this.displayName = displayName;
        this.address = address;
    }

    public string GetName() { return name; }

    public string GetValue() { return value; }

    public string GetDisplayName() { return displayName; }

    public string GetAddress() { return address; }

    public Action GetAction() { return action; }
}
