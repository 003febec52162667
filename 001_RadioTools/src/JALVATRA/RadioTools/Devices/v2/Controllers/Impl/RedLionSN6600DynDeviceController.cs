/*
 * Pairs the RedLionSN6600DynDevice model with the generic dynamic SNMP controller; all behaviour
 * comes from the base class.
 */
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
  public class RedLionSN6600DynDeviceController : DynamicSnmpDeviceController<RedLionSN6600DynDevice>
  {
    public RedLionSN6600DynDeviceController (RedLionSN6600DynDevice device) : base (device)
    {
    }
  }
}
