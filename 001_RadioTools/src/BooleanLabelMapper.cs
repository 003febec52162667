/*
 * Maps a raw value to one of two table strings: an exact, case-sensitive match with the string
 * from id 199371445 yields id 199371418, and anything else, null included, yields id 199491046.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: BooleanLabelMapper
/// </summary>
internal sealed class BooleanLabelMapper : IValueMapper
{
    public string FormatValue(string Value, MappingContext Context)
    {
        if (Value == StringTable.ToOid(199371445))
        {
            return StringTable.ToOid(199371418);
        }

        return StringTable.ToOid(199491046);
    }

    public string ConvertToData(string Value, MappingContext Context)
    {
        throw new NotSupportedException();
    }
}
