/*
 * Gives the ValueMapper base five string pairs from StringTable.ToOid ids; the first pair is the
 * same as the first pair of ChannelMapper and FrequencyMapper, while the other four value ids are
 * used only here.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class ModulationMapper
    : ValueMapper
{
    public ModulationMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199475583) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199350518) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199350507) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199350495) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199350483) }
        })
    {
    }
}
