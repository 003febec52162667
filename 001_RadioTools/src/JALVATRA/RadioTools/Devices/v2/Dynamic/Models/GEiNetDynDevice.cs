/*
 * Registers the GE iNET as a dynamic SNMP device matched under three base OIDs; its
 * CreateDeviceMetrics override returns the base metrics unchanged.
 */
using System.Collections.Generic;

using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
  [DeviceSetup ("GE", "iNET")]
  [BaseOid ("1.3.6.1.4.1.4130.2.1.1.5")]
  [BaseOid ("1.3.6.1.4.1.4130.2.1.4")]
  [BaseOid ("1.3.6.1.4.1.4130.2.1.1")]
  public class GEiNETDynDevice : DynamicSnmpDevice
  {
    public GEiNETDynDevice ()
    {
    }

    protected override IDictionary<DeviceMetric, MetricMetadata> CreateDeviceMetrics ()
    {
      return base.CreateDeviceMetrics ();
    }
  }
}
