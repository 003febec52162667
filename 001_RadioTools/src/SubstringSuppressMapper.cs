/*
 * Replaces the whole value with one table string when it contains another, case-sensitively, and
 * otherwise returns the value unchanged. A null value throws at Contains.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: SubstringSuppressMapper
/// </summary>
internal sealed class SubstringSuppressMapper : IValueMapper
{
    public string FormatValue(string Value, MappingContext Context)
    {
        if (!Value.Contains(StringTable.ToOid(199349658)))
        {
            return Value;
        }

        return StringTable.ToOid(199475602);
    }

    public string ConvertToData(string Value, MappingContext Context)
    {
        throw new NotSupportedException();
    }
}
