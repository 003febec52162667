/*
 * Parses the value as an int and names three bits, 0x800000, 0x10000 and 0x1. Their labels are
 * joined in that order with a table separator, and all other bits are ignored.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: FlagsMapper
/// </summary>
internal sealed class FlagsMapper : IValueMapper
{
    public string FormatValue(string Value, MappingContext Context)
    {
        int flags = 0;
        if (!int.TryParse(Value, out flags))
        {
            return JALVATRA.RadioTools.Constants.Messages.NA;
        }

        List<string> labels = new List<string>();
        // For example, 8388609 is 0x800001, which joins the first and third labels; -1 sets every
        // bit and gives all three.
        if ((flags & 0x800000) != 0)
        {
            labels.Add(StringTable.ToOid(199346959));
        }
        if ((flags & 0x10000) != 0)
        {
            labels.Add(StringTable.ToOid(199347066));
        }
        if ((flags & 0x1) != 0)
        {
            labels.Add(StringTable.ToOid(199454944));
        }

        // A value with none of the three bits, such as 0 or 2, gives the single string from id
        // 199477041.
        if (labels.Count <= 0)
        {
            return StringTable.ToOid(199477041);
        }

        return string.Join(StringTable.ToOid(199480065), labels);
    }

    public string ConvertToData(string Value, MappingContext Context)
    {
        throw new NotSupportedException();
    }
}
