/*
 * Configures the ValueMapper base with four StringTable key/text pairs and adds nothing else.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
internal sealed class ThreeLevelMapper : ValueMapper {
    /// <summary>
    /// Uses the same four keys as NxDeviceModeMapper in the same order, each tied to its own text.
    /// </summary>
    public ThreeLevelMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199465134), StringTable.ToOid(199477041)},
        {StringTable.ToOid(199489698), StringTable.ToOid(199368822)},
        {StringTable.ToOid(199489690), StringTable.ToOid(199368797)},
        {StringTable.ToOid(199489682), StringTable.ToOid(199368776)}
    })
    {
    }
}
