/*
 * Describes a table of twelve client metrics: MAC address, RSSI, authentication and authorization
 * flags, inactivity, and receive and transmit counters. Each is a static SnmpMetric whose OID is
 * the Orbit root followed by a "2.2.n" suffix. Attributes give each metric a column number, a
 * value type, a display name and, for some, a value meaning or a mapper type. Because the fields
 * are static, they are built once and shared by every instance.
 */
using System;

using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Orbit
{
    public class MifDot11StatusApClientTable : MetricTable
    {
        /// <summary>
        /// The constructor only calls the base. All column definitions live in the static fields
        /// below, so creating an instance does not rebuild them.
        /// </summary>
        public MifDot11StatusApClientTable()
            : base()
        {
        }

        /// <summary>
        /// In every field of this table, the MetricAttribute number equals the final OID component:
        /// column 1 uses 2.2.1 and column 12 uses 2.2.12. The suffix is appended with no separator,
        /// so any dot between root and suffix must come from the root value.
        /// </summary>
        [MetricType(MetricValueType.String)]
        [MetricAttribute("1")]
        [MetricUISetup(DisplayName = "MAC Address")]
        public static readonly SnmpMetric MIfDot11ApClientMac = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.2.1");

        /// <summary>
        /// Besides being numeric, this column is tagged with the RSSI meaning, which sets it apart
        /// from the other numeric columns here.
        /// </summary>
        [MetricAttribute("2")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "RRSI")]
        [MetricMeaning(MetricValueMeaning.RSSI)]
        public static readonly SnmpMetric MIfDot11ApClientRssi = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.2.2");

        /// <summary>
        /// Authenticated and Authorized are both declared as enumerations that go through
        /// BooleanValueMapper, rather than being read as plain numbers.
        /// </summary>
        [MetricAttribute("3")]
        [MetricUISetup(DisplayName = "Authenticated")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        public static readonly SnmpMetric MIfDot11ApClientAuthenticated = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.2.3");

        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricUISetup(DisplayName = "Authorized")]
        [MetricAttribute("4")]
        public static readonly SnmpMetric MIfDot11ApClientAuthorized = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.2.4");

        [MetricUISetup(DisplayName = "Inactive")]
        [MetricAttribute("5")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfDot11ApClientInactive = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.2.5");

        [MetricUISetup(DisplayName = "Rx Bytes")]
        [MetricAttribute("6")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfDot11ApClientRxbytes = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.2.6");

        [MetricAttribute("7")]
        [MetricUISetup(DisplayName = "Rx Packets")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfDot11ApClientRxpackets = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.2.7");

        [MetricAttribute("8")]
        [MetricUISetup(DisplayName = "Tx Bitrate")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfDot11ApClientTxbitrate = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.2.8");

        [MetricAttribute("9")]
        [MetricUISetup(DisplayName = "Tx Bytes")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfDot11ApClientTxbytes = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.2.9");

        [MetricAttribute("10")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Tx Packets")]
        public static readonly SnmpMetric MIfDot11ApClientTxpackets = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.2.10");

        [MetricUISetup(DisplayName = "Tx Failed")]
        [MetricAttribute("11")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfDot11ApClientTxfailed = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.2.11");

        [MetricUISetup(DisplayName = "Tx Retries")]
        [MetricAttribute("12")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfDot11ApClientTxretries = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.2.12");
    }
}
