/*
 * Gives the ValueMapper base three string-table pairs; its keys are the same three codes
 * TriCodeMapper uses, each paired here with different text, so the two tables are not
 * interchangeable.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class ShortStatusMapper2 : ValueMapper
    {
        public ShortStatusMapper2() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199465134),
                StringTable.ToOid(199348695)
            },
            {
                StringTable.ToOid(199489698),
                StringTable.ToOid(199348681)
            },
            {
                StringTable.ToOid(199489690),
                StringTable.ToOid(199348674)
            }
        })
        {
        }
    }
}
