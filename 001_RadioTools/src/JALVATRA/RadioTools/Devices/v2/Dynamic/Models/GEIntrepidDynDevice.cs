/*
 * Declares a dynamic SNMP device type matched by five exact tags. The constructor only forwards to
 * the base, which supplies every metric and mapper.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag(".1.3.6.1.4.1.29612.20.3.1.2")]
    [Tag(".1.3.6.1.4.1.29612.20.5.1.2")]
    [Tag(".1.3.6.1.4.1.29612.20.6.1.1")]
    [Tag(".1.3.6.1.4.1.29612.20.6.1.2")]
    [Tag(".1.3.6.1.4.1.29612.20.3.1.1")]
    [DeviceSetup("GE", "Intrepid")]
    public class GEIntrepidDynDevice : DynamicSnmpDevice
    {

        public GEIntrepidDynDevice() : base() { }

    }
}
