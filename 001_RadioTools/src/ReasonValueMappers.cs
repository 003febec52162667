using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

// Value mappers of the Reason switch port tables.

/// <summary>
/// Configured port speed.
/// </summary>
internal sealed class ChannelValueMapper : ValueMapper
{
    public ChannelValueMapper() : base(new Dictionary<string, string>
    {
        { "1", "Auto" },
        { "2", "10 Mbps" },
        { "3", "100 Mbps" },
        { "4", "1000 Mbps" }
    })
    {
    }
}

/// <summary>
/// Current port speed.
/// </summary>
internal sealed class PortSpeedMapper : ValueMapper
{
    public PortSpeedMapper() : base(new Dictionary<string, string>
    {
        { "1", "10 Mbps" },
        { "2", "100 Mbps" },
        { "3", "1000 Mbps" }
    })
    {
    }
}

/// <summary>
/// Whether a port restarts on excessive errors.
/// </summary>
internal sealed class RestartSettingMapper : ValueMapper
{
    public RestartSettingMapper() : base(new Dictionary<string, string>
    {
        { "1", "Enabled" },
        { "2", "Disabled" }
    })
    {
    }
}

/// <summary>
/// Firmware status.
/// </summary>
internal sealed class FrequencyValueMapper : ValueMapper
{
    public FrequencyValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Unknown" },
        { "1", "Running" },
        { "2", "Upgrading" },
        { "3", "Upgrade Failed" }
    })
    {
    }
}
