/*
 * Supplies the ValueMapper base with four string pairs from StringTable.ToOid, keyed by ids
 * 199489698 through 199489674, as FourEntryTypeMapper is.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: FourEntryNameMapper
/// </summary>
internal sealed class FourEntryNameMapper : ValueMapper
{
    /// <summary>
    /// There is no 199465134 key. Duplicate resolved keys would make the initializer throw.
    /// </summary>
    public FourEntryNameMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199362522) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199362364) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199362340) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199362316) }
        })
    {}
}
