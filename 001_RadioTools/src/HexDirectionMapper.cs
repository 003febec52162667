/*
 * Formats an eight-character code as a number followed by one of two fixed labels; converting back
 * to data is not supported.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Utilities;

internal sealed class HexDirectionMapper
    : IValueMapper
{
    public HexDirectionMapper()
    {
    }

    public String FormatValue(String value,
                              MappingContext context)
    {
        // Any other length, including an empty string, yields NA; a null value throws
        // NullReferenceException here.
        if (value.Length != 8)
        {
            return JALVATRA.RadioTools.Constants.Messages.NA;
        }

        // Characters 2–3 pick the label by comparison with one fixed string, and characters 0–1
        // give the number through Hex.ConvertToInt; the last four characters are never read.
        Boolean flag = value.Substring(2,
                                       2) ==
                       StringTable.ToOid(199475883);
        Int32 number = Hex.ConvertToInt(value.Substring(0,
                                                        2));

        return String.Format(StringTable.ToOid(199350922),
                             number,
                             flag
                                     ? StringTable.ToOid(199371166)
                                     : StringTable.ToOid(199370716));
    }

    public String ConvertToData(String value,
                                MappingContext context)
    {
        throw new NotSupportedException();
    }
}
