/*
 * Both FormatValue and ConvertToData throw NotSupportedException for any input, so every call
 * through this mapper fails.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Mappers;
internal sealed class UnimplementedMapper : IValueMapper {
    public UnimplementedMapper()
    {
    }

    public string FormatValue(string value, MappingContext context)
    {
        throw new NotSupportedException();
    }

    public string ConvertToData(string value, MappingContext context)
    {
        throw new NotSupportedException();
    }
}
