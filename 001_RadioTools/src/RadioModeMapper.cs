/*
 * Gives the ValueMapper base three string pairs; the first value id, 199460726, is also one of
 * DiagnosticsMapper's values.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class RadioModeMapper
    : ValueMapper
{
    public RadioModeMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199460726) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199349989) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199373206) }
        })
    {
    }
}
