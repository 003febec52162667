/*
 * Passes the ValueMapper base five string pairs keyed by ids 199489698 through 199489666, with no
 * 199465134 entry; each value id is used by no other mapper here.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class ThresholdMapper
    : ValueMapper
{
    public ThresholdMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199370701) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199370688) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199370551) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199370538) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199370526) }
        })
    {
    }
}
