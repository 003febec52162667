/*
 * Sets up the ValueMapper base with fourteen key/text pairs drawn from StringTable, the longest
 * table among these mappers. It defines no further behaviour.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
internal sealed class ModulationMapper2 : ValueMapper {
    /// <summary>
    /// Only the first two keys also appear as keys in other mappers, and the first pair matches
    /// ModemTypeValueMapper and RrcStateMapper exactly. If two keys resolve to equal strings,
    /// Dictionary.Add throws ArgumentException while the constructor runs.
    /// </summary>
    public ModulationMapper2() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199465134), StringTable.ToOid(199491046)},
        {StringTable.ToOid(199489674), StringTable.ToOid(199346409)},
        {StringTable.ToOid(199360801), StringTable.ToOid(199346402)},
        {StringTable.ToOid(199364056), StringTable.ToOid(199346268)},
        {StringTable.ToOid(199374727), StringTable.ToOid(199346390)},
        {StringTable.ToOid(199374823), StringTable.ToOid(199346256)},
        {StringTable.ToOid(199376294), StringTable.ToOid(199346246)},
        {StringTable.ToOid(199376265), StringTable.ToOid(199347127)},
        {StringTable.ToOid(199376368), StringTable.ToOid(199347108)},
        {StringTable.ToOid(199376348), StringTable.ToOid(199347092)},
        {StringTable.ToOid(199376321), StringTable.ToOid(199347082)},
        {StringTable.ToOid(199461572), StringTable.ToOid(199347194)},
        {StringTable.ToOid(199461398), StringTable.ToOid(199347178)},
        {StringTable.ToOid(199376138), StringTable.ToOid(199347162)}
    })
    {
    }
}
