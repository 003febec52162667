/*
 * Declares a dynamic SNMP device type under a single short tag and adds nothing beyond the base
 * class.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag(".1.3.6.1.4.1.29956")]
    [DeviceSetup("FreeWave", "FreewaveWP201", "WP201")]
    public class FreeWaveWP201DynDevice : DynamicSnmpDevice
    {
        public FreeWaveWP201DynDevice() : base() { }
    }
}
