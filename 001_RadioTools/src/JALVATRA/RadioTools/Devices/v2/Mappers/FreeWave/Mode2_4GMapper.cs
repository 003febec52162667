/*
 * Maps raw mode codes "0" to "4" to display labels through the ValueMapper base. Any other code
 * formats as the base default, Messages.NA.
 */
using System.Collections.Generic;


namespace JALVATRA.RadioTools.Devices.v2.Mappers.FreeWave
{
    public class Mode2_4GMapper : ValueMapper
    {
        public Mode2_4GMapper() : base(new Dictionary<string,string>
        {
            {"0", "802.X(ATT) Dedicated Radio"},
            {"1", "802.X(ATT) Shared Radio"},
            {"2", "802.X(ToS)  Shared Radio"},
            {"3", "iNET 4G Dedicated"},
            {"4", "iNET 4G Shared"},
        })
        {}
    }
}
