/*
 * Uses SnmpDeviceController unchanged; the constructor only passes the device on.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Impl;


namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class VenusDeviceController : SnmpDeviceController<VenusDevice>
    {
        public VenusDeviceController(VenusDevice device)
            : base(device)
        {
        }
    }
}
