/*
 * Hands the ValueMapper base a fixed table of eight string pairs, both sides fetched from
 * StringTable.ToOid by id.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class AlarmMapper
    : ValueMapper
{
    /// <summary>
    /// Six of these key ids also key StatusCodeMapper, paired with other value ids there; a
    /// repeated key string would make the initializer's Add throw ArgumentException when the mapper
    /// is built.
    /// </summary>
    public AlarmMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199490076), StringTable.ToOid(199354117) },
            { StringTable.ToOid(199475925), StringTable.ToOid(199354233) },
            { StringTable.ToOid(199363992), StringTable.ToOid(199354221) },
            { StringTable.ToOid(199363823), StringTable.ToOid(199354209) },
            { StringTable.ToOid(199365326), StringTable.ToOid(199354197) },
            { StringTable.ToOid(199371810), StringTable.ToOid(199354185) },
            { StringTable.ToOid(199376119), StringTable.ToOid(199354045) },
            { StringTable.ToOid(199368110), StringTable.ToOid(199354033) }
        })
    {
    }
}
