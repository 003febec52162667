/*
 * Maps two data strings to two display texts, and maps one accepted text back to data. The two Get
 * methods list exactly the outputs of ConvertToData and FormatValue, and the context is never
 * read.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;
internal sealed class BooleanValueMapper : IValueMapper, IEnumerationMapper {
    public BooleanValueMapper()
    {
    }

    public string FormatValue(string value, MappingContext context)
    {
        // Only an exact match after trimming yields the first text. Any other input, even in
        // another case, yields the second.
        return value.Trim() == StringTable.ToOid(199489698) ? StringTable.ToOid(199365943) : StringTable.ToOid(199366083);
    }

    public string ConvertToData(string value, MappingContext context)
    {
        // Case is ignored here, and null or any other text converts to the second data string.
        return StringTable.ToOid(199460709).Equals(value, StringComparison.OrdinalIgnoreCase) ? StringTable.ToOid(199489698) : StringTable.ToOid(199465134);
    }

    public IEnumerable<string> GetAcceptableDataValues(MappingContext context)
    {
        var acceptableDataValues = new List<string>();
        acceptableDataValues.Add(StringTable.ToOid(199489698));
        acceptableDataValues.Add(StringTable.ToOid(199465134));
        return acceptableDataValues;
    }

    public IEnumerable<string> GetPossibleFormattedValues(MappingContext context)
    {
        var possibleFormattedValues = new List<string>();
        possibleFormattedValues.Add(StringTable.ToOid(199365943));
        possibleFormattedValues.Add(StringTable.ToOid(199366083));
        return possibleFormattedValues;
    }
}
