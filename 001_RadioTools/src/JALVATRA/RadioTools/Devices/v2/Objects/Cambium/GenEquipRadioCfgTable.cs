/*
 * Declares metadata for the radio configuration table: a required radio id, a link id and an
 * operational status. Each is a static readonly SnmpMetric built from a StringTable.ToOid key with
 * a null second argument, and the MetricAttribute keys jump from 2 straight to 9.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Cambium
{
    public class GenEquipRadioCfgTable : MetricTable
    {
        public GenEquipRadioCfgTable()
        {
        }
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("1", IsRequired = true)]
        public static readonly SnmpMetric GenEquipRadioCfgRadioId = new SnmpMetric(StringTable.ToOid(199355595), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("2")]
        public static readonly SnmpMetric GenEquipRadioCfgLinkId = new SnmpMetric(StringTable.ToOid(199355450), null);
        /// <summary>
        /// The same GenEquipRadioCfgRadioOperationalStatusMapper also types the remote operational
        /// status field in GenEquipRemoteRadioTable.
        /// </summary>
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(GenEquipRadioCfgRadioOperationalStatusMapper))]
        [MetricAttribute("9")]
        public static readonly SnmpMetric GenEquipRadioCfgRadioOperationalStatus = new SnmpMetric(StringTable.ToOid(199355434), null);
    }
}
