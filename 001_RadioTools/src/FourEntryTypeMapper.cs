/*
 * Supplies the ValueMapper base with four string pairs from StringTable.ToOid, keyed by ids
 * 199489698 through 199489674, as FourEntryNameMapper is.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: FourEntryTypeMapper
/// </summary>
internal sealed class FourEntryTypeMapper : ValueMapper
{
    /// <summary>
    /// There is no 199465134 key. Duplicate resolved keys would make Add throw.
    /// </summary>
    public FourEntryTypeMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199362099) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199362125) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199347283) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199347265) }
        })
    {}
}
