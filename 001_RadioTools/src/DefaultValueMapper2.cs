/*
 * Passes values through unchanged in both directions and ignores the mapping context, so null
 * comes back as null.
 */
using JALVATRA.RadioTools.Devices.v2.Mappers;
internal sealed class DefaultValueMapper2 : IValueMapper {
    public DefaultValueMapper2()
    {
    }

    public string FormatValue(string value, MappingContext context)
    {
        return value;
    }

    public string ConvertToData(string value, MappingContext context)
    {
        return value;
    }
}
