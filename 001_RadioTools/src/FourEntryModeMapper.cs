/*
 * Supplies the ValueMapper base with four string pairs from StringTable.ToOid, keyed by ids
 * 199465134 through 199489682.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: FourEntryModeMapper
/// </summary>
internal sealed class FourEntryModeMapper : ValueMapper
{
    /// <summary>
    /// Each value id is used in no other table here; duplicate resolved keys would make Add throw.
    /// </summary>
    public FourEntryModeMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199350454) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199350436) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199350422) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199350400) }
        })
    {}
}
