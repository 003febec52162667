/*
 * Hands the ValueMapper base a fixed table of eight string-table pairs; its keys are the seven
 * keys of WideCodeMapper and ReversedCodeMapper plus one more, each paired with its own label.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class CodeLabelMapper : ValueMapper
    {
        /// <summary>
        /// The initializer calls Add for each pair, so a repeated key would throw ArgumentException
        /// as soon as the mapper is constructed.
        /// </summary>
        public CodeLabelMapper() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199489698),
                StringTable.ToOid(199362162)
            },
            {
                StringTable.ToOid(199489690),
                StringTable.ToOid(199362146)
            },
            {
                StringTable.ToOid(199489682),
                StringTable.ToOid(199362125)
            },
            {
                StringTable.ToOid(199489674),
                StringTable.ToOid(199362115)
            },
            {
                StringTable.ToOid(199489666),
                StringTable.ToOid(199475583)
            },
            {
                StringTable.ToOid(199489786),
                StringTable.ToOid(199360940)
            },
            {
                StringTable.ToOid(199489778),
                StringTable.ToOid(199360924)
            },
            {
                StringTable.ToOid(199489770),
                StringTable.ToOid(199360908)
            }
        })
        {
        }
    }
}
