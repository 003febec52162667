/*
 * Converts a four-character device value into availability text plus a channel number, and
 * converts such text back into data.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
internal sealed class RtuConfigMapper : IValueMapper {
    public RtuConfigMapper()
    {
    }

    public string FormatValue(string value, MappingContext context)
    {
        // Any other length gives Messages.NotAvailable. For example, "0A01" reads hex 0A as
        // channel 10 and the '1' at index 3 picks the first text, while index 2 is ignored.
        if (value.Length != 4)
        {
            return Constants.Messages.NotAvailable;
        }
        int channelNumber;
        // A failed hex parse leaves the channel at 0.
        int.TryParse(value.Substring(0, 2), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out channelNumber);
        string isAvailable = (value[3] == '1') ? StringTable.ToOid(199371166) : StringTable.ToOid(199370716);
        return isAvailable + StringTable.ToOid(199351255) + channelNumber.ToString();
    }

    public string ConvertToData(string value, MappingContext context)
    {
        var available = false;
        var manualSelect = 1;
        var parts = value.Split(new char[] { ',' });
        if (parts.Length != 2) { throw new Exception(StringTable.ToOid(199351238)); }
        available = (parts[0].IndexOf(StringTable.ToOid(199351060), StringComparison.OrdinalIgnoreCase) != -1);
        // The second part is parsed as decimal, matching the decimal channel FormatValue emits,
        // and is then written out as hex.
        if (!int.TryParse(parts[1].Replace(StringTable.ToOid(199351050), string.Empty).Trim(), out manualSelect))
        { throw new Exception(StringTable.ToOid(199351160)); }
        return Utils.Hex.ConvertIntToHex(manualSelect, 1) + (available ? StringTable.ToOid(199475883) : StringTable.ToOid(199483782));
    }
}
