/*
 * Declares nine radio columns as static SnmpMetric fields: an index, then settings that each have
 * a display name. Columns 2 and 5 are enumerations read through RadioModeMapper and OnOffMapper,
 * and column 9 is the only string. The rest are numerics with no DisplayUnits, so values such as
 * frequency, power and distance are shown without units.
 */
using System;

using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class UbntRadioTable : MetricTable
    {
        #region SNMP Metrics

        /// <summary>
        /// Same StringTable argument as the index fields of the airMAX, airSelect and airSync
        /// tables.
        /// </summary>
        [MetricAttribute("1")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric UbntRadioIndex = new SnmpMetric(StringTable.ToOid(199352783));

        [MetricAttribute("2")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RadioModeMapper))]
        [MetricUISetup(DisplayName="Radio Mode")]
        public static readonly SnmpMetric UbntRadioMode = new SnmpMetric(StringTable.ToOid(199414737));

        [MetricAttribute("3")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName="Radio Country Code")]
        public static readonly SnmpMetric UbntRadioCCode = new SnmpMetric(StringTable.ToOid(199335256));

        [MetricAttribute("4")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName="Radio Frequency")]
        public static readonly SnmpMetric UbntRadioFreq = new SnmpMetric(StringTable.ToOid(199417843));

        /// <summary>
        /// Uses the same OnOffMapper as the airMAX and airSelect enabled flags.
        /// </summary>
        [MetricAttribute("5")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(OnOffMapper))]
        [MetricUISetup(DisplayName="Radio DFS Enabled")]
        public static readonly SnmpMetric UbntRadioDfsEnabled = new SnmpMetric(StringTable.ToOid(199335237));

        [MetricAttribute("6")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName="Radio Tx Power")]
        public static readonly SnmpMetric UbntRadioTxPower = new SnmpMetric(StringTable.ToOid(199359003));

        [MetricAttribute("7")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName="Radio Distance")]
        public static readonly SnmpMetric UbntRadioDistance = new SnmpMetric(StringTable.ToOid(199416064));

        [MetricAttribute("8")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName="Radio Chainmask")]
        public static readonly SnmpMetric UbntRadioChainmask = new SnmpMetric(StringTable.ToOid(199335095));

        /// <summary>
        /// The only String-typed column in this table; every other column is Numeric or
        /// Enumeration.
        /// </summary>
        [MetricAttribute("9")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName="Radio Antenna")]
        public static readonly SnmpMetric UbntRadioAntenna = new SnmpMetric(StringTable.ToOid(199335079));

        #endregion SNMP Metrics

        #region Constructors

        /// <summary>
        /// Adds nothing beyond MetricTable's constructor; the columns are the static fields above.
        /// </summary>
        public UbntRadioTable()
            : base()
        { }

        #endregion Constructors
    }
}
