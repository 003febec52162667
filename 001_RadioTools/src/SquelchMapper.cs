/*
 * Gives the ValueMapper base four string pairs; the keys are the first four of the common
 * sequence, and the first value id matches the first value of GainMapper and ChannelStatusMapper.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class SquelchMapper
    : ValueMapper
{
    public SquelchMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199362426) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199364262) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199364250) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199364238) }
        })
    {
    }
}
