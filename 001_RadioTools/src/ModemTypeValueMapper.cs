/*
 * Gives the ValueMapper base three StringTable key/text pairs and adds nothing else.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
internal sealed class ModemTypeValueMapper : ValueMapper {
    /// <summary>
    /// The first pair is identical, key and text alike, to the first pair of ModulationMapper2 and
    /// RrcStateMapper.
    /// </summary>
    public ModemTypeValueMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199465134), StringTable.ToOid(199491046)},
        {StringTable.ToOid(199489698), StringTable.ToOid(199464480)},
        {StringTable.ToOid(199489690), StringTable.ToOid(199464572)}
    })
    {
    }
}
