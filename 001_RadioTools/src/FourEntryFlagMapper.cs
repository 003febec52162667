/*
 * Supplies the ValueMapper base with four string pairs from StringTable.ToOid, keyed by ids
 * 199465134 through 199489682, as FourEntryLevelMapper is.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: FourEntryFlagMapper
/// </summary>
internal sealed class FourEntryFlagMapper : ValueMapper
{
    /// <summary>
    /// Every construction rebuilds the table, and duplicate resolved keys would throw
    /// ArgumentException.
    /// </summary>
    public FourEntryFlagMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199372749) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199372743) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199372600) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199372589) }
        })
    {}
}
