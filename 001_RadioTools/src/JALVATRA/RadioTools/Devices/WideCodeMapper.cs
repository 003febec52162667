/*
 * Gives the ValueMapper base seven string-table pairs keyed by the same codes as
 * ReversedCodeMapper, which are also the first seven keys of CodeLabelMapper, though every table
 * attaches its own texts.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class WideCodeMapper : ValueMapper
    {
        /// <summary>
        /// The initializer uses Dictionary.Add, so the keys must stay distinct; a duplicate throws
        /// ArgumentException at construction.
        /// </summary>
        public WideCodeMapper() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199489698),
                StringTable.ToOid(199362626)
            },
            {
                StringTable.ToOid(199489690),
                StringTable.ToOid(199363316)
            },
            {
                StringTable.ToOid(199489682),
                StringTable.ToOid(199363298)
            },
            {
                StringTable.ToOid(199489674),
                StringTable.ToOid(199363278)
            },
            {
                StringTable.ToOid(199489666),
                StringTable.ToOid(199363116)
            },
            {
                StringTable.ToOid(199489786),
                StringTable.ToOid(199363091)
            },
            {
                StringTable.ToOid(199489778),
                StringTable.ToOid(199363073)
            }
        })
        {
        }
    }
}
