/*
 * Binds the generic SNMP controller to one device model, adding only a constructor that passes the
 * device through.
 */
using JALVATRA.RadioTools.Devices.v2.Impl;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class Cambium820SDeviceController : SnmpDeviceController<Cambium820SDevice>
    {
        #region Constructor

        public Cambium820SDeviceController(Cambium820SDevice device) : base(device)
        {
        }

        #endregion
    }
}
