/*
 * Feeds the ValueMapper base a seven-entry table of StringTable key/text pairs. The class has no
 * logic beyond this table.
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
internal sealed class ModemStateMapper : ValueMapper {
    /// <summary>
    /// The seven keys appear in the same order as the first seven keys of RateNgMapper, and only
    /// the texts differ. A duplicated key would throw ArgumentException when the constructor runs.
    /// </summary>
    public ModemStateMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199465134), StringTable.ToOid(199475583)},
        {StringTable.ToOid(199489698), StringTable.ToOid(199346891)},
        {StringTable.ToOid(199489690), StringTable.ToOid(199346743)},
        {StringTable.ToOid(199489682), StringTable.ToOid(199346727)},
        {StringTable.ToOid(199489674), StringTable.ToOid(199346702)},
        {StringTable.ToOid(199489666), StringTable.ToOid(199366131)},
        {StringTable.ToOid(199489786), StringTable.ToOid(199346691)}
    })
    {
    }
}
