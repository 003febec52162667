/*
 * Supplies the ValueMapper base with three string pairs from StringTable.ToOid, keyed by ids
 * 199465134 through 199489690.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: ThreeEntryRoleMapper
/// </summary>
internal sealed class ThreeEntryRoleMapper : ValueMapper
{
    /// <summary>
    /// The table is rebuilt per instance, and duplicate resolved keys would throw
    /// ArgumentException.
    /// </summary>
    public ThreeEntryRoleMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199351575) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199351560) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199351669) }
        })
    {}
}
