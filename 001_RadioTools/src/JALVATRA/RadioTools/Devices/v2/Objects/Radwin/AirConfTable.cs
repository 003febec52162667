/*
 * Lists the SNMP metrics for one configuration table as static SnmpMetric fields, with no methods.
 * Apart from the index, each key equals the last arc of its OID; for example, key "25" maps to
 * 1.3.6.1.4.1.4458.200.10.2.1.1.25. The keys are therefore sparse: 1, 4, 5, 8, 12, 25, 26 and 31.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Radwin
{
    public class AirConfTable : MetricTable
    {
        /// <summary>
        /// The index is required, hidden and numeric. Its OID lies outside the .200.10.2.1.1
        /// subtree that the other fields use, and the same OID string is the first field of both
        /// port tables.
        /// </summary>
        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric Index = new SnmpMetric("1.3.6.1.4.1.4458.200.1.1.1");

        [MetricAttribute("4")]
        public static readonly SnmpMetric Name = new SnmpMetric("1.3.6.1.4.1.4458.200.10.2.1.1.4");

        [MetricAttribute("5")]
        public static readonly SnmpMetric Location = new SnmpMetric("1.3.6.1.4.1.4458.200.10.2.1.1.5");

        [MetricAttribute("8")]
        public static readonly SnmpMetric GeoLocation = new SnmpMetric("1.3.6.1.4.1.4458.200.10.2.1.1.8");

        [MetricAttribute("12")]
        [MetricType(MetricValueType.MACAddress) ]
        public static readonly SnmpMetric MACAddress = new SnmpMetric("1.3.6.1.4.1.4458.200.10.2.1.1.12");

        /// <summary>
        /// Both quality metrics show "kbps" through DisplayUnits but set no DisplayName.
        /// </summary>
        [MetricUISetup(DisplayUnits = "kbps") ]
        [MetricAttribute("25")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric DownlinkQuality = new SnmpMetric("1.3.6.1.4.1.4458.200.10.2.1.1.25");

        [MetricUISetup(DisplayUnits = "kbps") ]
        [MetricAttribute("26")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric UplinkQuality = new SnmpMetric("1.3.6.1.4.1.4458.200.10.2.1.1.26");

        [MetricAttribute("31")]
        [MetricType(MetricValueType.IpAddress)]
        public static readonly SnmpMetric IpAddress = new SnmpMetric("1.3.6.1.4.1.4458.200.10.2.1.1.31");
    }
}
