/*
 * Declares eight static SnmpMetric columns for the Mwl RF data table. They are keyed by the
 * hidden, required MwlLLID column and built from StringTable keys through StringTable.ToOid.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class MwlRfDataTable : MetricTable
    {
        public MwlRfDataTable()
        {
        }

        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MwlLLID = new SnmpMetric(StringTable.ToOid(199358788), null);
        /// <summary>
        /// The readings come in numbered pairs at consecutive ids: signal quality 1 and 2 at ids 2
        /// and 3, RSSI at 4 and 5, and DFE at 6 and 7, all Numeric.
        /// </summary>
        [MetricAttribute("2")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MwlSignalQuality1 = new SnmpMetric(StringTable.ToOid(199385620), null);
        [MetricAttribute("3")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MwlSignalQuality2 = new SnmpMetric(StringTable.ToOid(199385695), null);
        [MetricAttribute("4")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MwlRSSI1 = new SnmpMetric(StringTable.ToOid(199388582), null);
        [MetricAttribute("5")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MwlRSSI2 = new SnmpMetric(StringTable.ToOid(199388663), null);
        [MetricAttribute("6")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MwlDFE1 = new SnmpMetric(StringTable.ToOid(199388612), null);
        [MetricAttribute("7")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric MwlDFE2 = new SnmpMetric(StringTable.ToOid(199388442), null);
        /// <summary>
        /// MwlMacAddress is the only String column and holds the last id. No column in this table
        /// sets a MetricUISetup display name.
        /// </summary>
        [MetricAttribute("8")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric MwlMacAddress = new SnmpMetric(StringTable.ToOid(199358649), null);

    }
}
