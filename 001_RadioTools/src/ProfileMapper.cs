/*
 * Hands the ValueMapper base seven string pairs plus a defaultValue string, all read from
 * StringTable.ToOid.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class ProfileMapper
    : ValueMapper
{
    /// <summary>
    /// The table has no 199465134 key, and the defaultValue id 199491046 is the value
    /// DiagnosticsMapper gives that key; the first value id is also DataRateMapper's second value.
    /// </summary>
    public ProfileMapper()
        :
        base(new Dictionary<String, String>
             {
                 { StringTable.ToOid(199489698), StringTable.ToOid(199489762) },
                 { StringTable.ToOid(199489690), StringTable.ToOid(199489583) },
                 { StringTable.ToOid(199489682), StringTable.ToOid(199489564) },
                 { StringTable.ToOid(199489674), StringTable.ToOid(199489554) },
                 { StringTable.ToOid(199489666), StringTable.ToOid(199489661) },
                 { StringTable.ToOid(199489786), StringTable.ToOid(199489641) },
                 { StringTable.ToOid(199489778), StringTable.ToOid(199489624) }
             },
             defaultValue: StringTable.ToOid(199491046))
    {
    }
}
