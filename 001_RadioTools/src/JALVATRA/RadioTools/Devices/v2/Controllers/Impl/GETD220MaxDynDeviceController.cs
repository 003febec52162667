/*
 * Ties the TD220 Max dynamic device model to the dynamic SNMP controller without adding any
 * behaviour.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class GETD220MaxDynDeviceController : DynamicSnmpDeviceController<GETD220MaxDynDevice>
    {
        public GETD220MaxDynDeviceController(GETD220MaxDynDevice device) : base(device)
        {
        }
    }
}
