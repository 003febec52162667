/*
 * A display-only mapper: FormatValue passes the value to OrbitRadioHelper.IPAddressToString with
 * false as the second argument, and ConvertToData always throws NotSupportedException.
 */
using System;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class IpAddressMapper
    : IValueMapper
{
    public IpAddressMapper()
    {
    }

    public String FormatValue(String value, MappingContext context)
    {
        return OrbitRadioHelper.IPAddressToString(value, false);
    }

    public String ConvertToData(String value,
                                MappingContext context)
    {
        throw new NotSupportedException();
    }
}
