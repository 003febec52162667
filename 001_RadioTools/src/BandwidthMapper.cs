/*
 * Passes the ValueMapper base a three-pair string table from StringTable.ToOid ids that no other
 * mapper here uses; ToOid runs for every entry each time a BandwidthMapper is constructed.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class BandwidthMapper
    : ValueMapper
{
    public BandwidthMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199458978), StringTable.ToOid(199478954) },
            { StringTable.ToOid(199477451), StringTable.ToOid(199478119) },
            { StringTable.ToOid(199483897), StringTable.ToOid(199354317) }
        })
    {
    }
}
