/*
 * Formats only: FormatValue hands the raw value to the helper's CheckForHexEncodedString, and
 * converting back always throws NotSupportedException.
 */
using System;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using Constants = JALVATRA.RadioTools.Constants;
using Messages = JALVATRA.RadioTools.Constants.Messages;
internal sealed class SystemDescriptionMapper : IValueMapper {
    public SystemDescriptionMapper()
    {
    }

    public string FormatValue(string value, MappingContext context)
    {
        return FreeWaveHelper.CheckForHexEncodedString(value);
    }

    public string ConvertToData(string value, MappingContext context)
    {
        throw new NotSupportedException();
    }
}
