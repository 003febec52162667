/*
 * Adds only attributes to Cambium550DynDeviceBase: two OID tags, one ending in a wildcard, and a
 * DeviceSetup for vendor "Cambium" with models "Cambium550" and "550".
 */
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools;
using Newtonsoft.Json.Linq;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag(".1.3.6.1.4.1.17713.21")]
    [Tag(".1.3.6.1.4.1.17713.21.*")]
    
    [Metadata.DeviceSetup("Cambium", new string[] { "Cambium550", "550" })]
    public class Cambium550DynDevice : Cambium550DynDeviceBase
    {
        public Cambium550DynDevice()
        { }
    }
}
