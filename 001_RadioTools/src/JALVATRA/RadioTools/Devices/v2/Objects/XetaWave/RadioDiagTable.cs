/*
 * Declares a diagnostics SNMP table as static SnmpMetric descriptors: an index plus eleven numeric
 * columns for temperatures, current, byte counters, rates, success rate, supply voltage, and
 * averaged signal and noise. Every field is Numeric. Units such as °C, mA, mV and dBm are set only
 * through MetricUISetup, and no field here sets a display name.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.XetaWave
{
    public class RadioDiagTable : MetricTable
    {
        public RadioDiagTable()
        {

        }

        /// <summary>
        /// Index is the only field here that sets IsRequired and IsHidden explicitly; it is
        /// required but stays visible, unlike the hidden index columns in the endpoint and remote
        /// tables.
        /// </summary>
        [MetricAttribute("1", IsRequired = true, IsHidden = false)]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric Index = new SnmpMetric("1.3.6.1.4.1.41112.1.9.2.3.1.1");

        [MetricAttribute("2")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "°C")]
        public static readonly SnmpMetric RadioTemp = new SnmpMetric("1.3.6.1.4.1.41112.1.9.2.3.1.2");

        [MetricAttribute("3")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "°C")]
        public static readonly SnmpMetric PATemp = new SnmpMetric("1.3.6.1.4.1.41112.1.9.2.3.1.3");

        [MetricAttribute("4")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "mA")]
        public static readonly SnmpMetric PACurrent = new SnmpMetric("1.3.6.1.4.1.41112.1.9.2.3.1.4");

        /// <summary>
        /// The byte counters have no unit attribute, so they carry only their numeric type.
        /// </summary>
        [MetricAttribute("5")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric TxBytes = new SnmpMetric("1.3.6.1.4.1.41112.1.9.2.3.1.5");

        [MetricAttribute("6")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric RxBytes = new SnmpMetric("1.3.6.1.4.1.41112.1.9.2.3.1.6");

        [MetricAttribute("7")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "Bps")]
        public static readonly SnmpMetric TxRate = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.33");

        [MetricAttribute("8")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "Bps")]
        public static readonly SnmpMetric RxRate = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.34");

        /// <summary>
        /// The position "9" matches the last OID arc .9, as it does for most columns in this table.
        /// </summary>
        [MetricAttribute("9")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "%")]
        public static readonly SnmpMetric SuccessRate = new SnmpMetric("1.3.6.1.4.1.41112.1.9.2.3.1.9");

        /// <summary>
        /// Supply voltage is labelled in mV, so a reading of 12000 is shown as 12000 mV; nothing in
        /// this class scales it to volts.
        /// </summary>
        [MetricAttribute("10")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "mV")]
        public static readonly SnmpMetric SupplyVoltage = new SnmpMetric("1.3.6.1.4.1.41112.1.9.2.3.1.10");

        [MetricAttribute("11")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "dBm")]
        public static readonly SnmpMetric SignalAverage = new SnmpMetric("1.3.6.1.4.1.41112.1.9.2.3.1.11");

        [MetricAttribute("12")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "dBm")]
        public static readonly SnmpMetric NoiseAverage = new SnmpMetric("1.3.6.1.4.1.41112.1.9.2.3.1.12");
    }
}
