/*
 * Supplies the ValueMapper base with nine string pairs from StringTable.ToOid. Eight keys follow
 * the run 199465134 through 199489778 seen in SeventeenEntryNameMapper, and the ninth, 199363054,
 * appears in no other table here.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: NineEntryTrapMapper
/// </summary>
internal sealed class NineEntryTrapMapper : ValueMapper
{
    /// <summary>
    /// Key 199465134 maps to value id 199362426, as in FiveEntryStateMapper; keys must stay
    /// distinct or Add throws.
    /// </summary>
    public NineEntryTrapMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199362426) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199349483) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199349471) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199349459) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199460552) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199349447) },
            { StringTable.ToOid(199489786), StringTable.ToOid(199349307) },
            { StringTable.ToOid(199489778), StringTable.ToOid(199349295) },
            { StringTable.ToOid(199363054), StringTable.ToOid(199475583) }
        })
    {}
}
