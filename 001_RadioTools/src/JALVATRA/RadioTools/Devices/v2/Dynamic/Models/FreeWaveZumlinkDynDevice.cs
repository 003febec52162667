/*
 * Declares a dynamic SNMP device type under one exact tag, with all metric handling left to the
 * base class.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag("1.3.6.1.4.1.29956.2.1.2")]
    [DeviceSetup("FreeWave", "FreeWaveZumlink", "Zumlink")]
    public class FreeWaveZumlinkDynDevice : DynamicSnmpDevice
    {
        public FreeWaveZumlinkDynDevice() : base() { }
    }
}
