/*
 * Returns the piece after the first of two fixed separators. StringSplitOptions.None keeps empty
 * pieces, so two separators in a row give an empty result, and input with no separator also gives
 * an empty string; a null value throws.
 */
using System;
using System.Linq;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class SecondFieldMapper
    : IValueMapper
{
    public SecondFieldMapper()
    {
    }

    public String FormatValue(String value, MappingContext context)
    {
        return value.Split(new[] {StringTable.ToOid(199477085), StringTable.ToOid(199485242)},
                           StringSplitOptions.None)
                    .ElementAtOrDefault(1) ??
               String.Empty;
    }

    public String ConvertToData(String value, MappingContext context)
    {
        throw new NotSupportedException();
    }
}
