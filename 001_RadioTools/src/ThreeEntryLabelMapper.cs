/*
 * Supplies the ValueMapper base with three string pairs from StringTable.ToOid, keyed by ids
 * 199489698, 199489690 and 199489674.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: ThreeEntryLabelMapper
/// </summary>
internal sealed class ThreeEntryLabelMapper : ValueMapper
{
    /// <summary>
    /// Key 199489682 is skipped, so a raw value matching it finds no entry here.
    /// </summary>
    public ThreeEntryLabelMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199423855) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199371059) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199398953) }
        })
    {}
}
