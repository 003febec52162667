/*
 * Extracts one named group from a fixed regular expression after cleaning the raw value;
 * converting back is not supported.
 */
using System;
using System.Text.RegularExpressions;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class RegexValueMapper
    : IValueMapper
{
    public RegexValueMapper()
    {
    }

    public String FormatValue(String value, MappingContext context)
    {
        // The value first passes through FreeWaveHelper.CheckForHexEncodedString, and a fixed
        // substring is then removed before matching.
        String cleaned = FreeWaveHelper.CheckForHexEncodedString(value)
                                       .Replace(StringTable.ToOid(199371040), String.Empty);
        Match match = Regex.Match(cleaned, StringTable.ToOid(199371031));
        // If the pattern does not match, the group's Value is empty, so the result is an empty
        // string rather than an error.
        return match.Groups[StringTable.ToOid(199458923)].Value.Trim();
    }

    public String ConvertToData(String value, MappingContext context)
    {
        throw new NotSupportedException();
    }
}
