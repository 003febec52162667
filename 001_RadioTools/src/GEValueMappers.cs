using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

// Value mappers of the GE MDS radios (Mercury, TD220, iNET).

/// <summary>
/// How the device authenticates users.
/// </summary>
internal sealed class AudioValueMapper : ValueMapper
{
    public AudioValueMapper() : base(new Dictionary<string, string>
    {
        { "1", "Local" },
        { "2", "RADIUS" },
        { "3", "TACACS+" }
    })
    {
    }
}

/// <summary>
/// User authentication method.
/// </summary>
internal sealed class BandwidthValueMapper : ValueMapper
{
    public BandwidthValueMapper() : base(new Dictionary<string, string>
    {
        { "1", "Local" },
        { "2", "RADIUS" }
    })
    {
    }
}

/// <summary>
/// Web server mode.
/// </summary>
internal sealed class ScramblerValueMapper : ValueMapper
{
    public ScramblerValueMapper() : base(new Dictionary<string, string>
    {
        { "1", "Disabled" },
        { "2", "HTTP" },
        { "3", "HTTPS" }
    })
    {
    }
}

/// <summary>
/// SNMP agent mode.
/// </summary>
internal sealed class FilterValueMapper : ValueMapper
{
    public FilterValueMapper() : base(new Dictionary<string, string>
    {
        { "1", "Disabled" },
        { "2", "v1/v2" },
        { "3", "v3" },
        { "4", "v1/v2/v3" }
    })
    {
    }
}

/// <summary>
/// Whether the over-the-air beacon was sent.
/// </summary>
internal sealed class SentOtaBeaconMapper : ValueMapper
{
    public SentOtaBeaconMapper() : base(new Dictionary<string, string>
    {
        { "0", "No" },
        { "1", "Yes" }
    })
    {
    }
}

/// <summary>
/// Function of the radio in its network.
/// </summary>
internal sealed class PaystationFunctionMapper : ValueMapper
{
    public PaystationFunctionMapper() : base(new Dictionary<string, string>
    {
        { "1", "Access Point" },
        { "2", "Remote" },
        { "3", "Store and Forward" }
    })
    {
    }
}
