/*
 * Three string-table pairs for the ValueMapper base, keyed like ShortStatusMapper2 but with texts
 * of its own that appear in no other table here.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class TriCodeMapper : ValueMapper
    {
        public TriCodeMapper() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199465134),
                StringTable.ToOid(199352254)
            },
            {
                StringTable.ToOid(199489698),
                StringTable.ToOid(199352243)
            },
            {
                StringTable.ToOid(199489690),
                StringTable.ToOid(199352231)
            }
        })
        {
        }
    }
}
