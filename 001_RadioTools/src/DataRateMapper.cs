/*
 * Passes the ValueMapper base seven string pairs read from StringTable.ToOid.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class DataRateMapper
    : ValueMapper
{
    /// <summary>
    /// The keys are the same seven ids GainMapper uses; the first pair equals PowerLevelMapper's
    /// first pair, and value id 199489762 is also ProfileMapper's first value.
    /// </summary>
    public DataRateMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199374264) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199489762) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199347045) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199347031) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199347011) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199346861) },
            { StringTable.ToOid(199489786), StringTable.ToOid(199346850) }
        })
    {
    }
}
