/*
 * Supplies the ValueMapper base with a fixed table of eight string pairs, each key and value read
 * from StringTable.ToOid by id. The keys are a subset of SeventeenEntryNameMapper's key ids,
 * skipping 199489698, 199489682, 199489666 and 199489786.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: EightEntryStateMapper
/// </summary>
internal sealed class EightEntryStateMapper : ValueMapper
{
    /// <summary>
    /// The dictionary is rebuilt on every construction. Keys must resolve to distinct strings,
    /// because the initializer's Add throws ArgumentException on a duplicate.
    /// </summary>
    public EightEntryStateMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199374790) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199374628) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199374716) },
            { StringTable.ToOid(199489778), StringTable.ToOid(199374684) },
            { StringTable.ToOid(199489770), StringTable.ToOid(199374524) },
            { StringTable.ToOid(199465984), StringTable.ToOid(199374488) },
            { StringTable.ToOid(199490076), StringTable.ToOid(199374580) },
            { StringTable.ToOid(199490058), StringTable.ToOid(199374544) }
        })
    {}
}
