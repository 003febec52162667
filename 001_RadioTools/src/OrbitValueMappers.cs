using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

// Value mappers of the Orbit tables.

/// <summary>
/// Current mode of an LN radio.
/// </summary>
internal sealed class DeviceModeMapper : ValueMapper
{
    public DeviceModeMapper() : base(new Dictionary<string, string>
    {
        { "1", "Access Point" },
        { "2", "Remote" }
    })
    {
    }
}

/// <summary>
/// Modulation of the last received frame.
/// </summary>
internal sealed class LastModulationMapper : ValueMapper
{
    public LastModulationMapper() : base(new Dictionary<string, string>
    {
        { "0", "BPSK" },
        { "1", "QPSK" },
        { "2", "16QAM" },
        { "3", "64QAM" }
    })
    {
    }
}

/// <summary>
/// State of the cellular SIM card.
/// </summary>
internal sealed class SimStateMapper : ValueMapper
{
    public SimStateMapper() : base(new Dictionary<string, string>
    {
        { "0", "Not Present" },
        { "1", "Ready" },
        { "2", "PIN Required" },
        { "3", "PUK Required" },
        { "4", "Error" }
    })
    {
    }
}

/// <summary>
/// Cellular roaming state.
/// </summary>
internal sealed class ModeValueMapper : ValueMapper
{
    public ModeValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Home" },
        { "1", "Roaming" },
        { "2", "Unknown" }
    })
    {
    }
}

/// <summary>
/// Cellular EMM (mobility management) state.
/// </summary>
internal sealed class ModulationValueMapper : ValueMapper
{
    public ModulationValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Deregistered" },
        { "1", "Registered" },
        { "2", "Registering" },
        { "3", "Deregistering" }
    })
    {
    }
}
