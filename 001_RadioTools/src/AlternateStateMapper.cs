/*
 * Configures the ValueMapper base with a fixed two-entry table of StringTable strings and adds no
 * behaviour of its own.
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
internal sealed class AlternateStateMapper : ValueMapper {
    /// <summary>
    /// The collection initializer calls Dictionary.Add, so two equal keys would throw
    /// ArgumentException as soon as the mapper is constructed.
    /// </summary>
    public AlternateStateMapper() : base(new Dictionary<string, string>() {
        {StringTable.ToOid(199489698), StringTable.ToOid(199374732)},
        {StringTable.ToOid(199489690), StringTable.ToOid(199374264)}
    })
    {
    }
}
