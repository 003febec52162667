/*
 * Builds a two-entry table whose keys and values come from the same string-table ids, so each of
 * the two accepted codes maps to itself.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class IdentityCodeMapper2 : ValueMapper
    {
        public IdentityCodeMapper2() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199489778),
                StringTable.ToOid(199489778)
            },
            {
                StringTable.ToOid(199489770),
                StringTable.ToOid(199489770)
            }
        })
        {
        }
    }
}
