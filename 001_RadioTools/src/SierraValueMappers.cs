using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Whether PAP authentication is requested.
/// </summary>
internal sealed class OffsetValueMapper : ValueMapper
{
    public OffsetValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Disabled" },
        { "1", "Enabled" }
    })
    {
    }
}
