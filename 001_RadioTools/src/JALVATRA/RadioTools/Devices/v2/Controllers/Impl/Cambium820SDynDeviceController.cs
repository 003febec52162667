/*
 * Binds the dynamic SNMP controller to one dynamic device model; everything else comes unchanged
 * from the base class.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class Cambium820SDynDeviceController : DynamicSnmpDeviceController<Cambium820SDynDevice>
    {
        #region Constructor

        public Cambium820SDynDeviceController(Cambium820SDynDevice device) : base(device)
        {
        }

        #endregion
    }
}
