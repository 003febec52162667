/*
 * Gives the ValueMapper base three string pairs whose ids are identical to the first three pairs
 * of FrequencyMapper's table.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class ChannelMapper
    : ValueMapper
{
    public ChannelMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199475583) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199360979) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199360964) }
        })
    {
    }
}
