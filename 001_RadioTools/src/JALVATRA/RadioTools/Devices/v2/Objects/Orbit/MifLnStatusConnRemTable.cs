using System;

using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Orbit
{
    public class MifLnStatusConnRemTable : MetricTable
    {
        /// <summary>
        /// The constructor only calls the base; there is no per-instance setup.
        /// </summary>
        public MifLnStatusConnRemTable()
            : base()
        {
        }

        [MetricAttribute("1")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "MAC Address")]
        public static readonly SnmpMetric MIfLnStatusConnRemAddress = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.17.1.1");

        /// <summary>
        /// The IP address is declared as an enumeration decoded by IpAddressMapper, not as a string
        /// like the MAC address above it.
        /// </summary>
        [MetricUISetup(DisplayName = "IP Address")]
        [MetricAttribute("2")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(IpAddressMapper))]
        public static readonly SnmpMetric MIfLnStatusConnRemIpAddress = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.17.1.2");

        [MetricUISetup(DisplayName = "TTL")]
        [MetricAttribute("3")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfLnStatusConnRemTimeToLive = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.17.1.3");

        /// <summary>
        /// Link status goes through SixEntryStatusMapper, which differs from the
        /// FourEntryStatusMapper used for radio mode in the status table.
        /// </summary>
        [MetricUISetup(DisplayName = "Status")]
        [MetricAttribute("4")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SixEntryStatusMapper))]
        public static readonly SnmpMetric MIfLnStatusConnRemLinkStatus = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.17.1.4");

        [MetricUISetup(DisplayName = "Nic Id")]
        [MetricAttribute("5")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfLnStatusConnRemNicId = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.17.1.5");

        /// <summary>
        /// Only this RSSI column carries the RSSI meaning. Column 23, also displayed as RSSI, is
        /// numeric but has no meaning attribute.
        /// </summary>
        [MetricAttribute("6")]
        [MetricUISetup(DisplayName = "RRSI")]
        [MetricType(MetricValueType.Numeric)]
        [MetricMeaning(MetricValueMeaning.RSSI)]
        public static readonly SnmpMetric MIfLnStatusConnRemRssi = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.17.1.6");

        [MetricUISetup(DisplayName = "LQI")]
        [MetricAttribute("7")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfLnStatusConnRemAvgLqi = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.17.1.7");

        [MetricAttribute("8")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModulationMapper2))]
        [MetricUISetup(DisplayName = "Last Modulation")]
        public static readonly SnmpMetric MIfLnStatusConnRemMod = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.19.1.1");

        [MetricAttribute("9")]
        [MetricUISetup(DisplayName = "Tx Packets")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsTxPackets = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.19.1.2");

        [MetricAttribute("10")]
        [MetricUISetup(DisplayName = "Tx Bytes")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsTxBytes = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.19.1.3");

        [MetricAttribute("11")]
        [MetricUISetup(DisplayName = "Rx Packets")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsRxPackets = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.19.1.4");

        [MetricAttribute("12")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Rx Bytes")]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsRxBytes = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.19.1.5");

        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Tx Error")]
        [MetricAttribute("13")]
        public static readonly SnmpMetric mIfLnStatusConnRemStatsTxError = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.19.1.6");

        [MetricAttribute("14")]
        [MetricUISetup(DisplayName = "Rx Error")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsRxError = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.19.1.7");

        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Tx Dropped")]
        [MetricAttribute("15")]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsTxDrop = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.19.1.8");

        [MetricAttribute("16")]
        [MetricUISetup(DisplayName = "Rx Dropped")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsRxDrop = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.19.1.9");

        /// <summary>
        /// The offset pattern breaks here. Columns 17 and 18 use 19.1.30 and 19.1.31, then column
        /// 19 drops back to 19.1.10, so no formula links attribute and suffix in this range.
        /// </summary>
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "Gateway")]
        [MetricAttribute("17")]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsGateway = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.19.1.30");

        [MetricAttribute("18")]
        [MetricUISetup(DisplayName = "All IP")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsAllIp = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.19.1.31");

        [MetricUISetup(DisplayName = "System Name")]
        [MetricType(MetricValueType.String)]
        [MetricAttribute("19")]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsName = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.19.1.10");

        /// <summary>
        /// Columns 20 to 22 use 19.1.11, 19.1.13 and 19.1.14. Suffix 19.1.12 is not assigned to any
        /// column in this table.
        /// </summary>
        [MetricAttribute("20")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricUISetup(DisplayName = "Stats Alarmed")]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsAlarmed = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.19.1.11");

        [MetricAttribute("21")]
        [MetricUISetup(DisplayName = "Host Version")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsVersion = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.19.1.13");

        /// <summary>
        /// Temperature is shown in °C, and it is the only column in this table with a display unit.
        /// </summary>
        [MetricUISetup(DisplayName = "System Temprature", DisplayUnits = "°C")]
        [MetricAttribute("22")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsTemp = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.19.1.14");

        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "RSSI")]
        [MetricAttribute("23")]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsDwnRssi = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.20.1.1");

        [MetricAttribute("24")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "EVM")]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsDwnEvm = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.20.1.2");

        /// <summary>
        /// Column 25 uses the same ModulationMapper2 type as column 8, so both modulation columns
        /// share one mapper.
        /// </summary>
        [MetricUISetup(DisplayName = "Modulation")]
        [MetricAttribute("25")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModulationMapper2))]
        public static readonly SnmpMetric MIfLnStatusConnRemStatsDwnMod = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.8.20.1.3");
    }
}
