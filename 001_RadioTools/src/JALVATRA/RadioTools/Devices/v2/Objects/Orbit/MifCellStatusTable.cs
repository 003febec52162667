/*
 * Describes thirty cellular status metrics as static readonly SnmpMetric fields on a MetricTable
 * subclass, with MetricAttribute values "1" to "30" following declaration order. Each field's OID
 * comes from StringTable.ToOid with a fixed key, and MetricUISetup gives every metric a display
 * name. Enumerated states name a ValueMapperType, signal readings carry dBm or dB units, and
 * several metrics add a MetricMeaning tag. All fields are static, so they are created once per
 * type in textual order and shared by every instance.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Orbit
{
    public class MifCellStatusTable : MetricTable
    {
        /// <summary>
        /// Takes no arguments and only runs the MetricTable constructor; it sets nothing itself.
        /// </summary>
        public MifCellStatusTable()
            : base()
        {
        }

        #region Cellular Metrics

        /// <summary>
        /// Uses the same ToOid key as MgpsSatellitesPrn in MgpsSatellitesTable. It is typed
        /// Numeric, while the IMEI, ICCID and MDN metrics after it are Strings.
        /// </summary>
        [MetricAttribute("1")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "IMSI")]
        public static readonly SnmpMetric MIfCellImsi = new SnmpMetric(StringTable.ToOid(199329226));

        [MetricAttribute("2")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "IMEI")]
        public static readonly SnmpMetric MIfCellImei = new SnmpMetric(StringTable.ToOid(199328927));

        [MetricAttribute("3")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "SIM Card ID")]
        public static readonly SnmpMetric MIfCellIccid = new SnmpMetric(StringTable.ToOid(199328912));

        [MetricAttribute("4")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "Mobile Dir #")]
        public static readonly SnmpMetric MIfCellMdn = new SnmpMetric(StringTable.ToOid(199329021));

        /// <summary>
        /// The first of eight metrics here with a MetricMeaning tag; the others are modem state,
        /// RSSI, RSRP, RSRQ, SNR, band and RX channel.
        /// </summary>
        [MetricAttribute("5")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "Access Point")]
        [MetricMeaning(MetricValueMeaning.CellularAPN)]
        public static readonly SnmpMetric MIfCellApn = new SnmpMetric(StringTable.ToOid(199329004));

        /// <summary>
        /// The only metric in this table typed Version; the modem version metric below declares no
        /// MetricType at all.
        /// </summary>
        [MetricAttribute("6")]
        [MetricType(MetricValueType.Version)]
        [MetricUISetup(DisplayName = "Software Version")]
        public static readonly SnmpMetric MIfCellAppSwVersion = new SnmpMetric(StringTable.ToOid(199328991));

        /// <summary>
        /// Declares no MetricType attribute, so unlike its neighbours it names no value type or
        /// mapper; the modem package version metric at "18" is the same.
        /// </summary>
        [MetricAttribute("7")]
        [MetricUISetup(DisplayName = "Modem Version")]
        public static readonly SnmpMetric MIfCellModemSwVersion = new SnmpMetric(StringTable.ToOid(199328961));

        /// <summary>
        /// Values "8" to "11" are all Enumeration metrics, and each names a different
        /// ValueMapperType.
        /// </summary>
        [MetricAttribute("8")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SimStateMapper))]
        [MetricUISetup(DisplayName = "SIM Card State")]
        public static readonly SnmpMetric MIfCellSimState = new SnmpMetric(StringTable.ToOid(199328805));

        [MetricAttribute("9")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModemStateMapper))]
        [MetricUISetup(DisplayName = "Modem State")]
        [MetricMeaning(MetricValueMeaning.CellularModemState)]
        public static readonly SnmpMetric MIfCellModemState = new SnmpMetric(StringTable.ToOid(199328787));

        [MetricAttribute("10")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModeValueMapper))]
        [MetricUISetup(DisplayName = "Roaming State")]
        public static readonly SnmpMetric MIfCellRoamingState = new SnmpMetric(StringTable.ToOid(199328891));

        [MetricAttribute("11")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BandwidthCodeMapper))]
        [MetricUISetup(DisplayName = "Service State")]
        public static readonly SnmpMetric MIfCellServiceState = new SnmpMetric(StringTable.ToOid(199328861));

        /// <summary>
        /// Values "12" to "15" are Numeric signal readings. RSSI and RSRP carry dBm, an absolute
        /// power level, while RSRQ and SNR carry dB, a ratio, so -95 dBm and 12 dB are not directly
        /// comparable.
        /// </summary>
        [MetricAttribute("12")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "RSSI", DisplayUnits = "dBm")]
        [MetricMeaning(MetricValueMeaning.RSSI)]
        public static readonly SnmpMetric MIfCellRssi = new SnmpMetric(StringTable.ToOid(199328839));

        [MetricAttribute("13")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "RSRP", DisplayUnits = "dBm")]
        [MetricMeaning(MetricValueMeaning.RSRP)]
        public static readonly SnmpMetric MIfCellRsrp = new SnmpMetric(StringTable.ToOid(199329713));

        [MetricAttribute("14")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "RSRQ", DisplayUnits = "dB")]
        [MetricMeaning(MetricValueMeaning.RSRQ)]
        public static readonly SnmpMetric MIfCellRsrq = new SnmpMetric(StringTable.ToOid(199329699));

        [MetricAttribute("15")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "SNR", DisplayUnits = "dB")]
        [MetricMeaning(MetricValueMeaning.SNR)]
        public static readonly SnmpMetric MIfCellSnr = new SnmpMetric(StringTable.ToOid(199329677));

        /// <summary>
        /// EC/IO is Numeric with no DisplayUnits or MetricMeaning, unlike the four signal metrics
        /// before it.
        /// </summary>
        [MetricAttribute("16")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "EC/IO")]
        public static readonly SnmpMetric MIfCellEcio = new SnmpMetric(StringTable.ToOid(199329788));

        /// <summary>
        /// An Enumeration metric whose mapper is set only in this attribute. Its OID depends only
        /// on the ToOid key, so either one can change without touching the other.
        /// </summary>
        [MetricAttribute("17")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TimeoutCodeMapper2))]
        [MetricUISetup(DisplayName = "Modem Type")]
        public static readonly SnmpMetric MIfCellModemType = new SnmpMetric(StringTable.ToOid(199329774));

        [MetricAttribute("18")]
        [MetricUISetup(DisplayName = "Modem Pkg Ver.")]
        public static readonly SnmpMetric MIfCellModemPackageVersion = new SnmpMetric(StringTable.ToOid(199329751));

        /// <summary>
        /// Values "19" to "21" are three Numeric cell identifiers with display names and no units.
        /// </summary>
        [MetricAttribute("19")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Modem TAC")]
        public static readonly SnmpMetric MIfCellTac = new SnmpMetric(StringTable.ToOid(199329590));

        [MetricAttribute("20")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Global Cell ID")]
        public static readonly SnmpMetric MIfCellGlobalCellId = new SnmpMetric(StringTable.ToOid(199329569));

        [MetricAttribute("21")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Physical Cell ID")]
        public static readonly SnmpMetric MIfCellPhysicalCellId = new SnmpMetric(StringTable.ToOid(199329547));

        /// <summary>
        /// Band is a Numeric metric tagged CellularBand, while the bandwidth metric after it is an
        /// Enumeration with a mapper.
        /// </summary>
        [MetricAttribute("22")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Band")]
        [MetricMeaning(MetricValueMeaning.CellularBand)]
        public static readonly SnmpMetric MIfCellBand = new SnmpMetric(StringTable.ToOid(199329647));

        [MetricAttribute("23")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ErrorCorrectionCodeMapper))]
        [MetricUISetup(DisplayName = "Bandwidth")]
        public static readonly SnmpMetric MIfCellBandwidth = new SnmpMetric(StringTable.ToOid(199329625));

        /// <summary>
        /// TX and RX channel are both Numeric, but only the RX channel at "25" carries a
        /// MetricMeaning tag, CellularChannel.
        /// </summary>
        [MetricAttribute("24")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "TX Channel")]
        public static readonly SnmpMetric MIfCellTxChan = new SnmpMetric(StringTable.ToOid(199329606));

        [MetricAttribute("25")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "RX Channel")]
        [MetricMeaning(MetricValueMeaning.CellularChannel)]
        public static readonly SnmpMetric MIfCellRxChan = new SnmpMetric(StringTable.ToOid(199329458));

        /// <summary>
        /// Values "26" to "30" are all Enumeration metrics. The last two share
        /// FlowControlCodeMapper, the only mapper used twice in this table.
        /// </summary>
        [MetricAttribute("26")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModulationValueMapper))]
        [MetricUISetup(DisplayName = "EMM State")]
        public static readonly SnmpMetric MIfCellEmmState = new SnmpMetric(StringTable.ToOid(199329438));

        [MetricAttribute("27")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RrcStateMapper))]
        [MetricUISetup(DisplayName = "RRC State")]
        public static readonly SnmpMetric MIfCellRrcState = new SnmpMetric(StringTable.ToOid(199329412));

        [MetricAttribute("28")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DuplexCodeMapper2))]
        [MetricUISetup(DisplayName = "Active Sim Slot")]
        public static readonly SnmpMetric MIfCellActiveSimSlot = new SnmpMetric(StringTable.ToOid(199329522));

        /// <summary>
        /// The SIM A and SIM B slot states use one mapper and differ only in MetricAttribute value,
        /// name and ToOid key.
        /// </summary>
        [MetricAttribute("29")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FlowControlCodeMapper))]
        [MetricUISetup(DisplayName = "Sim A Slot State")]
        public static readonly SnmpMetric MIfCellSimASlotState = new SnmpMetric(StringTable.ToOid(199329495));

        [MetricAttribute("30")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FlowControlCodeMapper))]
        [MetricUISetup(DisplayName = "Sim B Slot State")]
        public static readonly SnmpMetric MIfCellSimBSlotState = new SnmpMetric(StringTable.ToOid(199329336));
        #endregion
    }
}
