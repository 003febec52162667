/*
 * Supplies the ValueMapper base with three string pairs from StringTable.ToOid, keyed by ids
 * 199489698 through 199489682.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: ThreeEntryUnitMapper
/// </summary>
internal sealed class ThreeEntryUnitMapper : ValueMapper
{
    /// <summary>
    /// The table is rebuilt per instance, and duplicate resolved keys would throw
    /// ArgumentException.
    /// </summary>
    public ThreeEntryUnitMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199361023) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199361005) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199360995) }
        })
    {}
}
