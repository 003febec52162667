using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Lookup table from raw modem status codes to display text; all behaviour comes from the
/// ValueMapper base class.
/// </summary>
internal sealed class ModemStatusMapper
    : ValueMapper
{
    /// <summary>
    /// Keys must be unique or the dictionary initializer throws when the mapper is constructed.
    /// </summary>
    public ModemStatusMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199346234) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199362828) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199347146) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199346996) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199347904) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199346979) }
        })
    {
    }
}
