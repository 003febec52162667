/*
 * Supplies the ValueMapper base with two string pairs from StringTable.ToOid, keyed by ids
 * 199489698 and 199489690; duplicate resolved keys would throw.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: TwoEntryNameMapper
/// </summary>
internal sealed class TwoEntryNameMapper : ValueMapper
{
    public TwoEntryNameMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199349889) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199350005) }
        })
    {}
}
