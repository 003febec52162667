/*
 * Maps keys 199465134 and 199489698 to value ids 199366064 and 199366073, the same two strings
 * TimeoutFallbackMapper uses.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class TimeoutMapper
    : ValueMapper
{
    public TimeoutMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199366064) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199366073) }
        })
    {
    }
}
