/*
 * Cuts HexFloatMapper's formatted output at the first '.', so 12.75 becomes 12 and -3.9 becomes
 * -3, without rounding.
 */
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: FirstSegmentHexMapper
/// </summary>
internal sealed class FirstSegmentHexMapper : HexFloatMapper
{
    public override string FormatValue(string Value, MappingContext Context)
    {
        // Blank input comes back unchanged, not as the base's Messages.NA.
        if (string.IsNullOrWhiteSpace(Value))
        {
            return Value;
        }

        return base.FormatValue(Value, Context).Split('.')[0];
    }
}
