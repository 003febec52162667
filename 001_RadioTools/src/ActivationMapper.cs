/*
 * Supplies the ValueMapper base with a fixed two-entry table of StringTable key/text pairs. All
 * mapping behaviour is inherited from that base.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
internal sealed class ActivationMapper : ValueMapper {
    /// <summary>
    /// The same two keys also serve ActivationMapper's siblings DataModeMapper, ModeMapper and
    /// PppModeMapper, each pairing them with other texts.
    /// </summary>
    public ActivationMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199465134), StringTable.ToOid(199353928)},
        {StringTable.ToOid(199489698), StringTable.ToOid(199352767)}
    })
    {
    }
}
