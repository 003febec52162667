/*
 * Supplies the ValueMapper base with six string pairs from StringTable.ToOid, keyed by ids
 * 199465134 through 199489666.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: SixEntryStatusMapper
/// </summary>
internal sealed class SixEntryStatusMapper : ValueMapper
{
    /// <summary>
    /// Key 199465134 maps to id 199346234, the value SevenEntryNameMapper gives key 199489698. Keys
    /// must resolve to distinct strings.
    /// </summary>
    public SixEntryStatusMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199346234) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199362828) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199347146) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199346996) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199347904) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199346979) }
        })
    {}
}
