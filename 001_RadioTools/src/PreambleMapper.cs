/*
 * Passes the ValueMapper base a two-pair table read from StringTable.ToOid, keyed by ids 199465134
 * and 199489698.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class PreambleMapper
    : ValueMapper
{
    public PreambleMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199362959) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199351659) }
        })
    {
    }
}
