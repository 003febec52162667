/*
 * Describes six device-level SnmpMetric metrics for a MetricTable subclass. Each is a static
 * readonly field whose OID comes from StringTable.ToOid with a fixed key, and whose
 * MetricAttribute values run from "1" to "6" in declaration order. Position, time and uptime are
 * typed String, while the other three are Numeric.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Ondas
{
    public class WmanPriBs5000DeviceTable : MetricTable
    {
        public WmanPriBs5000DeviceTable()
            : base()
        {

        }
        [MetricAttribute("1")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric WmanPriBs5000DevGpsPos = new SnmpMetric(StringTable.ToOid(199358596));

        [MetricAttribute("2")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric WmanPriBs5000DevGpsTime = new SnmpMetric(StringTable.ToOid(199358705));

        [MetricAttribute("3")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric WmanPriBs5000DevUpTime = new SnmpMetric(StringTable.ToOid(199358694));

        /// <summary>
        /// The only field here with a display unit, and it is typed Numeric, so the °C label goes
        /// with a number rather than text.
        /// </summary>
        [MetricAttribute("4")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayUnits = "°C")]
        public static readonly SnmpMetric WmanPriBs5000Temprature = new SnmpMetric(StringTable.ToOid(199454944));

        [MetricAttribute("5")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000Reboot = new SnmpMetric(StringTable.ToOid(199358676));

        [MetricAttribute("6")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000CommitSave = new SnmpMetric(StringTable.ToOid(199358667));

    }
}
