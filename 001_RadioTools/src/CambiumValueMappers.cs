using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

// Value mappers of the Cambium radios.

/// <summary>
/// Operational status of a radio (local or remote).
/// </summary>
internal sealed class GenEquipRadioCfgRadioOperationalStatusMapper : ValueMapper
{
    public GenEquipRadioCfgRadioOperationalStatusMapper() : base(new Dictionary<string, string>
    {
        { "1", "Up" },
        { "2", "Down" }
    })
    {
    }
}

/// <summary>
/// Forced transmitter mute of the remote radio.
/// </summary>
internal sealed class RemoteForceTxMuteMapper : ValueMapper
{
    public RemoteForceTxMuteMapper() : base(new Dictionary<string, string>
    {
        { "1", "On" },
        { "2", "Off" }
    })
    {
    }
}

/// <summary>
/// Whether the station angle is forced.
/// </summary>
internal sealed class AntennaMapper : ValueMapper
{
    public AntennaMapper() : base(new Dictionary<string, string>
    {
        { "0", "No" },
        { "1", "Yes" }
    })
    {
    }
}

/// <summary>
/// WiFi authentication type.
/// </summary>
internal sealed class BeepValueMapper : ValueMapper
{
    public BeepValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Open" },
        { "1", "WPA2-PSK" },
        { "2", "WPA2-Enterprise" }
    })
    {
    }
}

/// <summary>
/// Network mode.
/// </summary>
internal sealed class FrequencyValueMapper2 : ValueMapper
{
    public FrequencyValueMapper2() : base(new Dictionary<string, string>
    {
        { "0", "Bridge" },
        { "1", "Router" },
        { "2", "NAT" }
    })
    {
    }
}

/// <summary>
/// Two-state switch.
/// </summary>
internal sealed class ToggleValueMapper : ValueMapper
{
    public ToggleValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Off" },
        { "1", "On" }
    })
    {
    }
}

/// <summary>
/// MCS (modulation and coding) mode.
/// </summary>
internal sealed class DisplayValueMapper : ValueMapper
{
    public DisplayValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Adaptive" },
        { "1", "Fixed" }
    })
    {
    }
}

/// <summary>
/// WiFi connection state.
/// </summary>
internal sealed class WirelessConnectionStateMapper : ValueMapper
{
    public WirelessConnectionStateMapper() : base(new Dictionary<string, string>
    {
        { "0", "Disconnected" },
        { "1", "Connecting" },
        { "2", "Connected" }
    })
    {
    }
}
