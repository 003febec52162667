/*
 * Describes the Kinetics Pointlink as a dynamic SNMP device and, while bindings are built, gives
 * the transmit frequency metric an extra two-step value conversion.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
  [DeviceSetup ("Kinetics", "Kinetics-Pointlink", "Pointlink")]
  [BaseOid (".1.3.6.1.4.1.2281.100.1.1")]
  public class KineticsPointlinkDynDevice : DynamicSnmpDevice
  {
    public KineticsPointlinkDynDevice ()
    {
    }

    private protected override void SetupSnmpBinding (DeviceMetric metric, MetricBindingBuilder builder)
    {
      base.SetupSnmpBinding (metric, builder);

      // The comparison below is an exact, case-sensitive string match, so every other data id
      // keeps only the conversions the base call set up.
      var dataId = LookupDataId (metric);
      // Only txFrequencyMHz gets this conversion; the DefaultValueMapper2 step runs first, then
      // MultiplyByK.
      if (dataId == "txFrequencyMHz")
      {
        builder.AppendValueConversion (new CompositeValueMapper (new DefaultValueMapper2 (), new MultiplyByK ()));
      }
    }
  }
}
