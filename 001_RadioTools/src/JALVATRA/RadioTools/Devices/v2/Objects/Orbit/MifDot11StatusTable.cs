/*
 * Describes a radio's own status as eighteen SNMP metrics. Each is a static field whose OID is the
 * Orbit root plus a "2.1.n" suffix, and n always equals the field's MetricAttribute column number.
 * Attributes add display names, dBm units for power and RSSI, value types, and mapper types for
 * the enumerated columns: mode, authentication, authorization and modem type. Being static, the
 * fields are created once and shared by all instances.
 */
using System;

using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Orbit
{
    public class MifDot11StatusTable : MetricTable
    {
        /// <summary>
        /// The constructor adds nothing to the base; the columns are the static fields that follow.
        /// </summary>
        public MifDot11StatusTable()
            : base()
        {
        }

        /// <summary>
        /// This is the only column in the table tagged with the SerialNumber meaning, and it has no
        /// MetricType attribute.
        /// </summary>
        [MetricAttribute("1")]
        [MetricMeaning(MetricValueMeaning.SerialNumber)]
        [MetricUISetup(DisplayName = "Serial Number")]
        public static readonly SnmpMetric MIfDot11SerialNumber = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.1");

        /// <summary>
        /// Radio mode is declared as an enumeration through FourEntryStatusMapper. That is a
        /// different mapper from the ModeCodeMapper3 used by the authentication columns below.
        /// </summary>
        [MetricUISetup(DisplayName = "Radio Mode")]
        [MetricAttribute("2")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FourEntryStatusMapper))]
        public static readonly SnmpMetric MIfDot11Mode = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.2");

        /// <summary>
        /// Transmit power, channel, SSID, BSSID and, further down, Inactive carry no MetricType
        /// attribute. Of these, only power is given a display unit.
        /// </summary>
        [MetricAttribute("3")]
        [MetricUISetup(DisplayName = "Transmit Power", DisplayUnits = "dBm")]
        public static readonly SnmpMetric MIfDot11TxPower = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.3");

        [MetricUISetup(DisplayName = "Channel")]
        [MetricAttribute("4")]
        public static readonly SnmpMetric MIfDot11Channel = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.4");

        [MetricAttribute("5")]
        [MetricUISetup(DisplayName = "SSID")]
        public static readonly SnmpMetric MIfDot11StationSsid = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.5");

        [MetricUISetup(DisplayName = "BBSID")]
        [MetricAttribute("6")]
        public static readonly SnmpMetric MIfDot11StationBssid = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.6");

        /// <summary>
        /// Station RSSI declares dBm units as well as the RSSI meaning. The client-table RSSI
        /// column has the meaning but no units.
        /// </summary>
        [MetricUISetup(DisplayName = "RSSI", DisplayUnits = "dBm")]
        [MetricAttribute("7")]
        [MetricType(MetricValueType.Numeric)]
        [MetricMeaning(MetricValueMeaning.RSSI)]
        public static readonly SnmpMetric MIfDot11StationRssi = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.7");

        /// <summary>
        /// Both station flags, Authenticated and Authorized, use ModeCodeMapper3. The client table
        /// declares its matching columns with BooleanValueMapper instead.
        /// </summary>
        [MetricAttribute("8")]
        [MetricUISetup(DisplayName = "Authenticated")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModeCodeMapper3))]
        public static readonly SnmpMetric MIfDot11StationAuthenticated = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.8");

        [MetricUISetup(DisplayName = "Authorized")]
        [MetricAttribute("9")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModeCodeMapper3))]
        public static readonly SnmpMetric MIfDot11StationAuthorized = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.9");

        /// <summary>
        /// Unlike MIfDot11ApClientInactive in the client table, this Inactive column has no Numeric
        /// type attribute.
        /// </summary>
        [MetricUISetup(DisplayName = "Inactive")]
        [MetricAttribute("10")]
        public static readonly SnmpMetric MIfDot11StationInactive = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.10");

        [MetricAttribute("11")]
        [MetricUISetup(DisplayName = "Bytes Rx")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfDot11StationRxbytes = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.11");

        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("12")]
        [MetricUISetup(DisplayName = "Packets Rx")]
        public static readonly SnmpMetric MIfDot11StationRxpackets = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.12");

        [MetricUISetup(DisplayName = "Tx Bitrate")]
        [MetricAttribute("13")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfDot11StationTxbitrate = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.13");

        [MetricAttribute("14")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Bytes Tx")]
        public static readonly SnmpMetric MIfDot11StationTxbytes = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.14");

        [MetricAttribute("15")]
        [MetricUISetup(DisplayName = "Packets Tx")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MIfDot11StationTxpackets = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.15");

        [MetricAttribute("16")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Tx Failures")]
        public static readonly SnmpMetric MIfDot11StationTxfailed = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.16");

        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Tx Retries")]
        [MetricAttribute("17")]
        public static readonly SnmpMetric MIfDot11StationTxretries = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.17");

        /// <summary>
        /// Column 18 is the last one here. A new column would take attribute 19 and, following the
        /// pattern, suffix 2.1.19.
        /// </summary>
        [MetricAttribute("18")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModemTypeValueMapper))]
        [MetricUISetup(DisplayName = "Modem Type")]
        public static readonly SnmpMetric MIfDot11ModemType = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.1.18");
    }
}
