/*
 * Reports a byte count as bits by parsing the text as a long and multiplying by 8, so "125"
 * becomes "1000".
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: BytesToBitsMapper
/// </summary>
internal sealed class BytesToBitsMapper : IValueMapper
{
    public string FormatValue(string Value, MappingContext Context)
    {
        long bytes;
        // Null, blank, fractional or non-numeric text fails to parse and returns Messages.NA
        // instead of throwing.
        if (!long.TryParse(Value, out bytes))
        {
            return JALVATRA.RadioTools.Constants.Messages.NA;
        }

        return (bytes * 8L).ToString();
    }

    public string ConvertToData(string Value, MappingContext Context)
    {
        throw new NotSupportedException();
    }
}
