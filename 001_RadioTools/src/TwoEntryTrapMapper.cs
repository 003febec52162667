/*
 * Supplies the ValueMapper base with two string pairs from StringTable.ToOid, keyed by ids
 * 199465134 and 199489698.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: TwoEntryTrapMapper
/// </summary>
internal sealed class TwoEntryTrapMapper : ValueMapper
{
    /// <summary>
    /// The pair 199465134 to 199374264 matches SeventeenEntryNameMapper's first entry.
    /// </summary>
    public TwoEntryTrapMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199374264) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199374732) }
        })
    {}
}
