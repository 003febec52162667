/*
 * Gives the ValueMapper base two StringTable key/text pairs and defines no members.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Collections;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
internal sealed class ToggleMapper : ValueMapper {
    /// <summary>
    /// The text of the first pair is the same StringTable entry that
    /// BooleanValueMapper.ConvertToData compares against.
    /// </summary>
    public ToggleMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199489698), StringTable.ToOid(199460709)},
        {StringTable.ToOid(199489690), StringTable.ToOid(199372761)}
    })
    {
    }
}
