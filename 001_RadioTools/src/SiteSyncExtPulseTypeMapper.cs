/*
 * Gives the ValueMapper base seven StringTable key/text pairs and defines nothing else.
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
internal sealed class SiteSyncExtPulseTypeMapper : ValueMapper {
    /// <summary>
    /// It does not start with the key that ModemStateMapper and RateNgMapper place first. Its seven
    /// keys equal RateNgMapper's second through eighth keys, in order, each with its own text here.
    /// </summary>
    public SiteSyncExtPulseTypeMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199489698), StringTable.ToOid(199363408)},
        {StringTable.ToOid(199489690), StringTable.ToOid(199363260)},
        {StringTable.ToOid(199489682), StringTable.ToOid(199363248)},
        {StringTable.ToOid(199489674), StringTable.ToOid(199363236)},
        {StringTable.ToOid(199489666), StringTable.ToOid(199363224)},
        {StringTable.ToOid(199489786), StringTable.ToOid(199363212)},
        {StringTable.ToOid(199489778), StringTable.ToOid(199363200)}
    })
    {
    }
}
