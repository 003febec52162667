/*
 * Supplies the ValueMapper base with five StringTable key/text pairs; the class has no other
 * members.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
using Regex = System.Text.RegularExpressions;
internal sealed class RrcStateMapper : ValueMapper {
    /// <summary>
    /// Has the same five keys as HtModeMapper, and its first pair matches ModemTypeValueMapper and
    /// ModulationMapper2 exactly.
    /// </summary>
    public RrcStateMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199465134), StringTable.ToOid(199491046)},
        {StringTable.ToOid(199489698), StringTable.ToOid(199346348)},
        {StringTable.ToOid(199489690), StringTable.ToOid(199346337)},
        {StringTable.ToOid(199489682), StringTable.ToOid(199372633)},
        {StringTable.ToOid(199489674), StringTable.ToOid(199346327)}
    })
    {
    }
}
