/*
 * Keeps the text before the first occurrence of either of two table separators, or the whole value
 * when neither occurs; a leading separator yields an empty string.
 */
using System;
using System.Linq;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: FirstLineMapper
/// </summary>
internal sealed class FirstLineMapper : IValueMapper
{
    public string FormatValue(string Value, MappingContext Context)
    {
        string[] separators = { StringTable.ToOid(199477085), StringTable.ToOid(199485242) };
        // A null Value throws NullReferenceException at Split.
        return Value.Split(separators, StringSplitOptions.None).ElementAtOrDefault(0) ?? string.Empty;
    }

    public string ConvertToData(string Value, MappingContext Context)
    {
        throw new NotSupportedException();
    }
}
