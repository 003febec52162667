/*
 * Pairs the PhoenixSAFDynDevice model with the generic dynamic SNMP controller; all behaviour
 * comes from the base class.
 */
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
  public class PhoenixSAFDynDeviceController : DynamicSnmpDeviceController<PhoenixSAFDynDevice>
  {
    public PhoenixSAFDynDeviceController (PhoenixSAFDynDevice device) : base (device)
    {
    }
  }
}
