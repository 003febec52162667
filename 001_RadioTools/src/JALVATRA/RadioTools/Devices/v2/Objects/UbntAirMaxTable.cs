/*
 * Declares six airMAX columns as static SnmpMetric fields, each tagged with a column number and a
 * value type. Every column except the index has a display name. Enumerated columns name a mapper
 * type, and the two percentage columns carry "%" as display units.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class UbntAirMaxTable : MetricTable
    {
        #region SNMP Metric

        /// <summary>
        /// Built from the same StringTable argument as the index fields of UbntAirSelTable,
        /// UbntAirSyncTable and UbntRadioTable.
        /// </summary>
        [MetricAttribute("1")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric UbntAirMaxIfIndex = new SnmpMetric(StringTable.ToOid(199352783));

        /// <summary>
        /// Shares its StringTable argument with UbntAirSelEnabled, so both fields are built from
        /// the same entry.
        /// </summary>
        [MetricAttribute("2")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(OnOffMapper))]
        [MetricUISetup(DisplayName="airMAX Enabled")]
        public static readonly SnmpMetric UbntAirMaxEnabled = new SnmpMetric(StringTable.ToOid(199371166));

        [MetricAttribute("3")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits="%", DisplayName="airMAX Quality")]
        public static readonly SnmpMetric UbntAirMaxQuality = new SnmpMetric(StringTable.ToOid(199390343));

        [MetricAttribute("4")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "%", DisplayName = "airMAX Capacity")]
        public static readonly SnmpMetric UbntAirMaxCapacity = new SnmpMetric(StringTable.ToOid(199335397));

        /// <summary>
        /// PriorityMapper is the only mapper among this table's enumerations other than
        /// OnOffMapper.
        /// </summary>
        [MetricAttribute("5")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PriorityMapper))]
        [MetricUISetup(DisplayName="airMAX Priority")]
        public static readonly SnmpMetric UbntAirMaxPriority = new SnmpMetric(StringTable.ToOid(199335386));

        [MetricAttribute("6")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(OnOffMapper))]
        [MetricUISetup(DisplayName="airMAX NoACK Mode")]
        public static readonly SnmpMetric UbntAirMaxNoAck = new SnmpMetric(StringTable.ToOid(199335371));

        #endregion SNMP Metrics

        #region Constructors

        public UbntAirMaxTable()
            : base()
        { }

        #endregion Constructors
    }
}
