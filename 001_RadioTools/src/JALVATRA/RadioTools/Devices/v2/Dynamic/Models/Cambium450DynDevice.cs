/*
 * Carries only attributes: an OID tag and a DeviceSetup naming vendor "Cambium" with models
 * "Cambium450" and "450"; all behaviour comes from DynamicSnmpDevice.
 */
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag(".1.3.6.1.4.1.161.19.250.256")] // Main oid
    [DeviceSetup("Cambium", new[] { "Cambium450", "450" })]
    public class Cambium450DynDevice : DynamicSnmpDevice
    {
        public Cambium450DynDevice()
        { }
    }
}
