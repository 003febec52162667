/*
 * Attaches its device model to LanExtDeviceController; the constructor only hands the device on,
 * so every operation is inherited.
 */
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.v2.Impl;

#pragma warning disable 1591
#pragma warning disable 0419
#pragma warning disable 1587
#pragma warning disable 0168
#pragma warning disable 0414

using Brainboxes.IO.Protocols;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class TD220DeviceController : LanExtDeviceController<TD220Device>
    {
        public TD220DeviceController(TD220Device device)
            : base(device)
        {
        }
    }
}
