/*
 * Configures the ValueMapper base with four StringTable key/text pairs and adds no members.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
internal sealed class NxDeviceModeMapper : ValueMapper {
    /// <summary>
    /// The keys are the first four of those HtModeMapper uses and the same four ThreeLevelMapper
    /// uses, each tied here to its own text.
    /// </summary>
    public NxDeviceModeMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199465134), StringTable.ToOid(199451496)},
        {StringTable.ToOid(199489698), StringTable.ToOid(199350175)},
        {StringTable.ToOid(199489690), StringTable.ToOid(199350153)},
        {StringTable.ToOid(199489682), StringTable.ToOid(199349639)}
    })
    {
    }
}
