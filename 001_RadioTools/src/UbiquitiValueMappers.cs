using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

// Value mappers of the Ubiquiti airMAX tables (UBNT MIB codes).

/// <summary>
/// SNMP TruthValue switch: 1 is on, 2 is off.
/// </summary>
internal sealed class OnOffMapper : ValueMapper
{
    public OnOffMapper() : base(new Dictionary<string, string>
    {
        { "1", "On" },
        { "2", "Off" }
    })
    {
    }
}

/// <summary>
/// airMAX priority.
/// </summary>
internal sealed class PriorityMapper : ValueMapper
{
    public PriorityMapper() : base(new Dictionary<string, string>
    {
        { "0", "High" },
        { "1", "Medium" },
        { "2", "Low" },
        { "3", "None" }
    })
    {
    }
}

/// <summary>
/// airSync mode.
/// </summary>
internal sealed class SyncModeMapper : ValueMapper
{
    public SyncModeMapper() : base(new Dictionary<string, string>
    {
        { "0", "Disabled" },
        { "1", "Master" },
        { "2", "Slave" }
    })
    {
    }
}
