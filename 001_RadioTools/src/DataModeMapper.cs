/*
 * Hands the ValueMapper base a fixed table of two StringTable key/text pairs. The subclass only
 * fixes which text belongs to which key.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
internal sealed class DataModeMapper : ValueMapper {
    /// <summary>
    /// Uses the same two keys as ActivationMapper, ModeMapper and PppModeMapper, each with its own
    /// texts.
    /// </summary>
    public DataModeMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199465134), StringTable.ToOid(199349019)},
        {StringTable.ToOid(199489698), StringTable.ToOid(199349000)}
    })
    {
    }
}
