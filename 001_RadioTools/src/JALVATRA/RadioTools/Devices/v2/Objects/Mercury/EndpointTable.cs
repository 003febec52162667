/*
 * Declares five static SnmpMetric columns for a Mercury endpoint table. Each is tied to a
 * StringTable key through StringTable.ToOid, and each sets a display name through MetricUISetup.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Mercury
{
    public class EndpointTable : MetricTable
    {
        public EndpointTable()
        {
        }

        /// <summary>
        /// EndpointDBIndex is the only hidden, required column in this table.
        /// </summary>
        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricUISetup(DisplayName = "Index")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric EndpointDBIndex = new SnmpMetric(StringTable.ToOid(199358873), null);
        /// <summary>
        /// EndpointMACAddress and EndpointViaRemoteIPAddr have no MetricType attribute, while
        /// EndpointIPAddress is typed IpAddress. Unlike the MAC columns of InterfacesTable and
        /// IpNetToMediaTable, this MAC column gets only two SnmpMetric arguments and no
        /// BinaryString.
        /// </summary>
        [MetricAttribute("2")]
        [MetricUISetup(DisplayName = "Endpoint MAC Address")]
        public static readonly SnmpMetric EndpointMACAddress = new SnmpMetric(StringTable.ToOid(199358855), null);
        [MetricAttribute("3")]
        [MetricUISetup(DisplayName = "TTL")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric EndpointTTL = new SnmpMetric(StringTable.ToOid(199358958), null);
        [MetricAttribute("4")]
        [MetricUISetup(DisplayName = "Endpoint IP Address")]
        [MetricType(MetricValueType.IpAddress)]
        public static readonly SnmpMetric EndpointIPAddress = new SnmpMetric(StringTable.ToOid(199358936), null);
        [MetricAttribute("5")]
        [MetricUISetup(DisplayName = "Remote IP Address")]
        public static readonly SnmpMetric EndpointViaRemoteIPAddr = new SnmpMetric(StringTable.ToOid(199358912), null);
    }
}
