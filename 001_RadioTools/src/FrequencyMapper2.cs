/*
 * Renders a 16-character value as a frequency base and step in the form "base + n * step"; parsing
 * text back is not supported.
 */
using System;

using JALVATRA.RadioTools.Devices.v2.Mappers;
using Utilities = JALVATRA.RadioTools.Utilities;

// 64bit Mappers

class FrequencyMapper2 : IValueMapper
{
    public string FormatValue(string value, MappingContext context)
    {
        // Characters 0–7 and 8–15 each go through Utilities.Hex.ConvertToInt64 and are divided by
        // 1,000,000. An integer of 145500000 prints as 145.5, with trailing zeros dropped and at
        // most six decimals. A value shorter than 16 characters makes Substring throw.
        return string.Format(
            "{0} + n * {1}",
            (Utilities.Hex.ConvertToInt64(value.Substring(0, 8)) / 1000000.0)
                .ToString("0.######"),
            (Utilities.Hex.ConvertToInt64(value.Substring(8, 8)) / 1000000.0)
                .ToString("0.######"));
    }

    public string ConvertToData(string value, MappingContext context)
    {
        // Any call throws, so this mapper can only be used for display.
        throw new NotSupportedException();
    }
}
