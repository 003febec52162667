/*
 * Builds a ValueMapper over four key/text pairs taken from StringTable. The subclass contributes
 * only this table.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
internal sealed class ErrorCountValueMapper : ValueMapper {
    /// <summary>
    /// The four keys run in the same order as the first four keys of StandardValueMapper and
    /// SiteSyncExtPulseTypeMapper, each with its own text.
    /// </summary>
    public ErrorCountValueMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199489698), StringTable.ToOid(199365640)},
        {StringTable.ToOid(199489690), StringTable.ToOid(199365756)},
        {StringTable.ToOid(199489682), StringTable.ToOid(199365744)},
        {StringTable.ToOid(199489674), StringTable.ToOid(199365732)}
    })
    {
    }
}
