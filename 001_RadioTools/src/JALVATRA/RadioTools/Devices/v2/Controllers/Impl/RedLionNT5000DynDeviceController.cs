/*
 * Pairs the RedLionNT5000DynDevice model with the generic dynamic SNMP controller; all behaviour
 * comes from the base class.
 */
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
  public class RedLionNT5000DynDeviceController : DynamicSnmpDeviceController<RedLionNT5000DynDevice>
  {
    public RedLionNT5000DynDeviceController (RedLionNT5000DynDevice device) : base (device)
    {
    }
  }
}
