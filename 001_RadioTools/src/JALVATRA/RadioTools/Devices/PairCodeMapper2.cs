/*
 * Gives the ValueMapper base two string-table pairs, keyed by the same two codes as
 * ModeCodeMapper3 and ShortCodeMapper2, with texts of its own.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class PairCodeMapper2 : ValueMapper
    {
        public PairCodeMapper2() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199489698),
                StringTable.ToOid(199347316)
            },
            {
                StringTable.ToOid(199489690),
                StringTable.ToOid(199347303)
            }
        })
        {
        }
    }
}
