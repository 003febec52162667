/*
 * Gives the ValueMapper base a fixed two-entry table whose keys are the same two string-table
 * codes that BooleanToggleMapper lists as its toggle values.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class BinaryCodeMapper : ValueMapper
    {
        public BinaryCodeMapper() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199465134),
                StringTable.ToOid(199351596)
            },
            {
                StringTable.ToOid(199489698),
                StringTable.ToOid(199351586)
            }
        })
        {
        }
    }
}
