using System;
using System.Collections.Generic;

/// <summary>
/// One provider run: the JSON it applies (a template or an imported file), its flags, the device's
/// serial number, a callback raised before each device command, and the values the run reports
/// back (such as the address actually written), which go to the server with the profile.
/// </summary>
internal sealed class ConfigSource
{
    private string json;
    private FieldFlags flags;
    private string serialNumber;
    private EventHandler commandStarting;
    private readonly Dictionary<string, string> settings = new Dictionary<string, string>();

    public string fin() { return json; }

    public void fin(string value) { json = value; }

    public FieldFlags jqx() { return flags; }

    public void fim(FieldFlags value) { flags = value; }

    public void fim(string value) { serialNumber = value; }

    public void fim(EventHandler value) { commandStarting = value; }

    public Dictionary<string, string> GetSettings() { return settings; }

    public Dictionary<string, string> jqy() { return settings; }

    public void jqz() { commandStarting?.Invoke(this, EventArgs.Empty); }
}
