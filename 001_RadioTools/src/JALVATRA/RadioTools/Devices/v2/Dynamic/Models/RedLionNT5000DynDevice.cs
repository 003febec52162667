/*
 * Registers the Red Lion NT5000 as a dynamic SNMP device under one base OID, with no custom
 * behaviour.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
  [DeviceSetup ("Red Lion", "Red Lion NT5000", "NT5000")]
  [BaseOid (".1.3.6.1.4.1.28381.5000")]
  public class RedLionNT5000DynDevice : DynamicSnmpDevice
  {
    public RedLionNT5000DynDevice ()
    {
    }
  }
}
