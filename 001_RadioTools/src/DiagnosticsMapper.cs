/*
 * Passes the ValueMapper base a sixteen-pair string table whose keys and values all come from
 * StringTable.ToOid ids.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// The first ten keys match ConfigStatusMapper's, and four later keys (199490076, 199490058,
/// 199490160, 199490143) also key StatusCodeMapper entries.
/// </summary>
internal sealed class DiagnosticsMapper
    : ValueMapper
{
    /// <summary>
    /// Several value ids are shared: 199491046 is ProfileMapper's defaultValue, 199460726 is
    /// RadioModeMapper's first value and 199362828 is ModemStatusMapper's second value; ToOid is
    /// called for all 32 ids at every construction.
    /// </summary>
    public DiagnosticsMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199491046) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199363009) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199362867) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199460726) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199362851) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199362828) },
            { StringTable.ToOid(199489786), StringTable.ToOid(199362941) },
            { StringTable.ToOid(199489778), StringTable.ToOid(199362931) },
            { StringTable.ToOid(199489770), StringTable.ToOid(199362908) },
            { StringTable.ToOid(199465984), StringTable.ToOid(199362747) },
            { StringTable.ToOid(199490076), StringTable.ToOid(199362700) },
            { StringTable.ToOid(199490058), StringTable.ToOid(199362812) },
            { StringTable.ToOid(199490160), StringTable.ToOid(199362783) },
            { StringTable.ToOid(199490143), StringTable.ToOid(199362612) },
            { StringTable.ToOid(199490117), StringTable.ToOid(199362597) },
            { StringTable.ToOid(199460257), StringTable.ToOid(199362579) }
        })
    {
    }
}
