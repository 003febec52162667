/*
 * Takes the second non-empty piece between any of three fixed separators, removes a fixed
 * substring from it and trims it; converting back is not supported.
 */
using System;
using System.Linq;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class SplitFieldMapper
    : IValueMapper
{
    public SplitFieldMapper()
    {
    }

    public String FormatValue(String value, MappingContext context)
    {
        // RemoveEmptyEntries skips runs of adjacent separators, so input with fewer than two
        // non-empty pieces gives an empty string.
        String field = value.Split(new[] {StringTable.ToOid(199477085), StringTable.ToOid(199485097), StringTable.ToOid(199485242)},
                                   StringSplitOptions.RemoveEmptyEntries)
                            .ElementAtOrDefault(1) ??
                       String.Empty;

        return field.Replace(StringTable.ToOid(199353412), String.Empty)
                    .Trim();
    }

    public String ConvertToData(String value, MappingContext context)
    {
        throw new NotSupportedException();
    }
}
