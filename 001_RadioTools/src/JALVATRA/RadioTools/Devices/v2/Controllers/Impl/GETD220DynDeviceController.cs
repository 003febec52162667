/*
 * Ties the TD220 dynamic device model to the dynamic SNMP controller without adding any behaviour.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class GETD220DynDeviceController : DynamicSnmpDeviceController<GETD220DynDevice>
    {
        public GETD220DynDeviceController(GETD220DynDevice device) : base(device)
        {
        }
    }
}
