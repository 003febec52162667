/*
 * Lists eleven IP and VLAN configuration metrics as static SnmpMetric fields on a MetricTable
 * subclass, with MetricAttribute values "1" to "11" in declaration order. Each OID is resolved by
 * StringTable.ToOid from a fixed integer key when the type's static fields initialise, which C#
 * does in textual order. Address, mask and gateway values are typed String, flag and VLAN ID
 * values are Numeric, and the first metric is the only Enumeration.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Ondas
{
    public class WmanPriBs5000IpConfigTable : MetricTable
    {
        /// <summary>
        /// Only chains to the MetricTable constructor; the metric definitions are static, so every
        /// instance shares the same eleven field objects.
        /// </summary>
        public WmanPriBs5000IpConfigTable()
            : base()
        {

        }
        /// <summary>
        /// The one Enumeration in this table, and the only field here that names a value mapper,
        /// TwoEntryStatusMapper.
        /// </summary>
        [MetricAttribute("1")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TwoEntryStatusMapper))]
        public static readonly SnmpMetric WmanPriBs5000StaticIpConfig = new SnmpMetric(StringTable.ToOid(199358517));

        [MetricAttribute("2")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric WmanPriBs5000IpAddress = new SnmpMetric(StringTable.ToOid(199486669));

        [MetricAttribute("3")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric WmanPriBs5000NetMask = new SnmpMetric(StringTable.ToOid(199358498));

        [MetricAttribute("4")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric WmanPriBs5000Gateway = new SnmpMetric(StringTable.ToOid(199423855));

        /// <summary>
        /// Typed Numeric rather than Enumeration, so no mapper is attached to this enable value,
        /// unlike the static IP setting at "1".
        /// </summary>
        [MetricAttribute("5")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000VlanEnable = new SnmpMetric(StringTable.ToOid(199439586));

        [MetricAttribute("6")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000VlanId = new SnmpMetric(StringTable.ToOid(199358483));

        [MetricAttribute("7")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric WmanPriBs5000VlanIpAddress = new SnmpMetric(StringTable.ToOid(199358465));

        [MetricAttribute("8")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric WmanPriBs5000VlanNetmask = new SnmpMetric(StringTable.ToOid(199358575));

        [MetricAttribute("9")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric WmanPriBs5000GatewayVlanId = new SnmpMetric(StringTable.ToOid(199358555));

        [MetricAttribute("10")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric WmanPriBs5000VlanGateway = new SnmpMetric(StringTable.ToOid(199358529));

        [MetricAttribute("11")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric WmanPriBs5000PeerIpAddress = new SnmpMetric(StringTable.ToOid(199359410));
    }
}
