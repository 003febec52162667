/*
 * Supplies two string pairs plus a second base-constructor argument, the string from id 199491046,
 * which the other table mappers here do not pass.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: TwoEntryFallbackMapper
/// </summary>
internal sealed class TwoEntryFallbackMapper : ValueMapper
{
    /// <summary>
    /// The values 199478290 and 199478273 match EmptyStatusMapper's two results.
    /// </summary>
    public TwoEntryFallbackMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199489698), StringTable.ToOid(199478290) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199478273) }
        }, StringTable.ToOid(199491046))
    {}
}
