/*
 * Formats an uptime for display. Values matching a table regex are read as hundredths of a second,
 * other text goes to Converters.ParseUptime, and the resulting span is rendered by
 * Converters.FormatTimeSpan.
 */
using System;
using System.Text.RegularExpressions;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Utilities;

/// <summary>
/// Value mapper: UptimeMapper
/// </summary>
internal sealed class UptimeMapper : IValueMapper
{
    /// <summary>
    /// Being static readonly, the compiled regex is built once and shared by every instance.
    /// </summary>
    static readonly Regex _numericPattern = new Regex(StringTable.ToOid(199353901), RegexOptions.Compiled);

    /// <summary>
    /// FormatValue
    /// </summary>
    public string FormatValue(string Value, MappingContext Context)
    {
        // Blank input and Messages.NA pass through unchanged.
        if (string.IsNullOrWhiteSpace(Value) || Value == JALVATRA.RadioTools.Constants.Messages.NA)
        {
            return Value;
        }

        TimeSpan uptime = TimeSpan.Zero;
        // For example, "360000" gives 360000 * 10,000,000 / 100 = 36,000,000,000 ticks, which is
        // one hour.
        if (_numericPattern.IsMatch(Value))
        {
            // Value is given in hundredths of a second
            uptime = new TimeSpan(long.Parse(Value) * TimeSpan.TicksPerSecond / 100);
        }
        else
        {
            uptime = Converters.ParseUptime(Value);
        }

        // A zero span, whether from a zero count or from parsing, returns the raw text rather than
        // a formatted zero.
        if (uptime == TimeSpan.Zero)
        {
            return Value;
        }

        return Converters.FormatTimeSpan(uptime);
    }

    public string ConvertToData(string Value, MappingContext Context)
    {
        throw new NotSupportedException();
    }
}
