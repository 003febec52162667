/*
 * Declares six system configuration metrics as static SnmpMetric fields of a MetricTable subclass,
 * with MetricAttribute values "1" to "6" in declaration order. Each OID is resolved by
 * StringTable.ToOid from a fixed key. The MAC address and frame duration are Strings, and the
 * other four are Numeric.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Ondas
{
    public class WmanPriBs5000SystemConfigTable : MetricTable
    {
        public WmanPriBs5000SystemConfigTable()
            : base()
        {

        }
        [MetricAttribute("1")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric WmanPriBs5000BsMacAddress = new SnmpMetric(StringTable.ToOid(199486691));

        /// <summary>
        /// Units here are kHz, while the centre frequency in WmanPriBs5000RfConfigTable is in Hz,
        /// so comparing the two values needs a factor of 1000. For example, 10000 kHz here equals
        /// 10000000 Hz there.
        /// </summary>
        [MetricAttribute("2")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "kHz")]
        public static readonly SnmpMetric WmanPriBs5000ChannelBw = new SnmpMetric(StringTable.ToOid(199393377));

        [MetricAttribute("3")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric WmanPriBs5000FrameDur = new SnmpMetric(StringTable.ToOid(199329186));

        [MetricAttribute("4")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000PreambleIndex = new SnmpMetric(StringTable.ToOid(199329161));

        [MetricAttribute("5")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000NoOfDlSymbols = new SnmpMetric(StringTable.ToOid(199329268));

        [MetricAttribute("6")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000NoOfUlSymbols = new SnmpMetric(StringTable.ToOid(199329245));
    }
}
