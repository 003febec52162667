/*
 * Gives the ValueMapper base four string pairs from StringTable.ToOid, keyed by ids 199489698 to
 * 199489674, which also key ThresholdMapper, VoltageMapper and ProfileMapper.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class EncryptionMapper
    : ValueMapper
{
    public EncryptionMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199374380) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199374370) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199374355) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199362125) }
        })
    {
    }
}
