using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

// Value mappers of the Intrepid and Radwin radios.

/// <summary>
/// Mode of the device connection.
/// </summary>
internal sealed class ConnectionModeMapper : ValueMapper
{
    public ConnectionModeMapper() : base(new Dictionary<string, string>
    {
        { "0", "Disabled" },
        { "1", "Enabled" }
    })
    {
    }
}

/// <summary>
/// QoS mode.
/// </summary>
internal sealed class DefaultValueMapper : ValueMapper
{
    public DefaultValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Disabled" },
        { "1", "Enabled" }
    })
    {
    }
}

/// <summary>
/// State of the WiFi access point.
/// </summary>
internal sealed class StepValueMapper : ValueMapper
{
    public StepValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Off" },
        { "1", "On" }
    })
    {
    }
}
