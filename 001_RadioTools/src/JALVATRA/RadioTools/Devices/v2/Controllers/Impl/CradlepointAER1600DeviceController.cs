/*
 * Binds the generic SNMP controller to one device model, adding nothing beyond a constructor that
 * forwards the device to the base.
 */
using JALVATRA.RadioTools.Devices.v2.Impl;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class CradlepointAER1600DeviceController : SnmpDeviceController<CradlepointAER1600Device>
    {
        #region Constructors

        public CradlepointAER1600DeviceController(CradlepointAER1600Device device) : base(device)
        {
        }

        #endregion

    }
}
