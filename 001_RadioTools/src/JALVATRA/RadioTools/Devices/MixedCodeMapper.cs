/*
 * Four string-table pairs for the ValueMapper base: the first two keys are the codes
 * BooleanToggleMapper lists as toggle values, and the last two appear in no other table here.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class MixedCodeMapper : ValueMapper
    {
        public MixedCodeMapper() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199465134),
                StringTable.ToOid(199423855)
            },
            {
                StringTable.ToOid(199489698),
                StringTable.ToOid(199398953)
            },
            {
                StringTable.ToOid(199374727),
                StringTable.ToOid(199374846)
            },
            {
                StringTable.ToOid(199374823),
                StringTable.ToOid(199374814)
            }
        })
        {
        }
    }
}
