/*
 * Describes a link status table as 33 public static readonly SnmpMetric fields on a MetricTable
 * subclass. Each field pairs one SNMP OID with attributes for display name, optional units, value
 * type, value mapper, meaning tag and an index string from "1" to "33". No method runs here: the
 * SnmpMetric objects are built once when the type is initialized, and the attributes do nothing
 * until other code reads them by reflection. Every OID shares the prefix
 * 1.3.6.1.4.1.23695.997.1.1.2.1 and differs only in its last arc, which does not follow index
 * order. The index strings are literal values, so moving a field in the source leaves its index
 * unchanged.
 */
namespace JALVATRA.RadioTools.Devices.v2.Objects.Orbit
{
    using JALVATRA.RadioTools.Devices.v2.Metadata;
    using System;

    public class MifLnStatusTable : MetricTable
    {
        /// <summary>
        /// The raw value is read as an enumeration and named through SixEntryStatusMapper. The
        /// attribute holds that mapper as a type, not an instance, so whatever reads it has to
        /// create or look up the mapper. The Status row of MifNxStatusConnRemTable names its value
        /// through the same mapper type.
        /// </summary>
        [MetricUISetup(DisplayName = "Link State")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SixEntryStatusMapper))]
        [MetricIndex("1")]
        public static readonly SnmpMetric MIfLnLinkStatus = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.2");

        [MetricUISetup(DisplayName = "Init State")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(CtcssCodeMapper))]
        [MetricIndex("2")]
        public static readonly SnmpMetric MIfLnInitStatus = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.3");

        /// <summary>
        /// MetricType comes before MetricUISetup here, unlike the rows above. Reflection does not
        /// promise any attribute order, so nothing should depend on the order in which they are
        /// written.
        /// </summary>
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DeviceModeMapper))]
        [MetricUISetup(DisplayName = "Device Mode")]
        [MetricIndex("3")]
        public static readonly SnmpMetric MIfLnCurrentDeviceMode = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.4");

        /// <summary>
        /// Alarms has no MetricType, so its value type is whatever the reader assumes when that
        /// attribute is missing. The same holds for Serial Number, Hardware ID, Hardware Revision,
        /// both AP address rows, Connected Time, both EVM rows, Active Channel, Active FEC and Last
        /// Rate.
        /// </summary>
        [MetricUISetup(DisplayName = "Alarms")]
        [MetricIndex("4")]
        public static readonly SnmpMetric MIfLnAlarms = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.9");

        /// <summary>
        /// The SerialNumber meaning tag is a role marker kept apart from the display text. Index
        /// "5" follows Alarms' "4" even though its OID arc, 7, is lower than Alarms' 9, which shows
        /// that index order and OID order are independent.
        /// </summary>
        [MetricUISetup(DisplayName = "Serial Number")]
        [MetricMeaning(MetricValueMeaning.SerialNumber)]
        [MetricIndex("5")]
        public static readonly SnmpMetric MIfLnSerialNumber = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.7");

        /// <summary>
        /// This is the only row in these tables typed MetricValueType.Version. The firmware row of
        /// MifLwStatusTable has no type at all.
        /// </summary>
        [MetricUISetup(DisplayName = "NIC Firmware Version")]
        [MetricType(MetricValueType.Version)]
        [MetricIndex("6")]
        public static readonly SnmpMetric MIfLnFirmwareRevision = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.13");

        [MetricUISetup(DisplayName = "Hardware ID")]
        [MetricIndex("7")]
        public static readonly SnmpMetric MIfLnHardwareId = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.25");

        [MetricUISetup(DisplayName = "Hardware Revision")]
        [MetricIndex("8")]
        public static readonly SnmpMetric MIfLnHardwareRevision = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.26");

        /// <summary>
        /// "°C" is label text only, and nothing here scales the reading. The row is Numeric and
        /// also carries the Temperature meaning tag.
        /// </summary>
        [MetricUISetup(DisplayName = "Temperature", DisplayUnits = "°C")]
        [MetricType(MetricValueType.Numeric)]
        [MetricMeaning(MetricValueMeaning.Temperature)]
        [MetricIndex("9")]
        public static readonly SnmpMetric MIfLnTemperature = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.20");

        [MetricUISetup(DisplayName = "AP MAC Address")]
        [MetricIndex("10")]
        public static readonly SnmpMetric MIfLnApInfoApAddress = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.34");

        [MetricUISetup(DisplayName = "AP IP Address")]
        [MetricIndex("11")]
        public static readonly SnmpMetric MIfLnApInfoApIpAddress = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.37");

        [MetricUISetup(DisplayName = "Connected Time")]
        [MetricIndex("12")]
        public static readonly SnmpMetric MIfLnApInfoConnectedTime = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.41");

        /// <summary>
        /// AP RSSI and RSSI (index "30") both carry MetricValueMeaning.RSSI, so the tag alone does
        /// not single out either one. Only their display names, indexes and OID arcs (42 and 53)
        /// tell them apart.
        /// </summary>
        [MetricUISetup(DisplayName = "AP RSSI")]
        [MetricType(MetricValueType.Numeric)]
        [MetricMeaning(MetricValueMeaning.RSSI)]
        [MetricIndex("13")]
        public static readonly SnmpMetric MIfLnApInfoRssi = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.42");

        [MetricUISetup(DisplayName = "EVM (Avg.)")]
        [MetricIndex("14")]
        public static readonly SnmpMetric MIfLnApInfoEvm = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.46");

        /// <summary>
        /// AP Last Modulation (index "15") and Last Modulation (index "32") share
        /// ModulationMapper2, so changing that mapper's names changes what both rows show.
        /// </summary>
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModulationMapper2))]
        [MetricUISetup(DisplayName = "AP Last Modulation")]
        [MetricIndex("15")]
        public static readonly SnmpMetric MIfLnApInfoMod = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.51");

        /// <summary>
        /// The Numeric counters at indexes 16 to 20 are listed by meaning, not by arc. MAC Tx
        /// Packets, Failed, Errors and Retries read arcs 45, 11, 12 and 10, and MAC Rx Packets
        /// reads arc 14. The display names differ from the field names; for example, "MAC Tx
        /// Failed" is MIfLnMacStatsTxQueueFull.
        /// </summary>
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "MAC Tx Packets")]
        [MetricIndex("16")]
        public static readonly SnmpMetric MIfLnMacStatsTxSuccess = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.45");

        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "MAC Tx Failed")]
        [MetricIndex("17")]
        public static readonly SnmpMetric MIfLnMacStatsTxQueueFull = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.11");

        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "MAC Tx Errors")]
        [MetricIndex("18")]
        public static readonly SnmpMetric MIfLnMacStatsTxError = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.12");

        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "MAC Tx Retries")]
        [MetricIndex("19")]
        public static readonly SnmpMetric MIfLnMacStatsTxRetry = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.10");

        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "MAC Rx Packets")]
        [MetricIndex("20")]
        public static readonly SnmpMetric MIfLnMacStatsRxSuccess = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.14");

        /// <summary>
        /// The modem counters, indexes 21 to 24, read arcs 23, 22, 24 and 21.
        /// </summary>
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Modem Tx Packets")]
        [MetricIndex("21")]
        public static readonly SnmpMetric MIfLnModemStatsTxSuccess = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.23");

        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Modem Tx Errors")]
        [MetricIndex("22")]
        public static readonly SnmpMetric MIfLnModemStatsTxError = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.22");

        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Modem Rx Packets")]
        [MetricIndex("23")]
        public static readonly SnmpMetric MIfLnModemStatsRxSuccess = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.24");

        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Modem Rx Errors")]
        [MetricIndex("24")]
        public static readonly SnmpMetric MIfLnModemStatsRxError = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.21");

        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Tx Freq.")]
        [MetricIndex("25")]
        public static readonly SnmpMetric MIfLnActiveTxFrequency = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.3");

        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Rx Freq.")]
        [MetricIndex("26")]
        public static readonly SnmpMetric MIfLnActiveRxFrequency = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.2");

        [MetricUISetup(DisplayName = "Active Channel")]
        [MetricIndex("27")]
        public static readonly SnmpMetric MIfLnActiveChannel = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.4");

        [MetricUISetup(DisplayName = "Active Modulation")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ParityCodeMapper))]
        [MetricIndex("28")]
        public static readonly SnmpMetric MIfLnActiveModulation = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.30");

        [MetricUISetup(DisplayName = "Active FEC")]
        [MetricIndex("29")]
        public static readonly SnmpMetric MIfLnActiveFec = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.4");

        [MetricUISetup(DisplayName = "RSSI")]
        [MetricType(MetricValueType.Numeric)]
        [MetricMeaning(MetricValueMeaning.RSSI)]
        [MetricIndex("30")]
        public static readonly SnmpMetric MIfLnLastRssi = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.53");

        [MetricUISetup(DisplayName = "EVM")]
        [MetricIndex("31")]
        public static readonly SnmpMetric MIfLnLastEvm = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.55");

        [MetricUISetup(DisplayName = "Last Modulation")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModulationMapper2))]
        [MetricIndex("32")]
        public static readonly SnmpMetric MIfLnLastMod = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.56");

        /// <summary>
        /// "kbps" is only a label. Unlike Temperature, this row has no MetricType, so it is not
        /// declared Numeric even though it carries a unit.
        /// </summary>
        [MetricUISetup(DisplayName = "Last Rate", DisplayUnits = "kbps")]
        [MetricIndex("33")]
        public static readonly SnmpMetric MIfLnLastRate = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.57");
    }
}
