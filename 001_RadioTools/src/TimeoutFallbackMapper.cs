/*
 * Uses TimeoutMapper's two value ids: 199366073 as the value of its single pair and 199366064 as
 * the defaultValue argument to the ValueMapper base.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class TimeoutFallbackMapper
    : ValueMapper
{
    public TimeoutFallbackMapper()
        :
        base(new Dictionary<String, String>
             {
                 { StringTable.ToOid(199489698), StringTable.ToOid(199366073) }
             },
             defaultValue: StringTable.ToOid(199366064))
    {
    }
}
