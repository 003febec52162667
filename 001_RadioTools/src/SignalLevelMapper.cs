/*
 * Clamps a numeric reading to the range -130 to -40 and truncates it toward zero; text that does
 * not parse is returned unchanged.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class SignalLevelMapper
    : IValueMapper
{
    public SignalLevelMapper()
    {
    }

    public String FormatValue(String value, MappingContext context)
    {
        Double level;

        if (!Double.TryParse(value, out level))
        {
            return value;
        }

        // Example: -72.9 is in range and becomes -72, -20 becomes -40 and -150 becomes -130.
        level = Math.Max(Math.Min(-40.0D, level), -130.0D);
        return ((Int32)level).ToString();
    }

    public String ConvertToData(String value, MappingContext context)
    {
        throw new NotSupportedException();
    }
}
