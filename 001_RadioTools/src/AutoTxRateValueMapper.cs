/*
 * Builds a ValueMapper over a fixed two-entry table of StringTable texts. All formatting and
 * conversion are inherited from the base class.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
internal sealed class AutoTxRateValueMapper : ValueMapper {
    /// <summary>
    /// EnabledStateMapper uses these same two texts but pairs the second one with a different key.
    /// </summary>
    public AutoTxRateValueMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199465134), StringTable.ToOid(199370716)},
        {StringTable.ToOid(199489698), StringTable.ToOid(199371166)}
    })
    {
    }
}
