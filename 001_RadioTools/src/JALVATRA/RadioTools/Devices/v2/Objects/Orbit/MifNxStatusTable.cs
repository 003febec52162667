/*
 * Declares the SNMP objects read for one status table as static SnmpMetric fields, each tagged
 * with a display name, a string key and, for most, a value type plus a value mapper or a meaning.
 * Every OID sits under the prefix 1.3.6.1.4.1.4458.1000.2.255.1.2, split into the subtrees .1, .2,
 * .3 and .4.1. The class declares no methods or constructors; it contributes only field values and
 * their attributes. Because the fields are static readonly, each SnmpMetric is built once for the
 * type and shared by every user of the class.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Orbit
{
    public class MifNxStatusTable : MetricTable
    {
        /// <summary>
        /// Keys run from "1" to "28" in declaration order, with no gaps or repeats. They do not
        /// mirror the OID arcs: this field ends in .3.8 but gets key "1".
        /// </summary>
        [MetricUISetup(DisplayName = "Link State")]
        [MetricAttribute("1")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DataRateMapper))]
        public static readonly SnmpMetric MifNxLinkStatus = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.3.8");
        /// <summary>
        /// Uses the same mapper as the link-state metric above, and its OID differs from that one
        /// only in the last arc (.3.2 versus .3.8).
        /// </summary>
        [MetricUISetup(DisplayName = "NIC Init State")]
        [MetricAttribute("2")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DataRateMapper))]
        public static readonly SnmpMetric MifNxInitStatus = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.3.2");
        [MetricUISetup(DisplayName = "Modem Type")]
        [MetricAttribute("3")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SevenEntryCodeMapper))]
        public static readonly SnmpMetric MifNxCurrentModem = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.1.11");
        [MetricUISetup(DisplayName = "Alarms")]
        [MetricAttribute("4")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FlagsMapper))]
        public static readonly SnmpMetric MifNxAlarms = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.1.6");
        /// <summary>
        /// Has a MetricMeaning but no MetricType, so it is tagged as a serial number without a
        /// declared value type.
        /// </summary>
        [MetricUISetup(DisplayName = "Serial Number")]
        [MetricAttribute("5")]
        [MetricMeaning(MetricValueMeaning.SerialNumber)]
        public static readonly SnmpMetric MifNxSerialNumber = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.1.2");
        /// <summary>
        /// Typed as a version. The hardware ID and hardware revision fields that follow carry no
        /// MetricType at all.
        /// </summary>
        [MetricUISetup(DisplayName = "NIC Firmware Version")]
        [MetricAttribute("6")]
        [MetricType(MetricValueType.Version)]
        public static readonly SnmpMetric MifNxFirmwareRevision = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.2.4");
        [MetricUISetup(DisplayName = "Hardware ID")]
        [MetricAttribute("7")]
        public static readonly SnmpMetric MifNxHardwareId = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.2.12");
        [MetricUISetup(DisplayName = "Hardware Revision")]
        [MetricAttribute("8")]
        public static readonly SnmpMetric MifNxHardwareRevision = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.2.10");
        /// <summary>
        /// A numeric value with "°C" set through DisplayUnits, and the only field here tagged with
        /// the Temperature meaning.
        /// </summary>
        [MetricUISetup(DisplayName = "Transceiver Temp.", DisplayUnits = "°C")]
        [MetricAttribute("9")]
        [MetricType(MetricValueType.Numeric)]
        [MetricMeaning(MetricValueMeaning.Temperature)]
        public static readonly SnmpMetric MifNxTemperature = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.2.2");
        /// <summary>
        /// Keys "10" to "14" read the .1.2.1.3.1 subtree. This MAC address has no MetricType, while
        /// the AP IP address next to it is typed IpAddress.
        /// </summary>
        [MetricUISetup(DisplayName = "AP MAC Address")]
        [MetricAttribute("10")]
        public static readonly SnmpMetric MifNxApInfoApAddress = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.1.3.1.2");
        [MetricUISetup(DisplayName = "AP IP Address")]
        [MetricAttribute("11")]
        [MetricType(MetricValueType.IpAddress)]
        public static readonly SnmpMetric MifNxApInfoApIpAddress = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.1.3.1.11");
        [MetricUISetup(DisplayName = "Connected Time", DisplayUnits = "min.")]
        [MetricAttribute("12")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MifNxApInfoConnectedTime = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.1.3.1.4");
        /// <summary>
        /// Two fields in this table carry the RSSI meaning and dBm units. One is this field in the
        /// .1.2.1.3.1 subtree; the other is key "26" in the .1.2.4.1 subtree.
        /// </summary>
        [MetricUISetup(DisplayName = "RSSI", DisplayUnits = "dBm")]
        [MetricAttribute("13")]
        [MetricType(MetricValueType.Numeric)]
        [MetricMeaning(MetricValueMeaning.RSSI)]
        public static readonly SnmpMetric MifNxApInfoAvgRssi = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.1.3.1.5");
        [MetricUISetup(DisplayName = "AP Avg. LQI")]
        [MetricAttribute("14")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MifNxApInfoAvgLqi = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.1.3.1.6");
        /// <summary>
        /// Keys "15" through "28" all come from the .1.2.4.1 subtree, but their last arcs are not
        /// in key order. For example, key "15" ends in .5 and key "16" ends in .36.
        /// </summary>
        [MetricUISetup(DisplayName = "Tx Packets")]
        [MetricAttribute("15")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MifNxMacStatsTxSuccess = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.4.1.5");
        [MetricUISetup(DisplayName = "Tx Packets Failed")]
        [MetricAttribute("16")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MifNxMacStatsTxFail = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.4.1.36");
        [MetricUISetup(DisplayName = "MAC Tx Failed")]
        [MetricAttribute("17")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MifNxMacStatsTxQueueFull = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.4.1.25");
        [MetricUISetup(DisplayName = "Tx No Sync")]
        [MetricAttribute("18")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MifNxMacStatsTxNoSync = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.4.1.9");
        [MetricUISetup(DisplayName = "Tx No Assoc")]
        [MetricAttribute("19")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MifNxMacStatsTxNoAssoc = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.4.1.8");
        [MetricUISetup(DisplayName = "MAC Tx Errors")]
        [MetricAttribute("20")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MifNxMacStatsTxError = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.4.1.7");
        [MetricUISetup(DisplayName = "MAC Tx Retries")]
        [MetricAttribute("21")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MifNxMacStatsTxRetry = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.4.1.6");
        [MetricUISetup(DisplayName = "MAC Rx Packets")]
        [MetricAttribute("22")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MifNxMacStatsRxSuccess = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.4.1.11");
        [MetricUISetup(DisplayName = "Lost Synchronization")]
        [MetricAttribute("23")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MifNxMacStatsSyncCheckError = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.4.1.35");
        /// <summary>
        /// Unlike the numeric counters around it, this field has no MetricType attribute.
        /// </summary>
        [MetricUISetup(DisplayName = "Sychronization changed")]
        [MetricAttribute("24")]
        public static readonly SnmpMetric MifNxMacStatsSyncChange = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.4.1.34");
        /// <summary>
        /// Routed through StatusCodeMapper2, the only field in this table that uses that mapper.
        /// </summary>
        [MetricUISetup(DisplayName = "Radio Mode")]
        [MetricAttribute("25")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(StatusCodeMapper2))]
        public static readonly SnmpMetric MifNxCurrentDeviceMode = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.4.1.37");
        [MetricUISetup(DisplayName = "Average RSSI", DisplayUnits = "dBm")]
        [MetricAttribute("26")]
        [MetricType(MetricValueType.Numeric)]
        [MetricMeaning(MetricValueMeaning.RSSI)]
        public static readonly SnmpMetric MifNxLastRssi = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.4.1.33");
        /// <summary>
        /// The last two keys, "27" and "28", carry only a display name and a key. They have no
        /// type, mapper or meaning.
        /// </summary>
        [MetricUISetup(DisplayName = "Last LQI")]
        [MetricAttribute("27")]
        public static readonly SnmpMetric MifNxLastLqi = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.4.1.29");
        [MetricUISetup(DisplayName = "Last Channel")]
        [MetricAttribute("28")]
        public static readonly SnmpMetric MifNxLastChan = new SnmpMetric("1.3.6.1.4.1.4458.1000.2.255.1.2.4.1.30");
    }
}
