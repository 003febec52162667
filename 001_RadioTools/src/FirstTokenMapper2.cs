/*
 * Takes the first non-empty piece between three table separators, removes every occurrence of
 * another table string from it, and trims the surrounding whitespace.
 */
using System;
using System.Linq;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: FirstTokenMapper2
/// </summary>
internal sealed class FirstTokenMapper2 : IValueMapper
{
    public string FormatValue(string Value, MappingContext Context)
    {
        string[] separators = { StringTable.ToOid(199477085), StringTable.ToOid(199485097), StringTable.ToOid(199485242) };
        // RemoveEmptyEntries skips leading separators. Input made only of separators leaves no
        // piece, so ElementAtOrDefault gives null and the result is empty.
        string first = Value.Split(separators, StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault(0) ?? string.Empty;
        return first.Replace(StringTable.ToOid(199353424), string.Empty).Trim();
    }

    public string ConvertToData(string Value, MappingContext Context)
    {
        throw new NotSupportedException();
    }
}
