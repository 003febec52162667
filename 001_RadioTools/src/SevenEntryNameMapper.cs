/*
 * Supplies the ValueMapper base with seven string pairs from StringTable.ToOid, keyed by the first
 * seven ids of SeventeenEntryNameMapper's run, 199465134 through 199489786.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: SevenEntryNameMapper
/// </summary>
internal sealed class SevenEntryNameMapper : ValueMapper
{
    /// <summary>
    /// Value id 199346234, given here to key 199489698, is what SixEntryStatusMapper gives key
    /// 199465134. Keys must resolve distinctly.
    /// </summary>
    public SevenEntryNameMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199366022) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199346234) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199346215) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199346193) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199346301) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199346287) },
            { StringTable.ToOid(199489786), StringTable.ToOid(199470681) }
        })
    {}
}
