/*
 * Supplies the ValueMapper base with five string pairs from StringTable.ToOid, keyed by ids
 * 199465134 through 199489674.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: FiveEntryStateMapper
/// </summary>
internal sealed class FiveEntryStateMapper : ValueMapper
{
    /// <summary>
    /// The 199465134 key maps to value id 199362426, the same pair NineEntryTrapMapper holds; keys
    /// must stay distinct or Add throws.
    /// </summary>
    public FiveEntryStateMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199362426) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199364458) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199364437) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199364421) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199364276) }
        })
    {}
}
