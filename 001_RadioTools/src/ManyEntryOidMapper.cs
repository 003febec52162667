/*
 * Supplies the ValueMapper base with the largest fixed table here, 31 string pairs, each key and
 * value read from StringTable.ToOid by id. Its first 17 keys are the same ids, in the same order,
 * as SeventeenEntryNameMapper's keys. Every value id differs from that table's, so the two mappers
 * render the same key differently. The remaining 14 keys, 199360706 through 199363992, appear in
 * no other mapper here.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: ManyEntryOidMapper
/// </summary>
internal sealed class ManyEntryOidMapper : ValueMapper
{
    /// <summary>
    /// All 62 ToOid lookups run each time the constructor runs. Keys must resolve to distinct
    /// strings, because the initializer's Add throws ArgumentException on a duplicate. Adding a
    /// pair means adding both ids here. Lookups by key do not depend on the order of the entries.
    /// </summary>
    public ManyEntryOidMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199352219) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199352207) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199352195) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199352311) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199352299) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199352287) },
            { StringTable.ToOid(199489786), StringTable.ToOid(199352275) },
            { StringTable.ToOid(199489778), StringTable.ToOid(199352263) },
            { StringTable.ToOid(199489770), StringTable.ToOid(199352123) },
            { StringTable.ToOid(199465984), StringTable.ToOid(199352111) },
            { StringTable.ToOid(199490076), StringTable.ToOid(199352099) },
            { StringTable.ToOid(199490058), StringTable.ToOid(199352086) },
            { StringTable.ToOid(199490160), StringTable.ToOid(199352069) },
            { StringTable.ToOid(199490143), StringTable.ToOid(199352184) },
            { StringTable.ToOid(199490117), StringTable.ToOid(199352175) },
            { StringTable.ToOid(199460257), StringTable.ToOid(199352162) },
            { StringTable.ToOid(199360801), StringTable.ToOid(199352145) },
            { StringTable.ToOid(199360706), StringTable.ToOid(199352132) },
            { StringTable.ToOid(199360558), StringTable.ToOid(199351995) },
            { StringTable.ToOid(199360538), StringTable.ToOid(199351982) },
            { StringTable.ToOid(199475925), StringTable.ToOid(199351965) },
            { StringTable.ToOid(199361186), StringTable.ToOid(199351952) },
            { StringTable.ToOid(199361154), StringTable.ToOid(199351943) },
            { StringTable.ToOid(199361269), StringTable.ToOid(199352058) },
            { StringTable.ToOid(199361236), StringTable.ToOid(199352041) },
            { StringTable.ToOid(199361079), StringTable.ToOid(199352028) },
            { StringTable.ToOid(199361045), StringTable.ToOid(199352019) },
            { StringTable.ToOid(199361146), StringTable.ToOid(199352006) },
            { StringTable.ToOid(199361115), StringTable.ToOid(199351861) },
            { StringTable.ToOid(199364024), StringTable.ToOid(199351848) },
            { StringTable.ToOid(199363992), StringTable.ToOid(199351839) }
        })
    {}
}
