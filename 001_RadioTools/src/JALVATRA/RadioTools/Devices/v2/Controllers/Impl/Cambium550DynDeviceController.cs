/*
 * Binds the dynamic SNMP controller to one dynamic device model, adding only a constructor passing
 * the device through.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class Cambium550DynDeviceController : DynamicSnmpDeviceController<Cambium550DynDevice>
    {
        #region Constructor

        public Cambium550DynDeviceController(Cambium550DynDevice device) : base(device)
        {
        }

        #endregion
    }
}
