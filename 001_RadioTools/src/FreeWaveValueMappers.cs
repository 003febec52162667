using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

// Value mappers of the FreeWave radios.

/// <summary>
/// Channel selection of the 2.4 GHz radio.
/// </summary>
internal sealed class LevelValueMapper : ValueMapper
{
    public LevelValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Auto" },
        { "1", "Manual" }
    })
    {
    }
}

/// <summary>
/// Operating role of a WiFi radio.
/// </summary>
internal sealed class OperationalModeMapper : ValueMapper
{
    public OperationalModeMapper() : base(new Dictionary<string, string>
    {
        { "0", "Disabled" },
        { "1", "Access Point" },
        { "2", "Client" },
        { "3", "Mesh" }
    })
    {
    }
}

/// <summary>
/// Mode of the 5.8 GHz radio.
/// </summary>
internal sealed class PowerValueMapper : ValueMapper
{
    public PowerValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Disabled" },
        { "1", "Enabled" }
    })
    {
    }
}

/// <summary>
/// Two-state switch: 0 is off, 1 is on.
/// </summary>
internal sealed class IsOnOrOff : ValueMapper
{
    public IsOnOrOff() : base(new Dictionary<string, string>
    {
        { "0", "Off" },
        { "1", "On" }
    })
    {
    }
}

/// <summary>
/// Frequency key: the hopping pattern set a radio uses.
/// </summary>
internal sealed class ScanValueMapper : ValueMapper
{
    public ScanValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Key 0" },
        { "1", "Key 1" },
        { "2", "Key 2" },
        { "3", "Key 3" },
        { "4", "Key 4" },
        { "5", "Key 5" },
        { "6", "Key 6" },
        { "7", "Key 7" },
        { "8", "Key 8" },
        { "9", "Key 9" },
        { "10", "Key 10" },
        { "11", "Key 11" },
        { "12", "Key 12" },
        { "13", "Key 13" },
        { "14", "Key 14" },
        { "15", "Key F" }
    })
    {
    }
}

/// <summary>
/// Mode of a serial port.
/// </summary>
internal sealed class SquelchValueMapper : ValueMapper
{
    public SquelchValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Disabled" },
        { "1", "RS232" },
        { "2", "RS485" },
        { "3", "RS422" }
    })
    {
    }
}

/// <summary>
/// Administrative / operational status.
/// </summary>
internal sealed class GainValueMapper : ValueMapper
{
    public GainValueMapper() : base(new Dictionary<string, string>
    {
        { "1", "Up" },
        { "2", "Down" },
        { "3", "Testing" }
    })
    {
    }
}
