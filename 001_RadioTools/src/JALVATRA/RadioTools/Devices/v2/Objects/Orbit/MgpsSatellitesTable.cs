/*
 * Defines five per-satellite metrics as static SnmpMetric fields of a MetricTable subclass. Each
 * has a MetricAttribute value from "1" to "5", a MetricType and a DisplayName, and each OID is
 * resolved by StringTable.ToOid from a fixed key.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Orbit
{
    public class MgpsSatellitesTable : MetricTable
    {
        public MgpsSatellitesTable()
            : base()
        {

        }

        /// <summary>
        /// The only metric here flagged IsRequired and IsHidden, with display name "#". Its ToOid
        /// key is also used by MIfCellImsi in MifCellStatusTable.
        /// </summary>
        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "#")]
        public static readonly SnmpMetric MgpsSatellitesPrn = new SnmpMetric(StringTable.ToOid(199329226));

        /// <summary>
        /// Declared as an Enumeration through BooleanValueMapper rather than typed Boolean.
        /// </summary>
        [MetricAttribute("2")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricUISetup(DisplayName = "In Use")]
        public static readonly SnmpMetric MgpsSatellitesUsed = new SnmpMetric(StringTable.ToOid(199329074));

        [MetricAttribute("3")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Elevation")]
        public static readonly SnmpMetric MgpsSatellitesElevation = new SnmpMetric(StringTable.ToOid(199329045));

        [MetricAttribute("4")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Azimuth")]
        public static readonly SnmpMetric MgpsSatellitesAzimuth = new SnmpMetric(StringTable.ToOid(199329147));

        [MetricAttribute("5")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "SNR")]
        public static readonly SnmpMetric MgpsSatellitesSnr = new SnmpMetric(StringTable.ToOid(199329119));
    }
}
