/*
 * Builds a nine-pair string table from StringTable.ToOid ids for the ValueMapper base.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class ProtocolMapper
    : ValueMapper
{
    /// <summary>
    /// ToOid is evaluated for all eighteen ids every time the constructor runs, and a key string
    /// repeated among them would make construction throw ArgumentException; the keys follow the
    /// common run from 199465134 to 199489770.
    /// </summary>
    public ProtocolMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199348774) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199348758) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199348742) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199348844) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199348826) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199351742) },
            { StringTable.ToOid(199489786), StringTable.ToOid(199351709) },
            { StringTable.ToOid(199489778), StringTable.ToOid(199372808) },
            { StringTable.ToOid(199489770), StringTable.ToOid(199351702) }
        })
    {
    }
}
