/*
 * Pairs MimoMaxTornadoDynDevice with the dynamic SNMP controller. It declares only a constructor,
 * so every metric operation is inherited from DynamicSnmpDeviceController.
 */
using JALVATRA.RadioTools.Utilities;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using JALVATRA.RadioTools.Devices.v2.Impl;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class MimoMaxTornadoDynDeviceController : DynamicSnmpDeviceController<MimoMaxTornadoDynDevice>
    {
        #region Constructors

		public MimoMaxTornadoDynDeviceController(MimoMaxTornadoDynDevice device) : base(device)
        {
        }

        #endregion Constructors

    }
}
