/*
 * Gives the ValueMapper base a two-entry table plus one extra argument, and defines nothing else.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
internal sealed class EnabledStateMapper : ValueMapper {
    /// <summary>
    /// The extra constructor argument is the same StringTable entry as the text of the first pair.
    /// </summary>
    public EnabledStateMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199465134), StringTable.ToOid(199370716)},
        {StringTable.ToOid(199489690), StringTable.ToOid(199371166)}
    }, StringTable.ToOid(199370716))
    {
    }
}
