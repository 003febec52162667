/*
 * Registers the Siklu Terragraph as a dynamic SNMP device under one base OID, with no custom
 * behaviour.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
  [DeviceSetup ("Siklu", "Siklu-Terragraph", "Terragraph")]
  [BaseOid (".1.3.6.1.4.1.31926.35")]
  public class SikluTerragraphDynDevice : DynamicSnmpDevice
  {
    public SikluTerragraphDynDevice ()
    {
    }
  }
}
