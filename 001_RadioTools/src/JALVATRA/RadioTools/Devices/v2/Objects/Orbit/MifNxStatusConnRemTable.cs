/*
 * Describes per-remote connection status as 25 static SnmpMetric fields on a MetricTable subclass.
 * They are indexed "1" to "25" without gaps, and each has a DisplayName and a MetricType. The
 * objects are built once at type initialization, and the attributes take effect only when other
 * code reads them by reflection. All OIDs share the prefix 1.3.6.1.4.1.23695.997.4.2.1. Their last
 * arcs run from 2 to 29 and are grouped by topic, not listed in arc order.
 */
namespace JALVATRA.RadioTools.Devices.v2.Objects.Orbit
{
    using JALVATRA.RadioTools.Devices.v2.Metadata;
    using System;

    public class MifNxStatusConnRemTable : MetricTable
    {
        /// <summary>
        /// MAC Address is a plain String, while the IP Address row below is an enumeration through
        /// IpAddressMapper. The two address rows therefore get their text in different ways.
        /// </summary>
        [MetricUISetup(DisplayName = "MAC Address")]
        [MetricType(MetricValueType.String)]
        [MetricIndex("1")]
        public static readonly SnmpMetric MIfNxStatusConnRemAddress = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.2");

        [MetricUISetup(DisplayName = "IP Address")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(IpAddressMapper))]
        [MetricIndex("2")]
        public static readonly SnmpMetric MIfNxStatusConnRemIpAddress = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.3");

        [MetricUISetup(DisplayName = "TTL")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("3")]
        public static readonly SnmpMetric MIfNxStatusConnRemTimeToLive = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.4");

        /// <summary>
        /// Status uses SixEntryStatusMapper, the same mapper type as Link State in
        /// MifLnStatusTable, so both rows name their values from one mapper.
        /// </summary>
        [MetricUISetup(DisplayName = "Status")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SixEntryStatusMapper))]
        [MetricIndex("4")]
        public static readonly SnmpMetric MIfNxStatusConnRemLinkStatus = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.5");

        [MetricUISetup(DisplayName = "Nic Id")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("5")]
        public static readonly SnmpMetric MIfNxStatusConnRemNicId = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.6");

        /// <summary>
        /// Average RSSI carries the RSSI meaning tag, and so does Downstream RSSI at index "23".
        /// The LQI and SNR rows, average and downstream, have no meaning tag.
        /// </summary>
        [MetricUISetup(DisplayName = "RRSI Avg.")]
        [MetricType(MetricValueType.Numeric)]
        [MetricMeaning(MetricValueMeaning.RSSI)]
        [MetricIndex("6")]
        public static readonly SnmpMetric MIfNxStatusConnRemAvgRssi = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.29");

        [MetricUISetup(DisplayName = "Avg. LQI")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("7")]
        public static readonly SnmpMetric MIfNxStatusConnRemAvgLqi = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.28");

        /// <summary>
        /// The traffic counters list Tx before Rx, but their arcs run the other way. Tx Packets and
        /// Tx Bytes (indexes 8 and 9) read arcs 9 and 10, while Rx Packets and Rx Bytes (indexes 10
        /// and 11) read arcs 7 and 8.
        /// </summary>
        [MetricUISetup(DisplayName = "Tx Packets")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("8")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsTxPackets = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.9");

        [MetricUISetup(DisplayName = "Tx Bytes")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("9")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsTxBytes = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.10");

        [MetricUISetup(DisplayName = "Rx Packets")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("10")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsRxPackets = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.7");

        [MetricUISetup(DisplayName = "Rx Bytes")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("11")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsRxBytes = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.8");

        /// <summary>
        /// This field name starts with a lowercase m, unlike its neighbours. C# names are
        /// case-sensitive, so any lookup by name must spell it exactly.
        /// </summary>
        [MetricUISetup(DisplayName = "Tx Error")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("12")]
        public static readonly SnmpMetric mIfNxStatusConnRemStatsTxError = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.25");

        [MetricUISetup(DisplayName = "Rx Error")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("13")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsRxError = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.26");

        /// <summary>
        /// Here Tx and Rx follow arc order: Tx Dropped (index 14) reads arc 23 and Rx Dropped
        /// (index 15) reads arc 24.
        /// </summary>
        [MetricUISetup(DisplayName = "Tx Dropped")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("14")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsTxDrop = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.23");

        [MetricUISetup(DisplayName = "Rx Dropped")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("15")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsRxDrop = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.24");

        [MetricUISetup(DisplayName = "Avg. SNR")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("16")]
        public static readonly SnmpMetric MIfNxStatusConnRemAvgSnr = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.27");

        /// <summary>
        /// Gateway, All IP, System Name and Version are Strings with no mapper, so, unlike the IP
        /// Address row, their values do not go through IpAddressMapper.
        /// </summary>
        [MetricUISetup(DisplayName = "Gateway")]
        [MetricType(MetricValueType.String)]
        [MetricIndex("17")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsGateway = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.12");

        [MetricUISetup(DisplayName = "All IP")]
        [MetricType(MetricValueType.String)]
        [MetricIndex("18")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsAllIp = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.11");

        [MetricUISetup(DisplayName = "System Name")]
        [MetricType(MetricValueType.String)]
        [MetricIndex("19")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsName = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.17");

        /// <summary>
        /// Stats Alarmed is an enumeration named through BooleanValueMapper, the only row in these
        /// tables that uses that mapper.
        /// </summary>
        [MetricUISetup(DisplayName = "Stats Alarmed")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricIndex("20")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsAlarmed = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.14");

        [MetricUISetup(DisplayName = "Version")]
        [MetricType(MetricValueType.String)]
        [MetricIndex("21")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsVersion = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.15");

        /// <summary>
        /// The °C unit is label text only. The row is Numeric but carries no Temperature meaning
        /// tag.
        /// </summary>
        [MetricUISetup(DisplayName = "System Temprature", DisplayUnits = "°C")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("22")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsTemp = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.13");

        /// <summary>
        /// The downstream RSSI, LQI and SNR rows use falling arcs 22, 21 and 20 for rising indexes
        /// 23 to 25.
        /// </summary>
        [MetricUISetup(DisplayName = "Downstream RSSI")]
        [MetricType(MetricValueType.Numeric)]
        [MetricMeaning(MetricValueMeaning.RSSI)]
        [MetricIndex("23")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsDwnRssi = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.22");

        [MetricUISetup(DisplayName = "Downstream LQI")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("24")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsDwnLqi = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.21");

        [MetricUISetup(DisplayName = "Downstream SNR")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("25")]
        public static readonly SnmpMetric MIfNxStatusConnRemStatsDwnSnr = new SnmpMetric("1.3.6.1.4.1.23695.997.4.2.1.20");
    }
}
