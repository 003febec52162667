/*
 * Describes a second link status table as static SnmpMetric fields on a MetricTable subclass. The
 * fields are built once at type initialization and described only by attributes that other code
 * reads. It is sparser than MifLnStatusTable: most rows have no DisplayName, and the index strings
 * skip values such as 4, 8 and 16. Where a row has the same meaning as one in MifLnStatusTable, it
 * often keeps that table's index, such as 5 for serial number, 9 for temperature and 13 for RSSI.
 */
namespace JALVATRA.RadioTools.Devices.v2.Objects.Orbit
{
    using Newtonsoft.Json;
    using JALVATRA.RadioTools.Devices.v2;
    using JALVATRA.RadioTools.Devices.v2.Metadata;
    using Newtonsoft.Json.Linq;

    public class MifLwStatusTable : MetricTable
    {
        /// <summary>
        /// This row has the same field name and OID as Link State in MifLnStatusTable but names its
        /// value through ModemStatusMapper instead of SixEntryStatusMapper. Each class holds its
        /// own static SnmpMetric for it.
        /// </summary>
        [MetricUISetup(DisplayName = "Link State")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModemStatusMapper))]
        [MetricIndex("1")]
        public static readonly SnmpMetric MIfLnLinkStatus = new SnmpMetric("1.3.6.1.4.1.23695.997.1.1.2.1.2");

        [MetricUISetup(DisplayName = "Init State")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SevenEntryNameMapper))]
        [MetricIndex("2")]
        public static readonly SnmpMetric NICInitiState = new SnmpMetric("1.3.6.1.4.1.23695.997.1.3.2.1.2");

        /// <summary>
        /// From this row on, the OIDs share the prefix 1.3.6.1.4.1.23695.997.1.4.1.2.1; the two
        /// rows above use other prefixes.
        /// </summary>
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(NxDeviceModeMapper))]
        [MetricIndex("3")]
        public static readonly SnmpMetric DeviceMode = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.1.2.1.4");

        [MetricIndex("5")]
        [MetricMeaning(MetricValueMeaning.SerialNumber)]
        public static readonly SnmpMetric SerialNumber = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.1.2.1.20");

        [MetricIndex("6")]
        public static readonly SnmpMetric FirmwareRevision = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.1.2.1.14");

        [MetricIndex("7")]
        public static readonly SnmpMetric HardwareId = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.1.2.1.28");

        /// <summary>
        /// This row has a unit label but no DisplayName. It is Numeric but, unlike
        /// MifLnStatusTable's Temperature row, carries no Temperature meaning tag.
        /// </summary>
        [MetricUISetup(DisplayUnits = "°C")]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("9")]
        public static readonly SnmpMetric Temperature = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.1.2.1.27");

        [MetricIndex("10")]
        public static readonly SnmpMetric ApMACAddress = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.1.2.1.12");

        [MetricIndex("11")]
        public static readonly SnmpMetric APIpAddress = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.1.2.1.15");

        [MetricIndex("12")]
        public static readonly SnmpMetric LinkConnectedTime = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.1.2.1.39");

        [MetricIndex("13")]
        [MetricMeaning(MetricValueMeaning.RSSI)]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric RSSI = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.1.2.1.29");

        /// <summary>
        /// SNR is the only field in these tables with BindDelimitedColumn, here given 7, and the
        /// only one tagged MetricValueMeaning.SNR.
        /// </summary>
        [BindDelimitedColumn(7)]
        [MetricMeaning(MetricValueMeaning.SNR)]
        [MetricType(MetricValueType.Numeric)]
        [MetricIndex("14")]
        public static readonly SnmpMetric SNR = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.1.2.1.43");

        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(LastModulationMapper))]
        [MetricIndex("15")]
        public static readonly SnmpMetric LastModulation = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.1.2.1.47");

        /// <summary>
        /// The last four rows carry only an index, with no name, type or meaning.
        /// </summary>
        [MetricIndex("17")]
        public static readonly SnmpMetric TxQueue = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.1.2.1.10");

        [MetricIndex("19")]
        public static readonly SnmpMetric TxRetries = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.1.2.1.8");

        [MetricIndex("23")]
        public static readonly SnmpMetric TxErrors = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.1.2.1.17");

        [MetricIndex("25")]
        public static readonly SnmpMetric RxErrors = new SnmpMetric("1.3.6.1.4.1.23695.997.1.4.1.2.1.13");
    }
}
