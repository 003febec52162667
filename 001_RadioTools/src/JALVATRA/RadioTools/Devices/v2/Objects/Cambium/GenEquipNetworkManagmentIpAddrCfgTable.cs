/*
 * Declares metadata for the management IP configuration table. An id marked IsRequired comes
 * first, then the IPv4 address, mask and gateway, then the IPv6 address, prefix length and
 * gateway. Each is a static readonly SnmpMetric built from a StringTable.ToOid key with a null
 * second argument. IPv4 values are typed IpAddress while IPv6 addresses are String.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Cambium
{
    public class GenEquipNetworkManagmentIpAddrCfgTable : MetricTable
    {
        /// <summary>
        /// The explicit base() call adds nothing over the implicit one, since MetricTable's
        /// parameterless constructor runs either way, and no instance state is set here.
        /// </summary>
        public GenEquipNetworkManagmentIpAddrCfgTable()
            : base()
        {
        }
        /// <summary>
        /// The id passes the same argument to StringTable.ToOid as GenEquipRemoteRadioRadioId, and
        /// the subnet mask below shares its argument with GenEquipRemoteRadioRemoteSubnetMask.
        /// </summary>
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("1", IsRequired = true)]
        public static readonly SnmpMetric GenEquipNetworkManagmentIpAddrCfgMngId = new SnmpMetric(StringTable.ToOid(199352783), null);
        [MetricType(MetricValueType.IpAddress)]
        [MetricAttribute("2")]
        public static readonly SnmpMetric GenEquipNetworkManagmentIpAddrCfgIpv4Address = new SnmpMetric(StringTable.ToOid(199486669), null);
        [MetricType(MetricValueType.IpAddress)]
        [MetricAttribute("3")]
        public static readonly SnmpMetric GenEquipNetworkManagmentIpAddrCfgIpv4SubnetMask = new SnmpMetric(StringTable.ToOid(199469718), null);
        [MetricType(MetricValueType.IpAddress)]
        [MetricAttribute("4")]
        public static readonly SnmpMetric GenEquipNetworkManagmentIpAddrCfgDefaultGateway = new SnmpMetric(StringTable.ToOid(199423855), null);
        /// <summary>
        /// The IPv6 address and gateway are String and the prefix length is Numeric; the IPv6
        /// address key is also passed by GenEquipRemoteRadioRemoteIPv6Addr.
        /// </summary>
        [MetricType(MetricValueType.String)]
        [MetricAttribute("5")]
        public static readonly SnmpMetric GenEquipNetworkManagmentIpAddrCfgIpv6Address = new SnmpMetric(StringTable.ToOid(199355524), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricAttribute("6")]
        public static readonly SnmpMetric GenEquipNetworkManagmentIpAddrCfgIpv6PrefixLength = new SnmpMetric(StringTable.ToOid(199355633), null);
        [MetricType(MetricValueType.String)]
        [MetricAttribute("7")]
        public static readonly SnmpMetric GenEquipNetworkManagmentIpAddrCfgDefaultGatewayIPv6 = new SnmpMetric(StringTable.ToOid(199355614), null);
    }
}
