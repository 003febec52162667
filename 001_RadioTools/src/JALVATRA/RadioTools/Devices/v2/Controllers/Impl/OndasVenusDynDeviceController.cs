/*
 * Connects OndasVenusDynDevice to the dynamic SNMP controller. With only a constructor, all
 * connection testing and metric handling comes from DynamicSnmpDeviceController.
 */
using JALVATRA.RadioTools.Utilities;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using JALVATRA.RadioTools.Devices.v2.Impl;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class OndasVenusDynDeviceController : DynamicSnmpDeviceController<OndasVenusDynDevice>
    {
        #region Constructors

		public OndasVenusDynDeviceController(OndasVenusDynDevice device) : base(device)
        {
        }

        #endregion Constructors

    }
}
