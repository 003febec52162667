/*
 * Binds the dynamic SNMP controller to one dynamic device model, adding nothing beyond a
 * constructor that forwards the device to the base.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class CradlepointAER1600DynDeviceController : DynamicSnmpDeviceController<CradlepointAER1600DynDevice>
    {
        #region Constructors

        public CradlepointAER1600DynDeviceController(CradlepointAER1600DynDevice device) : base(device)
        {
        }

        #endregion
    }
}
