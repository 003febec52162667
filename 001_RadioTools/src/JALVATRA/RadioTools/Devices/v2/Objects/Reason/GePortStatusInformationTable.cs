/*
 * Lists status readings for a port as static SnmpMetric fields keyed "1" to "9". Apart from the
 * index, each OID is 1.3.6.1.4.1.4458.200.30.1.1.1.1 followed by the key; for example, key "5"
 * ends in .5. Enumerations go through the mapper named in MetricType, and the three SFP vendor
 * fields are typed String. Several display names here pair with "(Config)" names in the port
 * configuration table.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Reason
{
    public class GePortStatusInformationTable : MetricTable
    {
        /// <summary>
        /// Uses the same required, hidden index OID as the first field of the port configuration
        /// table.
        /// </summary>
        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric GePortStatusInformationIfIndex = new SnmpMetric("1.3.6.1.4.1.4458.200.1.1.1");

        [MetricUISetup(DisplayName = "Port Link")]
        [MetricAttribute("2")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        public static readonly SnmpMetric GePortStatusInformationLink = new SnmpMetric("1.3.6.1.4.1.4458.200.30.1.1.1.1.2");

        /// <summary>
        /// The field name starts with a lower-case letter, unlike its neighbours. C# is
        /// case-sensitive, so any reference must use it exactly as written.
        /// </summary>
        [MetricAttribute("3")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PrimaryKeyMapper))]
        [MetricUISetup(DisplayName = "Port Config")]
        public static readonly SnmpMetric gePortStatusInformationFdx = new SnmpMetric("1.3.6.1.4.1.4458.200.30.1.1.1.1.3");

        [MetricAttribute("4")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TwoEntryNameMapper))]
        [MetricUISetup(DisplayName = "Port Type")]
        public static readonly SnmpMetric GePortStatusInformationFiber = new SnmpMetric("1.3.6.1.4.1.4458.200.30.1.1.1.1.4");

        [MetricAttribute("5")]
        [MetricUISetup(DisplayName = "Port Speed")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PortSpeedMapper))]
        public static readonly SnmpMetric GePortStatusInformationSpeed = new SnmpMetric("1.3.6.1.4.1.4458.200.30.1.1.1.1.5");

        [MetricAttribute("6")]
        [MetricUISetup(DisplayName = "SFPType")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PowerStateCodeMapper))]
        public static readonly SnmpMetric GePortStatusInformationSFPType = new SnmpMetric("1.3.6.1.4.1.4458.200.30.1.1.1.1.6");

        /// <summary>
        /// Keys "7" to "9" set MetricValueType.String explicitly rather than leaving the type out.
        /// </summary>
        [MetricAttribute("7")]
        [MetricUISetup(DisplayName = "Vendor Name")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric GePortStatusInformationSFPVendorName = new SnmpMetric("1.3.6.1.4.1.4458.200.30.1.1.1.1.7");

        [MetricAttribute("8")]
        [MetricUISetup(DisplayName = "SFP Vendor PN")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric GePortStatusInformationSFPVendorPN = new SnmpMetric("1.3.6.1.4.1.4458.200.30.1.1.1.1.8");

        [MetricAttribute("9")]
        [MetricUISetup(DisplayName = "SFP Vendor Rev")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric GePortStatusInformationSFPVendorRev = new SnmpMetric("1.3.6.1.4.1.4458.200.30.1.1.1.1.9");
    }
}
