/*
 * Passes the ValueMapper base two string pairs with keys 199465134 and 199489698 and value ids
 * used by no other mapper here.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class PulseMapper
    : ValueMapper
{
    public PulseMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199372577) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199372544) }
        })
    {
    }
}
