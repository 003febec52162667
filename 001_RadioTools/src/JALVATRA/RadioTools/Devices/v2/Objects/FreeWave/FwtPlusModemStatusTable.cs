/*
 * Declares the modem status table of an SNMP device as attributed static SnmpMetric fields, with
 * no logic of their own. Each field ties a column key to an OID under 1.3.6.1.4.1.7050.74.1.3, a
 * value type and a display label. The keys run from 1 to 19 without gaps, and all columns but one
 * are Numeric. Key order and OID arc order differ, and several labels differ from their field
 * names, so match a column by its OID rather than by field name or label.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.FreeWave
{
    public class FwtPlusModemStatusTable:MetricTable
    {
        public FwtPlusModemStatusTable()
        {
        }

        /// <summary>
        /// Key 1 alone is required and hidden, and its label is Modem Serial. The field at key 12,
        /// named ConnectedTo, carries the label Serial Number.
        /// </summary>
        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Modem Serial")]
        public static readonly SnmpMetric FwtPlusModemSerial = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.1", (string)null);

        /// <summary>
        /// Keys 2 and 3 are the only fields with MetricMeaning, marking the signal as RSSI and the
        /// noise value as SNR; both stay plain Numeric.
        /// </summary>
        [MetricAttribute("2")]
        [MetricType(MetricValueType.Numeric)]
        [MetricMeaning(MetricValueMeaning.RSSI)]
        [MetricUISetup(DisplayName = "RSSI")]
        public static readonly SnmpMetric FwtPlusModemSignal = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.2", (string)null);

        [MetricAttribute("3")]
        [MetricType(MetricValueType.Numeric)]
        [MetricMeaning(MetricValueMeaning.SNR)]
        [MetricUISetup(DisplayName = "SNR")]
        public static readonly SnmpMetric FwtPlusModemNoise = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.3", (string)null);

        [MetricAttribute("4")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Voltage")]
        public static readonly SnmpMetric FwtPlusModemSupplyVoltage = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.4", (string)null);


        /// <summary>
        /// Key order leaves arc order here: key 5 reads arc .7, key 6 reads .6, key 7 reads .9, key
        /// 8 reads .10 and key 9 reads .8.
        /// </summary>
        [MetricAttribute("5")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Modem Receive Rate")]
        public static readonly SnmpMetric FwtPlusModemRxRate = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.7", (string)null);


        [MetricAttribute("6")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Reflected Power")]
        public static readonly SnmpMetric FwtPlusModemReflectedPower = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.6", (string)null);

        [MetricAttribute("7")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Temperature")]
        public static readonly SnmpMetric FwtPlusModemTemperature = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.9", (string)null);

        [MetricAttribute("8")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Approximate Range")]
        public static readonly SnmpMetric FwtPlusModemRange = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.10", (string)null);

        [MetricAttribute("9")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Modem Transmit Rate")]
        public static readonly SnmpMetric FwtPlusModemTxRate = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.8", (string)null);


        /// <summary>
        /// Key 10 jumps to arc .22, and no field uses arcs .5, .14 or .21.
        /// </summary>
        [MetricAttribute("10")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "SN Delta")]
        public static readonly SnmpMetric FwtPlusModemSNDelta = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.22", (string)null);

        /// <summary>
        /// Hardware ID is the only String column in the table; its field name calls it a vendor
        /// string.
        /// </summary>
        [MetricAttribute("11")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "Hardware ID")]
        public static readonly SnmpMetric FwtPlusModemVendorString = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.15", (string)null);

        [MetricAttribute("12")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Serial Number")]
        public static readonly SnmpMetric FwtPlusModemConnectedTo = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.11", (string)null);


        [MetricAttribute("13")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Up Stream Signal")]
        public static readonly SnmpMetric FwtPlusModemUpstreamSignal = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.12", (string)null);


        [MetricAttribute("14")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Up Stream Noise")]
        public static readonly SnmpMetric FwtPlusModemUpstreamNoise = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.13", (string)null);

        [MetricAttribute("15")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Number Of Disconnects")]
        public static readonly SnmpMetric FwtPlusModemDisconnectCount = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.16", (string)null);

        /// <summary>
        /// Eth In maps to the receive counter on arc .18 and Eth Out to the transmit counter on arc
        /// .17, so the pair sits in reverse arc order.
        /// </summary>
        [MetricAttribute("16")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Eth In")]
        public static readonly SnmpMetric FwtPlusModemPacketRxCount = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.18", (string)null);

        [MetricAttribute("17")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Eth Out")]
        public static readonly SnmpMetric FwtPlusModemPacketTxCount = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.17", (string)null);

        [MetricAttribute("18")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Packet Dropped Count")]
        public static readonly SnmpMetric FwtPlusModemPacketDroppedCount = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.19", (string)null);

        /// <summary>
        /// The table ends with the dropped and bad packet counters, on the consecutive arcs .19 and
        /// .20.
        /// </summary>
        [MetricAttribute("19")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Packet Bad Count")]
        public static readonly SnmpMetric FwtPlusModemPacketBadCount = new SnmpMetric("1.3.6.1.4.1.7050.74.1.3.20", (string)null);
    }
}
