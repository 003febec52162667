/*
 * Declares three firmware status metrics as static SnmpMetric fields of a MetricTable subclass,
 * with MetricAttribute values "1" to "3". Each has a display name and an OID resolved by
 * StringTable.ToOid from a fixed key.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Orbit
{
    public class MifCellFwStatusTable : MetricTable
    {
        public MifCellFwStatusTable()
            : base()
        {
        }

        [MetricAttribute("1")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "ID")]
        public static readonly SnmpMetric MIfCellFwId = new SnmpMetric(StringTable.ToOid(199329095));

        [MetricAttribute("2")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "Version")]
        public static readonly SnmpMetric MIfCellFwVersion = new SnmpMetric(StringTable.ToOid(199400058));

        /// <summary>
        /// Typed Boolean, and also names ModeCodeMapper3 as its value mapper.
        /// </summary>
        [MetricAttribute("3")]
        [MetricType(MetricValueType.Boolean, ValueMapperType = typeof(ModeCodeMapper3))]
        [MetricUISetup(DisplayName = "Active")]
        public static readonly SnmpMetric MIfCellFwActive = new SnmpMetric(StringTable.ToOid(199328945));
    }
}
