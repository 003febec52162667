/*
 * Declares metadata for a radio's current transmit and receive QAM, bit rate and TDM channel
 * counts, keyed by a required radio id. Each value is a Numeric static readonly SnmpMetric built
 * from a StringTable.ToOid key with a null second argument. Every field but the id carries a
 * MetricUISetup label. Keys 2 to 5 and 9 have no field here.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Cambium
{
    public class GenEquipRadioMRMCTable : MetricTable
    {
        public GenEquipRadioMRMCTable()
        {
        }
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("1", IsRequired = true)]
        public static readonly SnmpMetric GenEquipRadioMRMCRadioId = new SnmpMetric(StringTable.ToOid(199355405), null);
        /// <summary>
        /// Tx fields use keys 6 to 8 and Rx fields use keys 10 to 12, so each Rx key is its Tx
        /// counterpart plus 4; for example, Tx QAM at 6 pairs with Rx QAM at 10.
        /// </summary>
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Current Tx QAM")]
        [MetricAttribute("6")]
        public static readonly SnmpMetric GenEquipRadioMRMCCurrTxQAM = new SnmpMetric(StringTable.ToOid(199355519), null);
        /// <summary>
        /// Only the Tx bit rate sets DisplayUnits to Kbps; the Rx bit rate at key 11 has a label
        /// but no units.
        /// </summary>
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "Kbps", DisplayName = "Current Tx BitRate")]
        [MetricAttribute("7")]
        public static readonly SnmpMetric GenEquipRadioMRMCCurrTxBitrate = new SnmpMetric(StringTable.ToOid(199355506), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Current Tx TDM Channels")]
        [MetricAttribute("8")]
        public static readonly SnmpMetric GenEquipRadioMRMCCurrTxVc = new SnmpMetric(StringTable.ToOid(199355485), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Current Rx QAM")]
        [MetricAttribute("10")]
        public static readonly SnmpMetric GenEquipRadioMRMCCurrRxQAM = new SnmpMetric(StringTable.ToOid(199355467), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Current Rx BitRate")]
        [MetricAttribute("11")]
        public static readonly SnmpMetric GenEquipRadioMRMCCurrRxBitrate = new SnmpMetric(StringTable.ToOid(199356350), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Current Rx TDM Channels")]
        [MetricAttribute("12")]
        public static readonly SnmpMetric GenEquipRadioMRMCCurrRxVc = new SnmpMetric(StringTable.ToOid(199356329), null);
    }
}
