/*
 * Reduces a value to a presence marker. Text that is non-empty and differs, case-sensitively, from
 * Messages.NoResults yields id 199478290. Null, empty or NoResults yields id 199478273.
 * Whitespace-only text counts as present.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: EmptyStatusMapper
/// </summary>
internal sealed class EmptyStatusMapper : IValueMapper
{
    public string FormatValue(string Value, MappingContext Context)
    {
        if (!string.IsNullOrEmpty(Value) && Value != JALVATRA.RadioTools.Constants.Messages.NoResults)
        {
            return StringTable.ToOid(199478290);
        }

        return StringTable.ToOid(199478273);
    }

    public string ConvertToData(string Value, MappingContext Context)
    {
        throw new NotSupportedException();
    }
}
