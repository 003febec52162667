using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using JALVATRA.RadioTools.Devices.v2.Mappers;

// Value mappers of the D-Link serial and narrowband radios.

/// <summary>
/// The on/off part of the XNYL reply, the text in parentheses ("9600 (ON)" gives On); the speed
/// before it is read by FirstTokenMapper.
/// </summary>
internal sealed class DLinkOnOffMapper : IValueMapper, IEnumerationMapper
{
    private static readonly ValueMapper States = new ValueMapper(new Dictionary<string, string>
    {
        { "ON", "On" },
        { "OFF", "Off" }
    });

    public string FormatValue(string data, MappingContext context)
    {
        Match inParentheses = Regex.Match(data ?? string.Empty, @"\(([^)]*)\)");
        return States.FormatValue((inParentheses.Success ? inParentheses.Groups[1].Value : data ?? string.Empty).Trim(), context);
    }

    public string ConvertToData(string value, MappingContext context)
    {
        return States.ConvertToData(value, context);
    }

    public IEnumerable<string> GetAcceptableDataValues(MappingContext context)
    {
        return States.GetAcceptableDataValues(context);
    }

    public IEnumerable<string> GetPossibleFormattedValues(MappingContext context)
    {
        return States.GetPossibleFormattedValues(context);
    }
}

/// <summary>
/// The RF power number in the reply text ("XPOW 30" gives 30), in dBm.
/// </summary>
internal sealed class RfPowerMapper : IValueMapper
{
    public string FormatValue(string data, MappingContext context)
    {
        Match number = Regex.Match(data ?? string.Empty, @"-?\d+(\.\d+)?");
        return number.Success ? number.Value : JALVATRA.RadioTools.Constants.Messages.NA;
    }

    public string ConvertToData(string value, MappingContext context)
    {
        return decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
    }
}

/// <summary>
/// The RSSI register holds a signed byte read as 0-255: 200 is -56 dBm.
/// </summary>
internal sealed class RssiMapper : IValueMapper
{
    public string FormatValue(string data, MappingContext context)
    {
        int raw;
        if (!int.TryParse(data, NumberStyles.Integer, CultureInfo.InvariantCulture, out raw))
        {
            return JALVATRA.RadioTools.Constants.Messages.NA;
        }
        return ((sbyte)(byte)raw).ToString(CultureInfo.InvariantCulture);
    }

    public string ConvertToData(string value, MappingContext context)
    {
        return ((byte)sbyte.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
    }
}

/// <summary>
/// The unit id as a plain decimal number ("0012" shows as 12).
/// </summary>
internal sealed class UnitIdMapper : IValueMapper
{
    public string FormatValue(string data, MappingContext context)
    {
        int id;
        return int.TryParse(data, NumberStyles.Integer, CultureInfo.InvariantCulture, out id)
            ? id.ToString(CultureInfo.InvariantCulture)
            : JALVATRA.RadioTools.Constants.Messages.NA;
    }

    public string ConvertToData(string value, MappingContext context)
    {
        return int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
    }
}

/// <summary>
/// DCE/CTS key setting.
/// </summary>
internal sealed class SkipValueMapper : ValueMapper
{
    public SkipValueMapper() : base(new Dictionary<string, string>
    {
        { "0", "Disabled" },
        { "1", "Enabled" }
    })
    {
    }
}
