using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Services
{
    /// <summary>
    /// Stop bits of a serial port of the radio: the count, one or two.
    /// </summary>
    internal sealed class StopBits : ValueMapper
    {
        public StopBits() : base(new Dictionary<string, string>
        {
            { "1", "1" },
            { "2", "2" }
        })
        {
        }
    }
}
