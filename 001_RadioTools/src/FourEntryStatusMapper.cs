/*
 * Supplies the ValueMapper base with four string pairs from StringTable.ToOid, keyed by ids
 * 199465134 through 199489682.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: FourEntryStatusMapper
/// </summary>
internal sealed class FourEntryStatusMapper : ValueMapper
{
    /// <summary>
    /// Two values are reused: id 199491046 is BooleanLabelMapper's non-match result, and id
    /// 199478273 is EmptyStatusMapper's empty result.
    /// </summary>
    public FourEntryStatusMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199491046) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199349392) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199478273) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199349382) }
        })
    {}
}
