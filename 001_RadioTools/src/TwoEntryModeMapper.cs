/*
 * Despite the name, it supplies three string pairs from StringTable.ToOid, keyed by ids 199465134
 * through 199489690.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: TwoEntryModeMapper
/// </summary>
internal sealed class TwoEntryModeMapper : ValueMapper
{
    /// <summary>
    /// Value id 199348046 for key 199465134 is TwoEntryLevelMapper's value for key 199489698.
    /// </summary>
    public TwoEntryModeMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199348046) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199346311) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199346426) }
        })
    {}
}
