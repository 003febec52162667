/*
 * Declares a dynamic SNMP device type recognised by two exact tags, leaving all metric creation
 * and mapping to the base class.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag(".1.3.6.1.4.1.20992.2.20")]
    [Tag(".1.3.6.1.4.1.20992.2.27")]
    [DeviceSetup("Cradlepoint", "Cradlepoint-AER1600")]

    public class CradlepointAER1600DynDevice : DynamicSnmpDevice
    {
        public CradlepointAER1600DynDevice() : base() { }
    }
}
