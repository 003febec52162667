/*
 * Supplies the ValueMapper base with eight string pairs looked up through StringTable.ToOid.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class ChannelStatusMapper
    : ValueMapper
{
    /// <summary>
    /// The key ids follow the same sequence as the first eight keys of ConfigStatusMapper and
    /// DiagnosticsMapper; the first value id, 199362426, is also the first value of GainMapper and
    /// SquelchMapper.
    /// </summary>
    public ChannelStatusMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199362426) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199362415) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199362400) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199362388) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199362376) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199362236) },
            { StringTable.ToOid(199489786), StringTable.ToOid(199362224) },
            { StringTable.ToOid(199489778), StringTable.ToOid(199362212) }
        })
    {
    }
}
