/*
 * Binds the dynamic SNMP controller to one dynamic device model, adding nothing beyond a
 * constructor that passes the device on.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class CambiumForceXYZDynDeviceController : DynamicSnmpDeviceController<CambiumForceXYZDynDevice>
    {
        #region Constructor

        public CambiumForceXYZDynDeviceController(CambiumForceXYZDynDevice device) : base(device)
        {
        }

        #endregion
    }

}
