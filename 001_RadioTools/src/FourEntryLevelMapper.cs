/*
 * Supplies the ValueMapper base with four string pairs from StringTable.ToOid, keyed by ids
 * 199465134 through 199489682.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: FourEntryLevelMapper
/// </summary>
internal sealed class FourEntryLevelMapper : ValueMapper
{
    /// <summary>
    /// Key 199465134 maps to id 199477041, the same string FlagsMapper returns when none of its
    /// bits is set.
    /// </summary>
    public FourEntryLevelMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199477041) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199369714) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199369697) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199369684) }
        })
    {}
}
