/*
 * Gives the ValueMapper base two string pairs; the first pair is identical to DataRateMapper's
 * first pair.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class PowerLevelMapper
    : ValueMapper
{
    public PowerLevelMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199374264) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199374258) }
        })
    {
    }
}
