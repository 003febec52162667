/*
 * Supplies the ValueMapper base with seven string pairs from StringTable.ToOid. The keys are
 * 199465134 through 199489666 plus 199490076, which skips ids 199489786 through 199465984.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Value mapper: SevenEntryCodeMapper
/// </summary>
internal sealed class SevenEntryCodeMapper : ValueMapper
{
    /// <summary>
    /// Key 199490076 maps to id 199363677, which FourEntryUnitMapper also uses. Duplicate resolved
    /// keys would make the initializer throw.
    /// </summary>
    public SevenEntryCodeMapper()
    : base(new Dictionary<string, string>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199346802) },
            { StringTable.ToOid(199489698), StringTable.ToOid(199346784) },
            { StringTable.ToOid(199489690), StringTable.ToOid(199346774) },
            { StringTable.ToOid(199489682), StringTable.ToOid(199346756) },
            { StringTable.ToOid(199489674), StringTable.ToOid(199349685) },
            { StringTable.ToOid(199489666), StringTable.ToOid(199349669) },
            { StringTable.ToOid(199490076), StringTable.ToOid(199363677) }
        })
    {}
}
