/*
 * Formats only: the parsed number is divided by 1000 and formatted with a StringTable format, e.g.
 * "12500" becomes 12.5 before formatting. Converting back throws NotSupportedException.
 */
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using System;
internal sealed class VoltageMapper2 : IValueMapper {
    public VoltageMapper2()
    {
    }

    public string FormatValue(string value, MappingContext context)
    {
        // decimal.Parse uses the current culture and throws FormatException on non-numeric text.
        return (decimal.Parse(value) / 1000.0m).ToString(StringTable.ToOid(199351029));
    }

    public string ConvertToData(string value, MappingContext context)
    {
        throw new NotSupportedException();
    }
}
