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

    public string GetJson() { return json; }

    public void SetJson(string value) { json = value; }

    public FieldFlags GetFlags() { return flags; }

    public void SetFlags(FieldFlags value) { flags = value; }

    public void SetSerialNumber(string value) { serialNumber = value; }

    public void SetCommandStarting(EventHandler value) { commandStarting = value; }

    public Dictionary<string, string> GetSettings() { return settings; }

    public Dictionary<string, string> jqy() { return settings; }

    public void RaiseCommandStarting() { commandStarting?.Invoke(this, EventArgs.Empty); }
}
