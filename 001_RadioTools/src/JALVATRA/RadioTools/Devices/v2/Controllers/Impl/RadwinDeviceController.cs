using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Logging;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    /// <summary>
    /// Adds no behaviour of its own to the network management controller.
    /// </summary>
    public class RadwinDeviceController : SnmpDeviceController<RadwinDevice>
    {
        public RadwinDeviceController(RadwinDevice device)
            : base(device)
        {
        }
    }
}
