/*
 * Supplies the ValueMapper base with twelve string-table pairs. The keys are, in order, the first
 * twelve keys of ExtendedCodeMapper2, and the first seven are also FlagCodeMapper2's keys, but the
 * paired texts differ in each table, so swapping one mapper for another changes what the codes map
 * to.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class LongCodeMapper : ValueMapper
    {
        /// <summary>
        /// The collection initializer adds each pair with Dictionary.Add, so a repeated key throws
        /// ArgumentException when the mapper is created.
        /// </summary>
        public LongCodeMapper() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199465134),
                StringTable.ToOid(199349114)
            },
            {
                StringTable.ToOid(199489698),
                StringTable.ToOid(199349099)
            },
            {
                StringTable.ToOid(199489690),
                StringTable.ToOid(199349086)
            },
            {
                StringTable.ToOid(199489682),
                StringTable.ToOid(199349064)
            },
            {
                StringTable.ToOid(199489674),
                StringTable.ToOid(199349059)
            },
            {
                StringTable.ToOid(199489666),
                StringTable.ToOid(199348916)
            },
            {
                StringTable.ToOid(199489786),
                StringTable.ToOid(199348910)
            },
            {
                StringTable.ToOid(199489778),
                StringTable.ToOid(199348896)
            },
            {
                StringTable.ToOid(199489770),
                StringTable.ToOid(199348886)
            },
            {
                StringTable.ToOid(199465984),
                StringTable.ToOid(199348872)
            },
            {
                StringTable.ToOid(199490076),
                StringTable.ToOid(199348984)
            },
            {
                StringTable.ToOid(199490058),
                StringTable.ToOid(199348966)
            }
        })
        {
        }
    }
}
