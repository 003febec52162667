/*
 * Uses SnmpDeviceController unchanged for its device model; the constructor only hands the device
 * on.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Impl;


namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class XetaWaveXeta9DeviceController : SnmpDeviceController<XetaWaveXeta9Device>
    {
        public XetaWaveXeta9DeviceController(XetaWaveXeta9Device device)
            : base(device)
        {
        }
    }
}
