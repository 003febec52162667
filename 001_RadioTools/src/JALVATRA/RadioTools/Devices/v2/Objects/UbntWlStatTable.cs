/*
 * Describes one SNMP table as static SnmpMetric fields. Each field pairs an OID with attributes
 * that give its position string and its value kind, and most also give a display name and a unit.
 * The class holds no data of its own: the constructor is empty and every field is static readonly,
 * so all instances share the same descriptors, which are found through the type's fields and
 * attributes. The position strings run "1" to "15" in declaration order, while the OIDs' last arcs
 * skip ahead, so a field's position is not its OID column.
 */
using System;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class UbntWlStatTable : MetricTable
    {
        public UbntWlStatTable()
        {

        }

        /// <summary>
        /// The index column is Numeric and has no UI setup, so it carries no display name.
        /// </summary>
        [Metadata.MetricType(MetricValueType.Numeric)]
        [MetricAttribute("1")]
		public static readonly SnmpMetric UbntWlStatIndex = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.1");

        [Metadata.MetricType(MetricValueType.String)]
        [MetricAttribute("2")]
        [Metadata.MetricUISetup(DisplayName="WiFi SSID")]
		public static readonly SnmpMetric UbntWlStatSsid = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.2");

        /// <summary>
        /// The attribute names OnOffMapper as the type that maps this enumeration's raw values. The
        /// WDS and repeater fields below reuse the same mapper.
        /// </summary>
        [Metadata.MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(OnOffMapper))]
        [MetricAttribute("3")]
        [Metadata.MetricUISetup(DisplayName="WiFi Hide SSID")]
		public static readonly SnmpMetric UbntWlStatHideSsid = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.3");

        [Metadata.MetricType(MetricValueType.String)]
        [MetricAttribute("4")]
        [Metadata.MetricUISetup(DisplayName="WiFi AP MAC Address")]
        public static readonly SnmpMetric UbntWlStatApMac = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.5");

        /// <summary>
        /// Worked case: this field's position is "5" but its OID ends in .16, so positions and OID
        /// columns are numbered separately.
        /// </summary>
        [Metadata.MetricType(MetricValueType.Numeric)]
        [MetricAttribute("5")]
        [Metadata.MetricUISetup(DisplayName="WiFi Signal Strength", DisplayUnits="dBm")]
		public static readonly SnmpMetric UbntWlStatSignal = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.16");

        /// <summary>
        /// As with the signal field, dBm is only display metadata; nothing in this class converts
        /// the number.
        /// </summary>
        [Metadata.MetricType(MetricValueType.Numeric)]
        [MetricAttribute("6")]
        [Metadata.MetricUISetup(DisplayName = "WiFi RSSI", DisplayUnits="dBm")]
        public static readonly SnmpMetric UbntWlStatRssi = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.18");

        [Metadata.MetricType(MetricValueType.Numeric)]
        [MetricAttribute("7")]
        [Metadata.MetricUISetup(DisplayName = "WiFi CCQ", DisplayUnits="%")]
		public static readonly SnmpMetric UbntWlStatCcq = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.27");

        /// <summary>
        /// Unlike signal and RSSI, no DisplayUnits is given, so the noise floor is labelled without
        /// a unit.
        /// </summary>
        [Metadata.MetricType(MetricValueType.Numeric)]
        [MetricAttribute("8")]
        [Metadata.MetricUISetup(DisplayName = "WiFi Noise Floor")]
		public static readonly SnmpMetric UbntWlStatNoiseFloor = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.32");

        [Metadata.MetricType(MetricValueType.Numeric)]
        [MetricAttribute("9")]
        [Metadata.MetricUISetup(DisplayName = "WiFi Tx Rate")]
		public static readonly SnmpMetric UbntWlStatTxRate = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.33");

        [Metadata.MetricType(MetricValueType.Numeric)]
        [MetricAttribute("10")]
        [Metadata.MetricUISetup(DisplayName = "WiFi Rx Rate")]
		public static readonly SnmpMetric UbntWlStatRxRate = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.34");

        [Metadata.MetricType(MetricValueType.String)]
        [MetricAttribute("11")]
        [Metadata.MetricUISetup(DisplayName = "WiFi Security Mode")]
		public static readonly SnmpMetric UbntWlStatSecurity = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.36");

        [Metadata.MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(OnOffMapper))]
        [MetricAttribute("12")]
        [Metadata.MetricUISetup(DisplayName = "WiFi WDS Enabled")]
		public static readonly SnmpMetric UbntWlStatWdsEnabled = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.37");


        [Metadata.MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(OnOffMapper))]
        [MetricAttribute("13")]
        [Metadata.MetricUISetup(DisplayName = "WiFi AP Repeater Enabled")]
        public static readonly SnmpMetric UbntWlStatApRepeater = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.38");


        /// <summary>
        /// Channel width is Numeric and has no unit attribute.
        /// </summary>
        [Metadata.MetricType(MetricValueType.Numeric)]
        [MetricAttribute("14")]
        [Metadata.MetricUISetup(DisplayName = "WiFi Channel Width")]
		public static readonly SnmpMetric UbntWlStatChanWidth = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.39");

        [Metadata.MetricType(MetricValueType.Numeric)]
        [MetricAttribute("15")]
        [Metadata.MetricUISetup(DisplayName = "WiFi Station Count")]
		public static readonly SnmpMetric UbntWlStatStaCount = new SnmpMetric("1.3.6.1.4.1.41112.1.4.6.1.1.5");

    }
}
