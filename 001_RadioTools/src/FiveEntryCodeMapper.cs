/*
 * Supplies the ValueMapper base with five string pairs from StringTable.ToOid, keyed by ids
 * 199489698 through 199489666. It has no 199465134 key, which FiveEntryStateMapper does have.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: FiveEntryCodeMapper
/// </summary>
internal sealed class FiveEntryCodeMapper : ValueMapper
{
    /// <summary>
    /// Each instance builds its own dictionary, and a duplicate resolved key would make Add throw
    /// ArgumentException.
    /// </summary>
    public FiveEntryCodeMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199372457) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199372445) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199372433) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199372421) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199372542) }
        })
    {}
}
