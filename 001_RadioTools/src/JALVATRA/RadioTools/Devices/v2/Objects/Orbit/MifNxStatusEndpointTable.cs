/*
 * Describes per-endpoint status as 12 static SnmpMetric fields on a MetricTable subclass, indexed
 * "1" to "12" in order, each with a DisplayName and a MetricType. As in the other tables, the
 * SnmpMetric objects are built once when the type is initialized, and the attributes matter only
 * to code that reflects over the fields. After the address, TTL and remote address rows come eight
 * Numeric counters in Tx/Rx pairs: packets, bytes, errors and drops.
 */
namespace JALVATRA.RadioTools.Devices.v2.Objects.Orbit
{
    using JALVATRA.RadioTools.Devices.v2.Metadata;
    using System;

    public class MifNxStatusEndpointTable : MetricTable
    {
        [MetricUISetup(DisplayName = "MAC Address")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("1")]
        public static readonly SnmpMetric MIfNxStatusEndpointAddress = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.2.3.1.2");

        /// <summary>
        /// IP Address is an enumeration through IpAddressMapper, as in MifNxStatusConnRemTable,
        /// while Remote MAC Address below is a plain String.
        /// </summary>
        [MetricUISetup(DisplayName = "IP Address")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(IpAddressMapper))]
        [MetricIndex("2")]
        public static readonly SnmpMetric MIfNxStatusEndpointIpAddress = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.3.1.3");

        [MetricUISetup(DisplayName = "TTL")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("3")]
        public static readonly SnmpMetric MIfNxStatusEndpointTimeToLive = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.3.1.4");

        [MetricUISetup(DisplayName = "Remote MAC Address")]
        [MetricType(MetricValueType.String)]
        [MetricIndex("4")]
        public static readonly SnmpMetric MIfNxStatusEndpointRemAddress = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.5");

        /// <summary>
        /// This field name begins with a lowercase m, like the Tx Error field of
        /// MifNxStatusConnRemTable. C# names are case-sensitive, so any lookup by name must match
        /// it exactly.
        /// </summary>
        [MetricUISetup(DisplayName = "Tx Packets")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("5")]
        public static readonly SnmpMetric mIfNxStatusEndpointStatsTxPackets = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.6");

        [MetricUISetup(DisplayName = "Tx Bytes")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("6")]
        public static readonly SnmpMetric MIfNxStatusEndpointStatsTxBytes = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.7");

        [MetricUISetup(DisplayName = "Rx Packets")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("7")]
        public static readonly SnmpMetric MIfNxStatusEndpointStatsRxPackets = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.8");

        [MetricUISetup(DisplayName = "Rx Bytes")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("8")]
        public static readonly SnmpMetric MIfNxStatusEndpointStatsRxBytes = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.9");

        [MetricUISetup(DisplayName = "Tx Error")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("9")]
        public static readonly SnmpMetric MIfNxStatusEndpointStatsTxError = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.10");

        [MetricUISetup(DisplayName = "Rx Error")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("10")]
        public static readonly SnmpMetric MIfNxStatusEndpointStatsRxError = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.11");

        [MetricUISetup(DisplayName = "Tx Drop")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("11")]
        public static readonly SnmpMetric MIfNxStatusEndpointStatsTxDrop = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.12");

        [MetricUISetup(DisplayName = "Rx Drop")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("12")]
        public static readonly SnmpMetric MIfNxStatusEndpointStatsRxDrop = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.13");
    }
}
