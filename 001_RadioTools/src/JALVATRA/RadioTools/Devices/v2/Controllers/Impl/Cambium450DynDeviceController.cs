/*
 * Binds the dynamic SNMP controller to one dynamic device model; everything else comes from the
 * base class.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class Cambium450DynDeviceController : DynamicSnmpDeviceController<Cambium450DynDevice>
    {
        #region Constructor

        public Cambium450DynDeviceController(Cambium450DynDevice device) : base(device)
        {
        }

        #endregion
    }
}
