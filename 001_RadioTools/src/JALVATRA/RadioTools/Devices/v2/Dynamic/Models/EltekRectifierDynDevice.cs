/*
 * Registers the Eltek rectifier as a dynamic SNMP device under one base OID with no custom
 * behaviour.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
  [DeviceSetup ("Eltek", "Eltek-Rectifier", "Rectifier")]
  [BaseOid (".1.3.6.1.4.1.12148.10")]
  public class EltekRectifierDynDevice : DynamicSnmpDevice
  {
    public EltekRectifierDynDevice ()
    {
    }
  }
}
