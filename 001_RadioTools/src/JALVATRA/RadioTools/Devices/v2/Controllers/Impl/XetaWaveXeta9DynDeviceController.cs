/*
 * Pairs the XetaWaveXeta9DynamicDevice model with the generic dynamic SNMP controller; every
 * behaviour comes from the base class.
 */
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
  public class XetaWaveXeta9DynDeviceController : DynamicSnmpDeviceController<XetaWaveXeta9DynamicDevice>
  {
    public XetaWaveXeta9DynDeviceController (XetaWaveXeta9DynamicDevice device) : base (device)
    {
    }
  }
}
