/*
 * Gives the ValueMapper base four string pairs from StringTable.ToOid; the keys start at 199489698
 * with no 199465134 entry, and the last pair uses id 199489674 for both key and value.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class ChannelWidthMapper
    : ValueMapper
{
    public ChannelWidthMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199347895) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199347887) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199347879) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199489674) }
        })
    {
    }
}
