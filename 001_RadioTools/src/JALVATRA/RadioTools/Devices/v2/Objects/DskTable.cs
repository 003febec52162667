/*
 * Declares disk-usage columns as static SnmpMetric fields on a MetricTable subclass, each with its
 * full OID under 1.3.6.1.4.1.2021.9.1. Each column is typed Numeric, String or Enumeration, and
 * most size columns carry a KB display unit. Index (column 1) is the only column marked required.
 * The error flag and error message at 100 and 101 form a pair, with the flag's raw value mapped
 * through DiskErrorFlagMapper. Being static, the definitions are shared by every instance, and the
 * empty constructor adds nothing.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    /// <summary>
    /// Disk table columns from the UCD-SNMP dskTable (enterprise 2021). The Metric number equals
    /// the last OID arc: 1 to 16, and 100 and 101 for the error columns.
    /// </summary>
    public class DskTable : MetricTable
    {
        public DskTable()
        {

        }

        [Metric("1", IsRequired = true)]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            DskIndex = new SnmpMetric("1.3.6.1.4.1.2021.9.1.1", null);

        [Metric("2")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            DskPath = new SnmpMetric("1.3.6.1.4.1.2021.9.1.2", null);

        [Metric("3")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            DskDevice = new SnmpMetric("1.3.6.1.4.1.2021.9.1.3", null);

        /// <summary>
        /// Minimum and Total carry the KB unit, while Min Percent at 5 and Avail and Used at 7 and
        /// 8 have no unit set.
        /// </summary>
        [Metric("4")]
        [MetricUISetup(DisplayUnits = "KB")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            DskMinimum = new SnmpMetric("1.3.6.1.4.1.2021.9.1.4", null);

        [Metric("5")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            DskMinPercent = new SnmpMetric("1.3.6.1.4.1.2021.9.1.5", null);

        [Metric("6")]
        [MetricUISetup(DisplayUnits = "KB")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            DskTotal = new SnmpMetric("1.3.6.1.4.1.2021.9.1.6", null);

        [Metric("7")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            DskAvail = new SnmpMetric("1.3.6.1.4.1.2021.9.1.7", null);

        [Metric("8")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            DskUsed = new SnmpMetric("1.3.6.1.4.1.2021.9.1.8", null);

        /// <summary>
        /// Column 9 sets DisplayUnits to a phrase rather than a unit symbol; column 10, the node
        /// percentage, has no UI setup at all.
        /// </summary>
        [Metric("9")]
        [MetricUISetup(DisplayUnits = "Space used")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            DskPercent = new SnmpMetric("1.3.6.1.4.1.2021.9.1.9", null);

        [Metric("10")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            DskPercentNode = new SnmpMetric("1.3.6.1.4.1.2021.9.1.10", null);

        /// <summary>
        /// Columns 11 to 16 come as Low/High pairs for total, available and used space. Each half
        /// is a separate Numeric metric with its own KB tag, and nothing in this class combines a
        /// pair.
        /// </summary>
        [Metric("11")]
        [MetricUISetup(DisplayUnits = "KB")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            DskTotalLow = new SnmpMetric("1.3.6.1.4.1.2021.9.1.11", null);

        [Metric("12")]
        [MetricUISetup(DisplayUnits = "KB")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            DskTotalHigh = new SnmpMetric("1.3.6.1.4.1.2021.9.1.12", null);

        [Metric("13")]
        [MetricUISetup(DisplayUnits = "KB")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            DskAvailLow = new SnmpMetric("1.3.6.1.4.1.2021.9.1.13", null);

        [Metric("14")]
        [MetricUISetup(DisplayUnits = "KB")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            DskAvailHigh = new SnmpMetric("1.3.6.1.4.1.2021.9.1.14", null);

        [Metric("15")]
        [MetricUISetup(DisplayUnits = "KB")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            DskUsedLow = new SnmpMetric("1.3.6.1.4.1.2021.9.1.15", null);

        [Metric("16")]
        [MetricUISetup(DisplayUnits = "KB")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            DskUsedHigh = new SnmpMetric("1.3.6.1.4.1.2021.9.1.16", null);

        /// <summary>
        /// The flag goes through DiskErrorFlagMapper, not being shown raw; the text in column 101
        /// goes with it.
        /// </summary>
        [Metric("100")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DiskErrorFlagMapper))]
        static public readonly SnmpMetric
            DskErrorFlag = new SnmpMetric("1.3.6.1.4.1.2021.9.1.100", null);

        /// <summary>
        /// The message is plain String text, unlike the mapped flag in column 100.
        /// </summary>
        [Metric("101")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            DskErrorMsg = new SnmpMetric("1.3.6.1.4.1.2021.9.1.101", null);
    }
}
