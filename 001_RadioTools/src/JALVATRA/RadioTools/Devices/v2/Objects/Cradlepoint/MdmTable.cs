/*
 * Declares the columns of a per-modem table under 1.3.6.1.4.1.20992.7.3.2.1 as static SnmpMetric
 * fields on a MetricTable subclass. Each field carries a column number, a value type and a display
 * name, and the signal columns also carry a dBm display unit. Status alone is an Enumeration, and
 * its raw value is routed through StatusValueMapper. The constructor is empty and every definition
 * is static, so the columns exist once no matter how many instances are made.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Cradlepoint
{
    /// <summary>
    /// Metric numbers run 1 to 22 without gaps, and each equals the last arc of its OID; for
    /// example, Metric("14") pairs with .2.1.14. Adding a column means adding both the number and
    /// the matching OID.
    /// </summary>
    public class MdmTable : MetricTable
    {
        public MdmTable()
        {

        }
        /// <summary>
        /// Index is the only column in the table marked IsRequired.
        /// </summary>
        [Metric("1", IsRequired = true)]
        [MetricUISetup(DisplayName = "Index")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            MdmIndex = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.1", null);

        [Metric("2")]
        [MetricUISetup(DisplayName = "Description")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            MdmDescr = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.2", null);

        [Metric("3")]
        [MetricUISetup(DisplayName = "Port")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            MdmPort = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.3", null);

        /// <summary>
        /// RSSI is one of six columns tagged with MetricMeaning: 4, 5, 7, 13, 17 and 18.
        /// </summary>
        [Metric("4")]
        [MetricMeaning(MetricValueMeaning.RSSI)]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "RSSI", DisplayUnits = "dBm")]
        static public readonly SnmpMetric
            MdmSignalStrength = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.4", null);

        /// <summary>
        /// Status is the table's only Enumeration column, and the mapping for its raw values lives
        /// in StatusValueMapper, named in the MetricType attribute, not in this field.
        /// </summary>
        [Metric("5")]
        [MetricMeaning(MetricValueMeaning.CellularModemState)]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(StatusValueMapper))]
        [MetricUISetup(DisplayName = "Status")]
        static public readonly SnmpMetric
            MdmStatus = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.5", null);

        /// <summary>
        /// EC/IO here, and CINR, SNR, RSRP and RSRQ below, all set the display unit dBm, the same
        /// as RSSI.
        /// </summary>
        [Metric("6")]
        [MetricUISetup(DisplayName = "EC/IO", DisplayUnits = "dBm")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            MdmECIO = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.6", null);

        [Metric("7")]
        [MetricMeaning(MetricValueMeaning.SerialNumber)]

        [MetricUISetup(DisplayName = "Serial Number")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            MdmSerialNumber = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.7", null);

        [Metric("8")]
        [MetricUISetup(DisplayName = "Firmware")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            MdmFirmwareVersion = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.8", null);

        [Metric("9")]
        [MetricUISetup(DisplayName = "Number")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            MdmMDN = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.9", null);

        [Metric("10")]
        [MetricUISetup(DisplayName = "Service Type")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            MdmSERDIS = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.10", null);

        [Metric("11")]
        [MetricUISetup(DisplayName = "Profile")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            MdmPROF = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.11", null);

        [Metric("12")]
        [MetricUISetup(DisplayName = "CINR", DisplayUnits = "dBm")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            MdmCINR = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.12", null);

        /// <summary>
        /// Column 13 reads the SINR OID, but it is shown as SNR and tagged with the SNR meaning.
        /// </summary>
        [Metric("13")]
        [MetricUISetup(DisplayName = "SNR", DisplayUnits = "dBm")]
        [MetricMeaning(MetricValueMeaning.SNR)]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            MdmSINR = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.13", null);

        [Metric("14")]
        [MetricUISetup(DisplayName = "RSRP", DisplayUnits = "dBm")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            MdmRSRP = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.14", null);

        [Metric("15")]
        [MetricUISetup(DisplayName = "RSRQ", DisplayUnits = "dBm")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            MdmRSRQ = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.15", null);

        /// <summary>
        /// Roaming Status is Numeric and sets no ValueMapperType, unlike Status above.
        /// </summary>
        [Metric("16")]
        [MetricUISetup(DisplayName = "Roaming Status")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            MdmROAM = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.16", null);

        /// <summary>
        /// RF Band and Carrier are String columns tagged with cellular meanings; RF Channel at 22
        /// is also String but has no meaning tag.
        /// </summary>
        [Metric("17")]
        [MetricMeaning(MetricValueMeaning.CellularBand)]
        [MetricUISetup(DisplayName = "RF Band")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            MdmRFBAND = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.17", null);

        [Metric("18")]
        [MetricUISetup(DisplayName = "Carrier")]
        [MetricMeaning(MetricValueMeaning.CellularCarrier)]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            MdmHOMECARRIER = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.18", null);

        [Metric("19")]
        [MetricUISetup(DisplayName = "IMSI")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            MdmIMSI = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.19", null);

        [Metric("20")]
        [MetricUISetup(DisplayName = "IMEI")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            MdmIMEI = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.20", null);

        [Metric("21")]
        [MetricUISetup(DisplayName = "APN")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            MdmAPN = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.21", null);

        [Metric("22")]
        [MetricUISetup(DisplayName = "RF Channel")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            MdmRFCHANNEL = new SnmpMetric("1.3.6.1.4.1.20992.7.3.2.1.22", null);

    }
}
