/*
 * Declares a device type matched by an exact tag and a tag ending in '.*', inheriting every mapper
 * choice from Cambium550DynDeviceBase unchanged.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag(".1.3.6.1.4.1.17713.21")]
    [Tag(".1.3.6.1.4.1.17713.21.*")]
    [DeviceSetup("Cambium", "Cambium Force XYZ", "Force XYZ")]
    public class CambiumForceXYZDynDevice : Cambium550DynDeviceBase
    {
        public CambiumForceXYZDynDevice() : base() { }
    }
}
