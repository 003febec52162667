/*
 * Binds the dynamic SNMP controller to one dynamic device model, adding nothing beyond a
 * constructor that forwards the device to the base.
 */
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class FreeWaveFGR2DynDeviceController : DynamicSnmpDeviceController<FreeWaveFGR2DynDevice>
    {
        #region Constructor

        public FreeWaveFGR2DynDeviceController(FreeWaveFGR2DynDevice device) : base(device)
        {
        }

        #endregion
    }
}
