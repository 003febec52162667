/*
 * Supplies the ValueMapper base with 17 string pairs from StringTable.ToOid. Its keys, 199465134
 * through 199360801, are the run that ManyEntryOidMapper starts with and that several smaller
 * tables take prefixes of. Their values differ, so the same raw key renders differently depending
 * on the mapper chosen.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: SeventeenEntryNameMapper
/// </summary>
internal sealed class SeventeenEntryNameMapper : ValueMapper
{
    /// <summary>
    /// The pair 199465134 to 199374264 also appears in TwoEntryTrapMapper. All 34 lookups run on
    /// each construction, and a duplicate resolved key would make Add throw ArgumentException.
    /// </summary>
    public SeventeenEntryNameMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199374264) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199373960) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199374077) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199374070) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199374059) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199374044) },
            { StringTable.ToOid(199489786), StringTable.ToOid(199374033) },
            { StringTable.ToOid(199489778), StringTable.ToOid(199374026) },
            { StringTable.ToOid(199489770), StringTable.ToOid(199373887) },
            { StringTable.ToOid(199465984), StringTable.ToOid(199373872) },
            { StringTable.ToOid(199490076), StringTable.ToOid(199373861) },
            { StringTable.ToOid(199490058), StringTable.ToOid(199373849) },
            { StringTable.ToOid(199490160), StringTable.ToOid(199373837) },
            { StringTable.ToOid(199490143), StringTable.ToOid(199373825) },
            { StringTable.ToOid(199490117), StringTable.ToOid(199373941) },
            { StringTable.ToOid(199460257), StringTable.ToOid(199373929) },
            { StringTable.ToOid(199360801), StringTable.ToOid(199373917) }
        })
    {}
}
