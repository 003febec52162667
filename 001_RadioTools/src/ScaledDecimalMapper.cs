/*
 * Multiplies the parsed decimal by a fixed factor near 0.0080586 and formats it with a table
 * format string; 1000 gives about 8.0586 before formatting.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: ScaledDecimalMapper
/// </summary>
internal sealed class ScaledDecimalMapper : IValueMapper
{
    public string FormatValue(string Value, MappingContext Context)
    {
        // decimal.Parse throws on null or non-numeric text.
        return (0.0080586080586080586080586080m * decimal.Parse(Value)).ToString(StringTable.ToOid(199351029));
    }

    public string ConvertToData(string Value, MappingContext Context)
    {
        throw new NotSupportedException();
    }
}
