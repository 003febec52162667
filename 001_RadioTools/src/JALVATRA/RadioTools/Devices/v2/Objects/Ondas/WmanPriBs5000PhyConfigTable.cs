/*
 * Defines eighteen PHY configuration metrics as static readonly SnmpMetric fields of a MetricTable
 * subclass, with MetricAttribute values "1" through "18" following declaration order. Each field's
 * OID comes from StringTable.ToOid with its own integer key, evaluated once during static
 * initialisation of the type. Apart from the zone type, which is a String, every metric is
 * Numeric. None declares units, a display name or a value mapper.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Ondas
{
    public class WmanPriBs5000PhyConfigTable : MetricTable
    {
        /// <summary>
        /// Takes no arguments and only calls the base constructor, so every instance reads the same
        /// static metric fields.
        /// </summary>
        public WmanPriBs5000PhyConfigTable()
            : base()
        {

        }
        /// <summary>
        /// The only String metric in this table; its OID depends only on the ToOid key, so changing
        /// the MetricType leaves the OID as it is.
        /// </summary>
        [MetricAttribute("1")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric WmanPriBs5000ZoneType = new SnmpMetric(StringTable.ToOid(199359384));

        /// <summary>
        /// The two AMC bitmaps, "2" and "3", are each declared as a single Numeric value rather
        /// than as separate flags.
        /// </summary>
        [MetricAttribute("2")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000DlAmcBitmap = new SnmpMetric(StringTable.ToOid(199359368));

        [MetricAttribute("3")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000UlAmcBitmap = new SnmpMetric(StringTable.ToOid(199359476));

        /// <summary>
        /// Values "4" to "8" hold five ranging-code metrics that share the same Numeric declaration
        /// and differ only in name and key.
        /// </summary>
        [MetricAttribute("4")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000StartRngCode = new SnmpMetric(StringTable.ToOid(199359456));

        [MetricAttribute("5")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000InitRngCode = new SnmpMetric(StringTable.ToOid(199359439));

        [MetricAttribute("6")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000PerRngCode = new SnmpMetric(StringTable.ToOid(199359291));

        [MetricAttribute("7")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000BwRngCode = new SnmpMetric(StringTable.ToOid(199359268));

        [MetricAttribute("8")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000HoRngCode = new SnmpMetric(StringTable.ToOid(199359254));

        /// <summary>
        /// Start of a back-off pair with "10"; both are plain Numeric fields, and nothing here ties
        /// the start value to the end value.
        /// </summary>
        [MetricAttribute("9")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000BwReqBckOffStart = new SnmpMetric(StringTable.ToOid(199359232));

        [MetricAttribute("10")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs50000BwReqBckOffEnd = new SnmpMetric(StringTable.ToOid(199359333));

        [MetricAttribute("11")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000GpsEnable = new SnmpMetric(StringTable.ToOid(199359308));

        /// <summary>
        /// Values "12" and "13" are a matched pair of Numeric timing metrics, followed by three
        /// Numeric repetition metrics at "14" to "16".
        /// </summary>
        [MetricAttribute("12")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000Ttg = new SnmpMetric(StringTable.ToOid(199359167));

        [MetricAttribute("13")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000Rtg = new SnmpMetric(StringTable.ToOid(199359153));

        [MetricAttribute("14")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000MapRepetition = new SnmpMetric(StringTable.ToOid(199359147));

        [MetricAttribute("15")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000DlDataRepetition = new SnmpMetric(StringTable.ToOid(199359126));

        [MetricAttribute("16")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000UlDataRepetition = new SnmpMetric(StringTable.ToOid(199359225));

        [MetricAttribute("17")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000RssiCinrAvgParam = new SnmpMetric(StringTable.ToOid(199359200));

        [MetricAttribute("18")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000BaseBandScaling = new SnmpMetric(StringTable.ToOid(199359176));
    }
}
