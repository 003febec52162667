/*
 * Supplies the ValueMapper base with a fixed table of twenty-one string-table pairs, the largest
 * of the code tables here. Its first twelve keys are the same codes, in the same order, that
 * LongCodeMapper uses, and its first seven those of FlagCodeMapper2, but every table pairs them
 * with its own texts, so the mappers are not interchangeable.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   /// <summary>
   /// Holds no state of its own; all lookup behaviour comes from ValueMapper, and this class only
   /// fixes the table it receives.
   /// </summary>
   internal class ExtendedCodeMapper2 : ValueMapper
    {
        /// <summary>
        /// Entries are added with Dictionary.Add through the initializer, so every key must be
        /// distinct or construction throws ArgumentException; the nine keys after the twelve shared
        /// with LongCodeMapper appear in none of the other tables here.
        /// </summary>
        public ExtendedCodeMapper2() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199465134),
                StringTable.ToOid(199370716)
            },
            {
                StringTable.ToOid(199489698),
                StringTable.ToOid(199370792)
            },
            {
                StringTable.ToOid(199489690),
                StringTable.ToOid(199370777)
            },
            {
                StringTable.ToOid(199489682),
                StringTable.ToOid(199370757)
            },
            {
                StringTable.ToOid(199489674),
                StringTable.ToOid(199370870)
            },
            {
                StringTable.ToOid(199489666),
                StringTable.ToOid(199370851)
            },
            {
                StringTable.ToOid(199489786),
                StringTable.ToOid(199370829)
            },
            {
                StringTable.ToOid(199489778),
                StringTable.ToOid(199371705)
            },
            {
                StringTable.ToOid(199489770),
                StringTable.ToOid(199371685)
            },
            {
                StringTable.ToOid(199465984),
                StringTable.ToOid(199371670)
            },
            {
                StringTable.ToOid(199490076),
                StringTable.ToOid(199371774)
            },
            {
                StringTable.ToOid(199490058),
                StringTable.ToOid(199371750)
            },
            {
                StringTable.ToOid(199490160),
                StringTable.ToOid(199371727)
            },
            {
                StringTable.ToOid(199490143),
                StringTable.ToOid(199371580)
            },
            {
                StringTable.ToOid(199490117),
                StringTable.ToOid(199371565)
            },
            {
                StringTable.ToOid(199460257),
                StringTable.ToOid(199371555)
            },
            {
                StringTable.ToOid(199360801),
                StringTable.ToOid(199371539)
            },
            {
                StringTable.ToOid(199360706),
                StringTable.ToOid(199371523)
            },
            {
                StringTable.ToOid(199360558),
                StringTable.ToOid(199371632)
            },
            {
                StringTable.ToOid(199360538),
                StringTable.ToOid(199371612)
            },
            {
                StringTable.ToOid(199475925),
                StringTable.ToOid(199371592)
            }
        })
        {
        }
    }
}
