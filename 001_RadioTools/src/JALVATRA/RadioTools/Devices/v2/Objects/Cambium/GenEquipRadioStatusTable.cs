/*
 * Declares metadata for a radio status table holding only a required radio id and an XPI value,
 * both Numeric static readonly SnmpMetric fields built from StringTable.ToOid keys with a null
 * second argument.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Cambium
{
    public class GenEquipRadioStatusTable : MetricTable
    {
        public GenEquipRadioStatusTable()
        {
        }
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("1", IsRequired=true)]
        public static readonly SnmpMetric GenEquipRadioStatusRadioId = new SnmpMetric(StringTable.ToOid(199356311), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("5")]
        public static readonly SnmpMetric GenEquipRadioStatusXPI = new SnmpMetric(StringTable.ToOid(199356293), null);
    }
}
