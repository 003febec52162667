/*
 * Supplies the ValueMapper base with a two-entry StringTable table and defines no other members.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
internal sealed class ModeMapper : ValueMapper {
    /// <summary>
    /// Uses the same keys as PppModeMapper and DataModeMapper, each paired with different
    /// StringTable entries.
    /// </summary>
    public ModeMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199465134), StringTable.ToOid(199366022)},
        {StringTable.ToOid(199489698), StringTable.ToOid(199366136)}
    })
    {
    }
}
