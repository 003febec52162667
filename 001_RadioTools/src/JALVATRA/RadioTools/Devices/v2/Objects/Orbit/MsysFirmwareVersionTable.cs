/*
 * Declares three SNMP metrics under 1.3.6.1.4.1.4458.1000.1 as static fields tagged with display
 * names and string keys. The active flag also goes through BooleanValueMapper.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Orbit
{
    public class MsysFirmwareVersionTable : MetricTable
    {
        /// <summary>
        /// This is the only field here marked IsRequired. Attribute order on a field has no effect
        /// in C#, so the reversed order on key "2" changes nothing.
        /// </summary>
        [MetricUISetup(DisplayName = "System Location")]
        [MetricAttribute("1", IsRequired = true)]
        public static readonly SnmpMetric MsysLocation = new SnmpMetric("1.3.6.1.4.1.4458.1000.1.1.1");
        [MetricAttribute("2")]
        [MetricUISetup(DisplayName = "Firmware Version")]
        public static readonly SnmpMetric MsysVersion = new SnmpMetric("1.3.6.1.4.1.4458.1000.1.2.1");
        [MetricUISetup(DisplayName = "Firmware Active")]
        [MetricAttribute("3")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        public static readonly SnmpMetric MsysActive = new SnmpMetric("1.3.6.1.4.1.4458.1000.1.2.3");
    }
}
