/*
 * Configures the ValueMapper base with five key/text pairs from StringTable and inherits all
 * behaviour.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
internal sealed class HtModeMapper : ValueMapper {
    /// <summary>
    /// The keys match the first five of ModemStateMapper and RateNgMapper, in order. A repeated key
    /// would make Dictionary.Add throw during construction.
    /// </summary>
    public HtModeMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199465134), StringTable.ToOid(199351309)},
        {StringTable.ToOid(199489698), StringTable.ToOid(199351302)},
        {StringTable.ToOid(199489690), StringTable.ToOid(199351414)},
        {StringTable.ToOid(199489682), StringTable.ToOid(199351399)},
        {StringTable.ToOid(199489674), StringTable.ToOid(199351378)}
    })
    {
    }
}
