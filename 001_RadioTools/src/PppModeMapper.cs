/*
 * Provides the ValueMapper base with two StringTable key/text pairs and defines nothing else.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
internal sealed class PppModeMapper : ValueMapper {
    /// <summary>
    /// These are the keys ModeMapper, DataModeMapper and ActivationMapper also use, here paired
    /// with different texts.
    /// </summary>
    public PppModeMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199465134), StringTable.ToOid(199460726)},
        {StringTable.ToOid(199489698), StringTable.ToOid(199351614)}
    })
    {
    }
}
