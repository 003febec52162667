/*
 * Describes port configuration readings as static SnmpMetric fields keyed "1" to "10", drawn from
 * two OID subtrees. Most come from 1.3.6.1.4.1.4458.200.30.1.2.1.1, while keys "3" and "5" come
 * from 1.3.6.1.4.1.4458.200.40.1.1.1. In both subtrees the key equals the OID's last arc; for
 * example, key "7" ends in .7. Enumerations pass their raw values through the mapper named in
 * their MetricType attribute.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Reason
{
    public class GePortConfigTable : MetricTable
    {
        /// <summary>
        /// A required, hidden numeric index whose OID string matches the Index field of the air
        /// configuration table and the index field of the port status table.
        /// </summary>
        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric GePortConfigIfIndex =
            new SnmpMetric("1.3.6.1.4.1.4458.200.1.1.1");

        [MetricAttribute("2")]
        [MetricUISetup(DisplayName = "Port Status")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ShortCodeMapper2))]
        public static readonly SnmpMetric GePortConfigShutdown =
            new SnmpMetric("1.3.6.1.4.1.4458.200.30.1.2.1.1.2");

        /// <summary>
        /// Key "3" switches to the .200.40 subtree. The "(Config)" suffix on its display name keeps
        /// it apart from "Port Speed" in the status table.
        /// </summary>
        [MetricUISetup(DisplayName = "Port Speed (Config)")]
        [MetricAttribute("3")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ChannelValueMapper))]
        public static readonly SnmpMetric GePortConfigSpeed =
            new SnmpMetric("1.3.6.1.4.1.4458.200.40.1.1.1.3");

        [MetricUISetup(DisplayName = "Port Media")]
        [MetricAttribute("4")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric GePortConfigAdvertiseDisabled =
            new SnmpMetric("1.3.6.1.4.1.4458.200.30.1.2.1.1.4");

        /// <summary>
        /// Also from the .200.40 subtree, and its "(Config)" suffix likewise keeps it apart from
        /// "Port Config" in the status table.
        /// </summary>
        [MetricUISetup(DisplayName = "Port Config (Config)")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PowerCodeMapper))]
        [MetricAttribute("5")]
        public static readonly SnmpMetric GePortConfigMediaType =
            new SnmpMetric("1.3.6.1.4.1.4458.200.40.1.1.1.5");

        [MetricUISetup(DisplayName = "Port Flow Mode")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricAttribute("6")]
        public static readonly SnmpMetric GePortConfigFC =
            new SnmpMetric("1.3.6.1.4.1.4458.200.30.1.2.1.1.6");

        [MetricUISetup(DisplayName = "Port MTU")]
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("7")]
        public static readonly SnmpMetric GePortConfigMTU =
            new SnmpMetric("1.3.6.1.4.1.4458.200.30.1.2.1.1.7");

        [MetricUISetup(DisplayName = "Port Restart Setting")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RestartSettingMapper))]
        [MetricAttribute("8")]
        public static readonly SnmpMetric GePortConfigExcessiveRestart =
            new SnmpMetric("1.3.6.1.4.1.4458.200.30.1.2.1.1.8");

        /// <summary>
        /// Keys "9" and "10" have no MetricUISetup attribute, so no display name is set for them
        /// here.
        /// </summary>
        [MetricAttribute("9")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric GePortConfigPFC =
            new SnmpMetric("1.3.6.1.4.1.4458.200.30.1.2.1.1.9");

        [MetricAttribute("10")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TwoEntryTrapMapper))]
        public static readonly SnmpMetric GePortConfigFrameLengthCheck =
            new SnmpMetric("1.3.6.1.4.1.4458.200.30.1.2.1.1.10");
    }
}
