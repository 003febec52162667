/*
 * Two-entry table for the ValueMapper base that pairs the same two keys and texts as the first two
 * entries of ReversedCodeMapper, but swapped.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class ShortCodeMapper2 : ValueMapper
    {
        public ShortCodeMapper2() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199489698),
                StringTable.ToOid(199366064)
            },
            {
                StringTable.ToOid(199489690),
                StringTable.ToOid(199366073)
            }
        })
        {
        }
    }
}
