/*
 * Declares nine RF configuration metrics as static SnmpMetric fields on a MetricTable subclass,
 * with MetricAttribute values "1" to "9" in declaration order. Each OID is resolved by
 * StringTable.ToOid from a fixed key during static initialisation. All nine are Numeric.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Ondas
{
    public class WmanPriBs5000RfConfigTable : MetricTable
    {
        /// <summary>
        /// Only chains to the base constructor; the metrics are static and shared by every
        /// instance.
        /// </summary>
        public WmanPriBs5000RfConfigTable()
            : base()
        {

        }
        /// <summary>
        /// The only metric here with a DisplayUnits setting, Hz; the other eight declare no unit.
        /// </summary>
        [MetricAttribute("1")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "Hz")]
        public static readonly SnmpMetric WmanPriBs5000CenterFreq = new SnmpMetric(StringTable.ToOid(199359024));

        [MetricAttribute("2")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000BsEirp = new SnmpMetric(StringTable.ToOid(199359003));

        /// <summary>
        /// The bitmap is declared Numeric, so it is typed as one number rather than as separate
        /// per-antenna flags.
        /// </summary>
        [MetricAttribute("3")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000AntennaBitmap = new SnmpMetric(StringTable.ToOid(199358984));

        [MetricAttribute("4")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000TargetRpd = new SnmpMetric(StringTable.ToOid(199359095));

        [MetricAttribute("5")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000AntennaGain = new SnmpMetric(StringTable.ToOid(199387927));

        [MetricAttribute("6")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000RxGain = new SnmpMetric(StringTable.ToOid(199359078));

        [MetricAttribute("7")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000SamplingClock = new SnmpMetric(StringTable.ToOid(199359060));

        [MetricAttribute("8")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000IandDRate = new SnmpMetric(StringTable.ToOid(199359043));

        [MetricAttribute("9")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000RFMType = new SnmpMetric(StringTable.ToOid(199329197));

    }
}
