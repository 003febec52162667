/*
 * Converts between a 24-character value, made of three 8-character chunks, and text listing three
 * IP addresses separated by commas.
 */
using System;
using System.Linq;

using JALVATRA.RadioTools.Devices.v2.Mappers;
using Constants = JALVATRA.RadioTools.Constants;
using Utilities = JALVATRA.RadioTools.Utilities;

class IpAddressMapper2 : IValueMapper
{
    public string FormatValue(string value, MappingContext context)
    {
        // Any other length returns the NA message instead of throwing, so partial data still
        // displays.
        if (value.Length != 24)
        {
            return Constants.Messages.NA;
        }

        // The joiner is ", ", so FormatValue output carries a space after each comma.
        return string.Join(", ", new string[] 
        {
            Utilities.Hex.ConvertToIpAddress(value.Substring(0, 8)),
            Utilities.Hex.ConvertToIpAddress(value.Substring(8, 8)),
            Utilities.Hex.ConvertToIpAddress(value.Substring(16, 8)),
        });
    }

    public string ConvertToData(string value, MappingContext context)
    {
        var items = value.Split(new char[]{','});
        // Requires exactly three comma-separated parts; a trailing or extra comma changes the
        // count and throws.
        if (items.Length != 3) 
        {
            throw new Exception(StringTable.ToOid(199351208));
        }

        // Trim strips the spaces FormatValue inserts, so its output converts back to the same 24
        // characters.
        return Utilities.Hex.ConvertIpAddressToHex(items[0].Trim()) +
            Utilities.Hex.ConvertIpAddressToHex(items[1].Trim()) +
            Utilities.Hex.ConvertIpAddressToHex(items[2].Trim());
    }
}
