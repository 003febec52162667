/*
 * Pairs the Cambium670DynDevice model with the generic dynamic SNMP controller; all behaviour
 * comes from the base class.
 */
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
  public class Cambium670DynDeviceController : DynamicSnmpDeviceController<Cambium670DynDevice>
  {
    public Cambium670DynDeviceController (Cambium670DynDevice device) : base (device)
    {
    }
  }
}
