/*
 * Three string-table pairs for the ValueMapper base; the keys are the first three keys of
 * CodeLabelMapper and WideCodeMapper, paired with texts used by no other table here.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class RangeCodeMapper : ValueMapper
    {
        public RangeCodeMapper() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199489698),
                StringTable.ToOid(199347983)
            },
            {
                StringTable.ToOid(199489690),
                StringTable.ToOid(199348091)
            },
            {
                StringTable.ToOid(199489682),
                StringTable.ToOid(199348071)
            }
        })
        {
        }
    }
}
