/*
 * Declares three route-table metrics as static CustomMetric fields on a MetricTable subclass. Each
 * field is built from a StringTable key through ToOid and tagged with a MetricType. Unlike the
 * SnmpMetric tables alongside it, none of these fields carries a MetricAttribute value.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Narrowband
{
    public class MACRouteTable : MetricTable
    {
        public MACRouteTable()
            : base()
        {
        }

        [MetricType(MetricValueType.Numeric)]
        public static readonly CustomMetric RouteIndex = new CustomMetric(StringTable.ToOid(199352783));

        [MetricType(MetricValueType.Numeric)]
        public static readonly CustomMetric UnitAddress = new CustomMetric(StringTable.ToOid(199358635));

        [MetricType(MetricValueType.String, ValueMapperType = typeof(TwoEntryRoleMapper))]
        public static readonly CustomMetric PathCode = new CustomMetric(StringTable.ToOid(199358612));
    }
}
