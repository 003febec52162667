/*
 * Builds a six-pair table from StringTable.ToOid ids for the ValueMapper base.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class VoltageMapper
    : ValueMapper
{
    /// <summary>
    /// The keys are the common run 199489698 through 199489786 without 199465134, and each value id
    /// appears in no other mapper here.
    /// </summary>
    public VoltageMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199484761) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199365928) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199365899) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199366010) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199365982) },
            { StringTable.ToOid(199489786), StringTable.ToOid(199365803) }
        })
    {
    }
}
