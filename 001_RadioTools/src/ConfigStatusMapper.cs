/*
 * Builds a ten-pair string table from StringTable.ToOid ids and passes it to the ValueMapper base;
 * the class has no behaviour of its own.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class ConfigStatusMapper
    : ValueMapper
{
    /// <summary>
    /// Its ten key ids are the same, in the same order, as DiagnosticsMapper's first ten, while
    /// every value id differs from the values in that table.
    /// </summary>
    public ConfigStatusMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199363677) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199348487) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199348513) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199348594) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199348573) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199348544) },
            { StringTable.ToOid(199489786), StringTable.ToOid(199348401) },
            { StringTable.ToOid(199489778), StringTable.ToOid(199348381) },
            { StringTable.ToOid(199489770), StringTable.ToOid(199348365) },
            { StringTable.ToOid(199465984), StringTable.ToOid(199348354) }
        })
    {
    }
}
