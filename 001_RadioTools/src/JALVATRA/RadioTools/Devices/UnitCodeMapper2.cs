/*
 * Supplies the ValueMapper base with six string-table pairs whose keys appear in none of the other
 * tables here, so it cannot stand in for any of them.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class UnitCodeMapper2 : ValueMapper
    {
        /// <summary>
        /// Each pair goes through Dictionary.Add in the initializer; a repeated key would throw
        /// ArgumentException when the mapper is built.
        /// </summary>
        public UnitCodeMapper2() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199374130),
                StringTable.ToOid(199374112)
            },
            {
                StringTable.ToOid(199374102),
                StringTable.ToOid(199374084)
            },
            {
                StringTable.ToOid(199374202),
                StringTable.ToOid(199374184)
            },
            {
                StringTable.ToOid(199374153),
                StringTable.ToOid(199374012)
            },
            {
                StringTable.ToOid(199371359),
                StringTable.ToOid(199373996)
            },
            {
                StringTable.ToOid(199371381),
                StringTable.ToOid(199373980)
            }
        })
        {
        }
    }
}
