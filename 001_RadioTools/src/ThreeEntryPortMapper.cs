/*
 * Supplies the ValueMapper base with three string pairs from StringTable.ToOid, keyed by ids
 * 199489698 through 199489682.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: ThreeEntryPortMapper
/// </summary>
internal sealed class ThreeEntryPortMapper : ValueMapper
{
    /// <summary>
    /// Key 199489698 maps to id 199479106, as in ThreeEntryCodeMapper.
    /// </summary>
    public ThreeEntryPortMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199479106) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199372530) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199372517) }
        })
    {}
}
