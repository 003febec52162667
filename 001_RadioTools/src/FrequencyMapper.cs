/*
 * Supplies the ValueMapper base with six string pairs from StringTable.ToOid.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class FrequencyMapper
    : ValueMapper
{
    /// <summary>
    /// The first three pairs equal ChannelMapper's whole table, and the first one also opens
    /// ModulationMapper's; the last key, 199360801, appears in no other mapper here.
    /// </summary>
    public FrequencyMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199475583) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199360979) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199360964) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199360825) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199360813) },
            { StringTable.ToOid(199360801), StringTable.ToOid(199360792) }
        })
    {
    }
}
