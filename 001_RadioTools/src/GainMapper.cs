/*
 * Gives the ValueMapper base seven string pairs built from StringTable.ToOid ids.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class GainMapper
    : ValueMapper
{
    /// <summary>
    /// The key ids match DataRateMapper's seven; the first value id, 199362426, is also the first
    /// value of ChannelStatusMapper and SquelchMapper.
    /// </summary>
    public GainMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199362426) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199351826) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199351809) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199351927) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199351910) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199351894) },
            { StringTable.ToOid(199489786), StringTable.ToOid(199351873) }
        })
    {
    }
}
