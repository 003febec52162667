using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

// Value mappers of the 4RF Aprisa radios.

/// <summary>
/// Serial port mode.
/// </summary>
internal sealed class TuningValueMapper : ValueMapper
{
    public TuningValueMapper() : base(new Dictionary<string, string>
    {
        { "1", "Standard" },
        { "2", "Transparent" },
        { "3", "Terminal Server" }
    })
    {
    }
}

/// <summary>
/// Modulation type.
/// </summary>
internal sealed class DeviceStateValueMapper : ValueMapper
{
    public DeviceStateValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "QPSK" },
        { "1", "16QAM" },
        { "2", "64QAM" }
    })
    {
    }
}
