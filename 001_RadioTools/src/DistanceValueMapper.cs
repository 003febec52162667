/*
 * Sets up the ValueMapper base with a three-entry table of StringTable strings and adds no members
 * of its own.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
internal sealed class DistanceValueMapper : ValueMapper {
    /// <summary>
    /// These three keys are also the first three keys, in order, of StandardValueMapper,
    /// TableReadOptions and SiteSyncExtPulseTypeMapper.
    /// </summary>
    public DistanceValueMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199489698), StringTable.ToOid(199372617)},
        {StringTable.ToOid(199489690), StringTable.ToOid(199372473)},
        {StringTable.ToOid(199489682), StringTable.ToOid(199365869)}
    })
    {
    }
}
