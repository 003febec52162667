/*
 * Declares three airSelect columns as static SnmpMetric fields on MetricTable: an index with no
 * display setup, an on/off enabled flag and an interval shown in milliseconds.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class UbntAirSelTable : MetricTable
    {
        #region SNMP Metrics

        /// <summary>
        /// Same StringTable argument as UbntAirMaxIfIndex.
        /// </summary>
        [MetricAttribute("1")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric UbntAirSelIfIndex = new SnmpMetric(StringTable.ToOid(199352783));

        /// <summary>
        /// Same StringTable argument as UbntAirMaxEnabled, under a different display name.
        /// </summary>
        [MetricAttribute("2")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(OnOffMapper))]
        [MetricUISetup(DisplayName="airSelect Enabled")]
        public static readonly SnmpMetric UbntAirSelEnabled = new SnmpMetric(StringTable.ToOid(199371166));

        [MetricAttribute("3")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits="ms", DisplayName="airSelect Interval")]
        public static readonly SnmpMetric UbntAirSelInterval = new SnmpMetric(StringTable.ToOid(199335226));

        #endregion SNMP Metrics

        #region Constructors

        public UbntAirSelTable()
            : base()
        { }

        #endregion Constructors
    }
}
