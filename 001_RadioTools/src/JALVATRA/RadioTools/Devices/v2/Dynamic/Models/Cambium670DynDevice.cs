/*
 * Describes the Cambium670 as a dynamic SNMP device under one base OID, and while its bindings are
 * built gives four signal readings an extra 0.1 scale conversion.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
  [DeviceSetup ("Cambium", "Cambium670", "670")]
  [BaseOid ("1.3.6.1.4.1.17713.11")]
  public class Cambium670DynDevice : DynamicSnmpDevice
  {
    public Cambium670DynDevice ()
    {
    }

    private protected override void SetupSnmpBinding (DeviceMetric metric, MetricBindingBuilder builder)
    {
      base.SetupSnmpBinding (metric, builder);

      var dataId = LookupDataId (metric);
      if (dataId == "S17713_11_CP_CINR_dB"
          || dataId == "S17713_11_CP_RSSIPort1_dBm"
          || dataId == "S17713_11_CP_RSSIPort2_dBm"
          || dataId == "S17713_11_CP_RSSIPort3_dBm")
      {
        // Appended after the base call, so this conversion comes after any conversion the base
        // already set up for the same metric.
        builder.AppendValueConversion (new ScaleFactorValueMapper (.1));
      }
    }
  }
}
