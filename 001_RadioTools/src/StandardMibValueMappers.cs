using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

// Value mappers for codes of the standard MIBs.

/// <summary>
/// Interface admin / oper status (IF-MIB).
/// </summary>
internal sealed class DuplexValueMapper : ValueMapper
{
    public DuplexValueMapper() : base(new Dictionary<string, string>
    {
        { "1", "Up" },
        { "2", "Down" },
        { "3", "Testing" },
        { "4", "Unknown" },
        { "5", "Dormant" },
        { "6", "Not Present" },
        { "7", "Lower Layer Down" }
    })
    {
    }
}

/// <summary>
/// Disk error flag (UCD-SNMP-MIB dskErrorFlag).
/// </summary>
internal sealed class DiskErrorFlagMapper : ValueMapper
{
    public DiskErrorFlagMapper() : base(new Dictionary<string, string>
    {
        { "0", "No Error" },
        { "1", "Error" }
    })
    {
    }
}

/// <summary>
/// Origin of an interface address (IP-MIB IpAddressOriginTC).
/// </summary>
internal sealed class AddressOriginMapper : ValueMapper
{
    public AddressOriginMapper() : base(new Dictionary<string, string>
    {
        { "1", "Other" },
        { "2", "Manual" },
        { "4", "DHCP" },
        { "5", "Link Layer" },
        { "6", "Random" }
    })
    {
    }
}
