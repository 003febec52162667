/*
 * Ties the Intrepid dynamic device model to the dynamic SNMP controller without adding any
 * behaviour.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class GEIntrepidDynDeviceController : DynamicSnmpDeviceController<GEIntrepidDynDevice>
    {
        public GEIntrepidDynDeviceController(GEIntrepidDynDevice device) : base(device)
        {
        }
    }
}
