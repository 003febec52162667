/*
 * Supplies the ValueMapper base with two string pairs from StringTable.ToOid, keyed by ids
 * 199489698 and 199489690; duplicate resolved keys would throw.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: TwoEntryPortMapper
/// </summary>
internal sealed class TwoEntryPortMapper : ValueMapper
{
    public TwoEntryPortMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199351022) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199351005) }
        })
    {}
}
