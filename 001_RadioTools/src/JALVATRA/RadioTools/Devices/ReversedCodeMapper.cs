/*
 * Supplies the ValueMapper base with seven string-table pairs whose keys are exactly those of
 * WideCodeMapper. Its first two texts are the same two that ShortCodeMapper2 uses, attached to the
 * same keys in the opposite order, so the two mappers give swapped results for those codes.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class ReversedCodeMapper : ValueMapper
    {
        public ReversedCodeMapper() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199489698),
                StringTable.ToOid(199366073)
            },
            {
                StringTable.ToOid(199489690),
                StringTable.ToOid(199366064)
            },
            {
                StringTable.ToOid(199489682),
                StringTable.ToOid(199349859)
            },
            {
                StringTable.ToOid(199489674),
                StringTable.ToOid(199491046)
            },
            {
                StringTable.ToOid(199489666),
                StringTable.ToOid(199349841)
            },
            {
                StringTable.ToOid(199489786),
                StringTable.ToOid(199349831)
            },
            {
                StringTable.ToOid(199489778),
                StringTable.ToOid(199348662)
            }
        })
        {
        }
    }
}
