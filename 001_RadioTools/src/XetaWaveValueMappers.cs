using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

// Value mappers of the XetaWave radios.

/// <summary>
/// Protocol of a radio link.
/// </summary>
internal sealed class DeviceNetworkProtocolTypeValueMapper : ValueMapper
{
    public DeviceNetworkProtocolTypeValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Point to Point" },
        { "1", "Point to Multipoint" },
        { "2", "Mesh" }
    })
    {
    }
}

/// <summary>
/// Role of the radio in its network.
/// </summary>
internal sealed class PriorityValueMapper : ValueMapper
{
    public PriorityValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Master" },
        { "1", "Repeater" },
        { "2", "Remote" }
    })
    {
    }
}
