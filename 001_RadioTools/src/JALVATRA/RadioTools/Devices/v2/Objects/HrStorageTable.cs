/*
 * Declares the Host Resources storage table as seven attributed SnmpMetric columns under
 * 1.3.6.1.2.1.25.2.3.1, with key 1 as the required, hidden index.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class HrStorageTable : MetricTable
    {
        public HrStorageTable()
        {
        }


        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Index")]        
        public static readonly SnmpMetric HrStorageIndex = new SnmpMetric("1.3.6.1.2.1.25.2.3.1.1", (string)null);

        [MetricAttribute("2")]
        [MetricType(MetricValueType.Object)]
        [MetricUISetup(DisplayName = "Type")]
        public static readonly SnmpMetric HrStorageType = new SnmpMetric("1.3.6.1.2.1.25.2.3.1.2", (string)null);

        [MetricAttribute("3")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "Description")]
        public static readonly SnmpMetric HrStorageDescr = new SnmpMetric("1.3.6.1.2.1.25.2.3.1.3", (string)null);

        /// <summary>
        /// The standard counts Size and Used in allocation units, not bytes. With Allocation Units
        /// 4096 and Size 1000, the area is 4096 × 1000 = 4,096,000 bytes.
        /// </summary>
        [MetricAttribute("4")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Allocation Units")]
        public static readonly SnmpMetric HrStorageAllocationUnits = new SnmpMetric("1.3.6.1.2.1.25.2.3.1.4", (string)null);

        [MetricAttribute("5")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Size")]
        public static readonly SnmpMetric HrStorageSize = new SnmpMetric("1.3.6.1.2.1.25.2.3.1.5", (string)null);

        /// <summary>
        /// Keys stop matching arcs here: Used is key 6 on arc .7 and Allocation Failures is key 7
        /// on arc .8, and no field reads arc .6.
        /// </summary>
        [MetricAttribute("6")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Used")]
        public static readonly SnmpMetric HrStorageUsed = new SnmpMetric("1.3.6.1.2.1.25.2.3.1.7", (string)null);

        [MetricAttribute("7")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Allocation Failures")]
        public static readonly SnmpMetric HrStorageAllocationFailures = new SnmpMetric("1.3.6.1.2.1.25.2.3.1.8", (string)null);
    }
}
