/*
 * Gives the ValueMapper base two string pairs on keys 199465134 and 199489698, with value ids
 * found in no other mapper here.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class TxStateMapper
    : ValueMapper
{
    public TxStateMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199373905) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199373895) }
        })
    {
    }
}
