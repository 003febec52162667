/*
 * Supplies the ValueMapper base with four string pairs from StringTable.ToOid, keyed by ids
 * 199465134 through 199489682.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: FourEntryPortMapper
/// </summary>
internal sealed class FourEntryPortMapper : ValueMapper
{
    /// <summary>
    /// The table is built anew per instance, and duplicate resolved keys would throw
    /// ArgumentException.
    /// </summary>
    public FourEntryPortMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199350960) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199350949) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199350935) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199448498) }
        })
    {}
}
