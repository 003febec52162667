/*
 * Registers the Red Lion SN-6600 as a dynamic SNMP device under one base OID, with no custom
 * behaviour.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
  [DeviceSetup ("Red Lion", "Red Lion SN-6600", "SN-6600")]
  [BaseOid (".1.3.6.1.4.1.1890")]
  public class RedLionSN6600DynDevice : DynamicSnmpDevice
  {
    public RedLionSN6600DynDevice ()
    {
    }
  }
}
