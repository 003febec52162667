/*
 * Binds the generic SNMP controller to one device model; reading behaviour is entirely inherited
 * from the base class.
 */
using JALVATRA.RadioTools.Devices.v2.Impl;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class Cambium550DeviceController : SnmpDeviceController<Cambium550Device>
    {
        #region Constructor

        public Cambium550DeviceController(Cambium550Device device) : base(device)
        {
        }

        #endregion
    }

}
