/*
 * Binds the dynamic SNMP controller to MicrohardBulletPlusDynDevice. It adds no members, so
 * connection, reading and writing all come unchanged from DynamicSnmpDeviceController.
 */
using JALVATRA.RadioTools.Utilities;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using JALVATRA.RadioTools.Devices.v2.Impl;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class MicrohardBulletPlusDynDeviceController : DynamicSnmpDeviceController<MicrohardBulletPlusDynDevice>
    {
        #region Constructors

		public MicrohardBulletPlusDynDeviceController(MicrohardBulletPlusDynDevice device) : base(device)
        {
        }

        #endregion Constructors

    }
}
