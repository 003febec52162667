/*
 * Declares seven columns of the Host Resources running-software table, on OIDs
 * 1.3.6.1.2.1.25.4.2.1.1 to .7, with each key equal to its last arc.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class HrSWRunTable : MetricTable
    {
        public HrSWRunTable()
        {

        }

        /// <summary>
        /// Key 1 is required but not hidden. No field here sets MetricUISetup, so none has a
        /// DisplayName.
        /// </summary>
        [MetricAttribute("1", IsRequired = true)]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric HrSWRunIndex = new SnmpMetric("1.3.6.1.2.1.25.4.2.1.1", (string)null);

        [MetricAttribute("2")]
        [MetricType(MetricValueType.Object)]
        public static readonly SnmpMetric HrSWRunName = new SnmpMetric("1.3.6.1.2.1.25.4.2.1.2", (string)null);

        [MetricAttribute("3")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric HrSWRunID = new SnmpMetric("1.3.6.1.2.1.25.4.2.1.3", (string)null);

        [MetricAttribute("4")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric HrSWRunPath = new SnmpMetric("1.3.6.1.2.1.25.4.2.1.4", (string)null);

        [MetricAttribute("5")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric HrSWRunParameters = new SnmpMetric("1.3.6.1.2.1.25.4.2.1.5", (string)null);

        /// <summary>
        /// Type and status are the only Enumeration columns, read through AddressCodeMapper and
        /// EncryptionMapper respectively.
        /// </summary>
        [MetricAttribute("6")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AddressCodeMapper))]
        public static readonly SnmpMetric HrSWRunType = new SnmpMetric("1.3.6.1.2.1.25.4.2.1.6", (string)null);

        [MetricAttribute("7")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EncryptionMapper))]
        public static readonly SnmpMetric HrSWRunStatus = new SnmpMetric("1.3.6.1.2.1.25.4.2.1.7", (string)null);
    }
}
