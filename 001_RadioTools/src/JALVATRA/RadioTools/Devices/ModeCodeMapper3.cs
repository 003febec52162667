/*
 * Two-entry table for the ValueMapper base; the text it pairs with its first key is the same
 * string BooleanToggleMapper compares against in ConvertToData.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class ModeCodeMapper3 : ValueMapper
    {
        public ModeCodeMapper3() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199489698),
                StringTable.ToOid(199460709)
            },
            {
                StringTable.ToOid(199489690),
                StringTable.ToOid(199372761)
            }
        })
        {
        }
    }
}
