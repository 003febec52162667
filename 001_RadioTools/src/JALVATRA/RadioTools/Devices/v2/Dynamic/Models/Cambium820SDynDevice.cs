/*
 * Registers a dynamic SNMP device type under one tag pattern and adds no metric behaviour of its
 * own.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag(".1.3.6.1.4.1.2281.1.20.2.*")]
    [DeviceSetup("Cambium", "Cambium820", "820S")]
    public class Cambium820SDynDevice : DynamicSnmpDevice
    {
        public Cambium820SDynDevice() : base() { }
    }
}
