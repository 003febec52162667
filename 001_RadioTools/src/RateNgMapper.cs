/*
 * Configures the ValueMapper base with nine StringTable key/text pairs and adds no behaviour.
 * ModemStateMapper and SiteSyncExtPulseTypeMapper follow the same key order in their shorter
 * tables.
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
using Regex = System.Text.RegularExpressions;
internal sealed class RateNgMapper : ValueMapper {
    /// <summary>
    /// Construction throws ArgumentException if any two keys resolve to the same string, since the
    /// initializer adds each pair through Dictionary.Add.
    /// </summary>
    public RateNgMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199465134), StringTable.ToOid(199363677)},
        {StringTable.ToOid(199489698), StringTable.ToOid(199350563)},
        {StringTable.ToOid(199489690), StringTable.ToOid(199350551)},
        {StringTable.ToOid(199489682), StringTable.ToOid(199350539)},
        {StringTable.ToOid(199489674), StringTable.ToOid(199350655)},
        {StringTable.ToOid(199489666), StringTable.ToOid(199350643)},
        {StringTable.ToOid(199489786), StringTable.ToOid(199350631)},
        {StringTable.ToOid(199489778), StringTable.ToOid(199350619)},
        {StringTable.ToOid(199489770), StringTable.ToOid(199350607)}
    })
    {
    }
}
