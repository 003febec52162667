/*
 * Gives the ValueMapper base seven string-table pairs; the keys match the first seven keys of
 * LongCodeMapper and ExtendedCodeMapper2, each paired here with its own text.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class FlagCodeMapper2 : ValueMapper
    {
        /// <summary>
        /// A duplicate key would make the initializer's Add throw ArgumentException while
        /// constructing the mapper, so every key must stay unique.
        /// </summary>
        public FlagCodeMapper2() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199465134),
                StringTable.ToOid(199364606)
            },
            {
                StringTable.ToOid(199489698),
                StringTable.ToOid(199364587)
            },
            {
                StringTable.ToOid(199489690),
                StringTable.ToOid(199364571)
            },
            {
                StringTable.ToOid(199489682),
                StringTable.ToOid(199364554)
            },
            {
                StringTable.ToOid(199489674),
                StringTable.ToOid(199364404)
            },
            {
                StringTable.ToOid(199489666),
                StringTable.ToOid(199364387)
            },
            {
                StringTable.ToOid(199489786),
                StringTable.ToOid(199364362)
            }
        })
        {
        }
    }
}
