/*
 * Supplies the ValueMapper base with two string pairs from StringTable.ToOid, keyed by ids
 * 199489698 and 199489690.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: TwoEntryLevelMapper
/// </summary>
internal sealed class TwoEntryLevelMapper : ValueMapper
{
    /// <summary>
    /// Value id 199348046 is also TwoEntryModeMapper's value for key 199465134.
    /// </summary>
    public TwoEntryLevelMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199348046) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199347901) }
        })
    {}
}
