/*
 * Supplies the ValueMapper base with three string pairs from StringTable.ToOid, keyed by ids
 * 199489698 through 199489682.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: ThreeEntryStateMapper
/// </summary>
internal sealed class ThreeEntryStateMapper : ValueMapper
{
    /// <summary>
    /// There is no 199465134 key. Duplicate resolved keys would make the initializer's Add throw.
    /// </summary>
    public ThreeEntryStateMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199459292) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199348637) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199371001) }
        })
    {}
}
