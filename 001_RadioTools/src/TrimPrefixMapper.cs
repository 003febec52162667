/*
 * Removes every occurrence of a table string, not only a leading one, then trims leading
 * whitespace. Trailing whitespace stays, and a null value throws.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: TrimPrefixMapper
/// </summary>
internal sealed class TrimPrefixMapper : IValueMapper
{
    public string FormatValue(string Value, MappingContext Context)
    {
        return Value.Replace(StringTable.ToOid(199354365), string.Empty).TrimStart();
    }

    public string ConvertToData(string Value, MappingContext Context)
    {
        throw new NotSupportedException();
    }
}
