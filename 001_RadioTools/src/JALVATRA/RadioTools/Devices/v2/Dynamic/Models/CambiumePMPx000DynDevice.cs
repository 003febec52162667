/*
 * Declares another Cambium550DynDeviceBase subclass with the same two tags as
 * CambiumForceXYZDynDevice but its own device setup, adding no behaviour.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag(".1.3.6.1.4.1.17713.21")]
    [Tag(".1.3.6.1.4.1.17713.21.*")]
    [DeviceSetup("Cambium", "Cambium ePMPx000", "ePMPx000")]
    public class CambiumePMPx000DynDevice : Cambium550DynDeviceBase
    {
        public CambiumePMPx000DynDevice() : base() { }
    }
}
