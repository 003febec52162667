/*
 * Hands the ValueMapper base a two-pair string table; its key ids, 199489698 and 199489690, also
 * key many of the other mappers' tables.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class ErrorCodeMapper
    : ValueMapper
{
    public ErrorCodeMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199348631) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199348619) }
        })
    {
    }
}
