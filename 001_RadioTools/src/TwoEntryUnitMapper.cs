/*
 * Supplies the ValueMapper base with two string pairs from StringTable.ToOid, keyed by ids
 * 199465134 and 199489698; duplicate resolved keys would throw.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: TwoEntryUnitMapper
/// </summary>
internal sealed class TwoEntryUnitMapper : ValueMapper
{
    public TwoEntryUnitMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199371346) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199371335) }
        })
    {}
}
