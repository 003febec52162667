/*
 * Supplies the ValueMapper base with four string-table pairs; the keys are the first four keys of
 * CodeLabelMapper, paired here with a different set of texts.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices
{
   internal class CodeTextMapper : ValueMapper
    {
        /// <summary>
        /// Keys must stay distinct, since a duplicate throws during construction.
        /// </summary>
        public CodeTextMapper() : base(new Dictionary<string, string>
        {
            {
                StringTable.ToOid(199489698),
                StringTable.ToOid(199354068)
            },
            {
                StringTable.ToOid(199489690),
                StringTable.ToOid(199354020)
            },
            {
                StringTable.ToOid(199489682),
                StringTable.ToOid(199354062)
            },
            {
                StringTable.ToOid(199489674),
                StringTable.ToOid(199353913)
            }
        })
        {
        }
    }
}
