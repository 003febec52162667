/*
 * Converts between hex-encoded floats and decimal text through Hex.ConvertToFloat and
 * Hex.ConvertFloatToHex. Both methods are virtual, and FirstSegmentHexMapper overrides
 * FormatValue.
 */
using System;
using System.Globalization;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Utilities;

/// <summary>
/// Value mapper: HexFloatMapper
/// </summary>
internal class HexFloatMapper : IValueMapper
{
    public virtual string FormatValue(string Value, MappingContext Context)
    {
        if (string.IsNullOrWhiteSpace(Value) || Value == JALVATRA.RadioTools.Constants.Messages.NA)
        {
            return JALVATRA.RadioTools.Constants.Messages.NA;
        }

        // Any exception from decoding or formatting becomes Messages.NA, so bad hex input does not
        // reach the caller as an exception.
        try
        {
            float result = Hex.ConvertToFloat(Value);
            return result.ToString(StringTable.ToOid(199477205), CultureInfo.InvariantCulture);
        }
        catch
        {
            return JALVATRA.RadioTools.Constants.Messages.NA;
        }
    }

    public virtual string ConvertToData(string Value, MappingContext Context)
    {
        float result;
        // NumberStyles.Number with the invariant culture accepts a sign, a '.' decimal point and
        // ',' group separators, so "1,234.5" parses. Exponents such as "1e3" fail, and the method
        // throws.
        if (!float.TryParse(Value, NumberStyles.Number, CultureInfo.InvariantCulture, out result))
        {
            throw new Exception(StringTable.ToOid(199371148) + Value + StringTable.ToOid(199482453));
        }

        return Hex.ConvertFloatToHex(result);
    }
}
