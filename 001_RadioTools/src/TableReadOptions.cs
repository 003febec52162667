/*
 * A ValueMapper configured with three StringTable key/text pairs; it has no logic of its own.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
using Regex = System.Text.RegularExpressions;
internal sealed class TableReadOptions : ValueMapper {
    /// <summary>
    /// Uses the same three keys as DistanceValueMapper, in the same order, with different texts.
    /// </summary>
    public TableReadOptions() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199489698), StringTable.ToOid(199374406)},
        {StringTable.ToOid(199489690), StringTable.ToOid(199373241)},
        {StringTable.ToOid(199489682), StringTable.ToOid(199373234)}
    })
    {
    }
}
