/*
 * Declares five airSync columns as static SnmpMetric fields: an index, a sync mode read through
 * SyncModeMapper, a client count, and down and up utilization values. Every column apart from the
 * index carries a display name.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class UbntAirSyncTable : MetricTable
    {
        #region SNMP Metrics

        /// <summary>
        /// Same StringTable argument as the index fields of the other Ubnt tables.
        /// </summary>
        [MetricAttribute("1")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric UbntAirSyncIfIndex = new SnmpMetric(StringTable.ToOid(199352783));

        [MetricAttribute("2")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SyncModeMapper))]
        [MetricUISetup(DisplayName = "airSync Sync Mode")]
        public static readonly SnmpMetric UbntAirSyncMode = new SnmpMetric(StringTable.ToOid(199335211));

        [MetricAttribute("3")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "airSync Client Count")]
        public static readonly SnmpMetric UbntAirSyncCount = new SnmpMetric(StringTable.ToOid(199335195));

        /// <summary>
        /// Both utilization columns are plain numerics with no DisplayUnits, unlike the "%" columns
        /// of UbntAirMaxTable, so no unit is attached to their display.
        /// </summary>
        [MetricAttribute("4")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "airSync Down Utilization")]
        public static readonly SnmpMetric UbntAirSyncDownUtil = new SnmpMetric(StringTable.ToOid(199335172));

        [MetricAttribute("5")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "airSync Up Utilization")]
        public static readonly SnmpMetric UbntAirSyncUpUtil = new SnmpMetric(StringTable.ToOid(199335277));

        #endregion SNMP Metrics

        #region Constructors

        public UbntAirSyncTable()
            : base()
        { }

        #endregion Constructors
    }
}
