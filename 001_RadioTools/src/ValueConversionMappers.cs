using System;
using System.Globalization;
using JALVATRA.RadioTools.Devices.v2.Mappers;

// Numeric value mappers: a raw number is scaled for display and scaled back when written. A raw
// value that is not a number formats as the NA text; a display value that is not a number
// cannot be written and throws FormatException.

/// <summary>
/// Multiplies the raw value by a fixed factor: with 0.1, a raw 125 shows as 12.5.
/// </summary>
internal class ScaleFactorValueMapper : IValueMapper
{
    private readonly decimal factor;

    public ScaleFactorValueMapper(double factor)
    {
        this.factor = (decimal)factor;
    }

    public string FormatValue(string data, MappingContext context)
    {
        decimal raw;
        if (!decimal.TryParse(data, NumberStyles.Float, CultureInfo.InvariantCulture, out raw))
        {
            return JALVATRA.RadioTools.Constants.Messages.NA;
        }
        return (raw * factor).ToString("0.######", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Integer raw values: the result is rounded to a whole number.
    /// </summary>
    public string ConvertToData(string value, MappingContext context)
    {
        decimal shown = decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        return Math.Round(shown / factor).ToString(CultureInfo.InvariantCulture);
    }
}

/// <summary>
/// Thousands: a raw 915 shows as 915000.
/// </summary>
internal sealed class MultiplyByK : ScaleFactorValueMapper
{
    public MultiplyByK() : base(1000)
    {
    }
}

/// <summary>
/// Thousandths: a raw 12500 (mV or µs) shows as 12.5 (V or ms).
/// </summary>
internal sealed class ScaledValueMapper : ScaleFactorValueMapper
{
    public ScaledValueMapper() : base(0.001)
    {
    }
}

/// <summary>
/// A frequency in Hz shown in MHz: 450125000 shows as 450.125.
/// </summary>
internal sealed class DecimalScaleMapper : ScaleFactorValueMapper
{
    public DecimalScaleMapper() : base(0.000001)
    {
    }
}

/// <summary>
/// Applies the first mapper, then the second; writing runs them back in reverse order.
/// </summary>
internal sealed class CompositeValueMapper : IValueMapper
{
    private readonly IValueMapper first;
    private readonly IValueMapper second;

    public CompositeValueMapper(IValueMapper first, IValueMapper second)
    {
        this.first = first;
        this.second = second;
    }

    public string FormatValue(string data, MappingContext context)
    {
        return second.FormatValue(first.FormatValue(data, context), context);
    }

    public string ConvertToData(string value, MappingContext context)
    {
        return first.ConvertToData(second.ConvertToData(value, context), context);
    }
}
