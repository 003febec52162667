/*
 * Supplies the ValueMapper base with four string pairs from StringTable.ToOid, keyed by ids
 * 199465134 through 199489682.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: FourEntryUnitMapper
/// </summary>
internal sealed class FourEntryUnitMapper : ValueMapper
{
    /// <summary>
    /// Key 199465134 maps to id 199363677, the value SevenEntryCodeMapper gives key 199490076.
    /// </summary>
    public FourEntryUnitMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199363677) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199348529) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199348513) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199348502) }
        })
    {}
}
