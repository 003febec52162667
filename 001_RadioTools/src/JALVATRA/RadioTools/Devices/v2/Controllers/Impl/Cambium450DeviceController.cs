/*
 * Binds the generic SNMP controller to one device model, adding only a constructor that passes the
 * device through.
 */
using JALVATRA.RadioTools.Devices.v2.Impl;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class Cambium450DeviceController : SnmpDeviceController<Cambium450Device>
    {
        #region Constructor

        public Cambium450DeviceController(Cambium450Device device) : base(device)
        {
        }

        #endregion
    }
}
