/*
 * Binds its dynamic device model to DynamicSnmpDeviceController without overrides; the constructor
 * only passes the device on, so every operation is inherited.
 */
using System.Net.NetworkInformation;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

#pragma warning disable 1591
#pragma warning disable 0419
#pragma warning disable 1587
#pragma warning disable 0168
#pragma warning disable 0414

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class UbiquitiDynDeviceController : DynamicSnmpDeviceController<UbiquitiDynamicDevice>
    {
        public UbiquitiDynDeviceController(UbiquitiDynamicDevice device)
            : base(device)
        {
        }
    }
}
