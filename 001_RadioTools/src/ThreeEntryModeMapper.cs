/*
 * Supplies the ValueMapper base with three string pairs from StringTable.ToOid, keyed by ids
 * 199465134 through 199489690.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: ThreeEntryModeMapper
/// </summary>
internal sealed class ThreeEntryModeMapper : ValueMapper
{
    /// <summary>
    /// The table is rebuilt per instance, and duplicate resolved keys would throw
    /// ArgumentException.
    /// </summary>
    public ThreeEntryModeMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199366064) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199366073) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199370716) }
        })
    {}
}
