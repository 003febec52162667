/*
 * Supplies the ValueMapper base with two string pairs from StringTable.ToOid, keyed by ids
 * 199465134 and 199489698.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: TwoEntryRoleMapper
/// </summary>
internal sealed class TwoEntryRoleMapper : ValueMapper
{
    /// <summary>
    /// Value id 199477384 is also ThreeEntryCodeMapper's value for key 199489690.
    /// </summary>
    public TwoEntryRoleMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199351295) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199477384) }
        })
    {}
}
