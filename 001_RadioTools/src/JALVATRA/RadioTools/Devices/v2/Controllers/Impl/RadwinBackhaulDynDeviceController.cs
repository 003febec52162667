/*
 * Adds nothing of its own: every behaviour comes from DynamicSnmpDeviceController, which receives
 * the device through the constructor.
 */
using System.Linq.Expressions;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class RadwinBackhaulDynDeviceController : DynamicSnmpDeviceController<RadwinBackhaulDynDevice>
    {
        public RadwinBackhaulDynDeviceController(RadwinBackhaulDynDevice device)
            : base(device)
        {
        }
    }
}
