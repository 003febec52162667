/*
 * Supplies the ValueMapper base with five StringTable key/text pairs and adds no members.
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
using Newtonsoft = Newtonsoft.Json;
using Regex = System.Text.RegularExpressions;
internal sealed class StandardValueMapper : ValueMapper {
    /// <summary>
    /// The five keys are the same, in the same order, as SiteSyncExtPulseTypeMapper's first five,
    /// though the texts differ. Equal keys would make the constructor throw ArgumentException.
    /// </summary>
    public StandardValueMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199489698), StringTable.ToOid(199348184)},
        {StringTable.ToOid(199489690), StringTable.ToOid(199348169)},
        {StringTable.ToOid(199489682), StringTable.ToOid(199348030)},
        {StringTable.ToOid(199489674), StringTable.ToOid(199348015)},
        {StringTable.ToOid(199489666), StringTable.ToOid(199347999)}
    })
    {
    }
}
