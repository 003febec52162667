using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

// Value mappers of the Microhard radios.

/// <summary>
/// 802.11n HT mode.
/// </summary>
internal sealed class LockValueMapper : ValueMapper
{
    public LockValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "HT20" },
        { "1", "HT40-" },
        { "2", "HT40+" }
    })
    {
    }
}

/// <summary>
/// Serial port status.
/// </summary>
internal sealed class MemoryValueMapper : ValueMapper
{
    public MemoryValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Disabled" },
        { "1", "Enabled" }
    })
    {
    }
}

/// <summary>
/// WiFi interface mode.
/// </summary>
internal sealed class TimerValueMapper : ValueMapper
{
    public TimerValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Access Point" },
        { "1", "Client" },
        { "2", "Repeater" },
        { "3", "Mesh" }
    })
    {
    }
}

/// <summary>
/// Mode of an I/O port.
/// </summary>
internal sealed class VoxValueMapper : ValueMapper
{
    public VoxValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Input" },
        { "1", "Output" }
    })
    {
    }
}
