/*
 * Supplies the ValueMapper base with three string pairs from StringTable.ToOid, keyed by ids
 * 199465134 through 199489690.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: ThreeEntryCodeMapper
/// </summary>
internal sealed class ThreeEntryCodeMapper : ValueMapper
{
    /// <summary>
    /// Key 199489698 maps to id 199479106, the same pair ThreeEntryPortMapper holds.
    /// </summary>
    public ThreeEntryCodeMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199478119) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199479106) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199477384) }
        })
    {}
}
