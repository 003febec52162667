/*
 * Registers the Phoenix SAF as a dynamic SNMP device under one base OID, with no custom behaviour.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
  [DeviceSetup ("Phoenix", "Phoenix-SAF", "SAF")]
  [BaseOid (".1.3.6.1.4.1.18489.1.2")]
  public class PhoenixSAFDynDevice : DynamicSnmpDevice
  {
    public PhoenixSAFDynDevice ()
    {
    }
  }
}
