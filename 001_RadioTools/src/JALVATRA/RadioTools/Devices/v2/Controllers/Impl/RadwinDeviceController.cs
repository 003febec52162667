/*
 * Plain SnmpDeviceController for RadwinDevice with no overrides of its own.
 */
using JALVATRA.RadioTools.Devices.v2.Impl;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class RadwinDeviceController : SnmpDeviceController<RadwinDevice>
    {
        public RadwinDeviceController(RadwinDevice device)
            : base(device)
        {
        }
    }
}
