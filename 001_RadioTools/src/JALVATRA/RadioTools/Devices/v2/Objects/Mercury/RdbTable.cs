/*
 * Declares five static SnmpMetric columns for the Rdb table. Each has a display name and a
 * MetricType and is built from a StringTable key through StringTable.ToOid.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Mercury
{
    public class RdbTable : MetricTable
    {
        public RdbTable()
        {
        }

        /// <summary>
        /// RdbIndex is the only hidden, required column and the only Numeric one in this table.
        /// </summary>
        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricUISetup(DisplayName = "Index")]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric RdbIndex = new SnmpMetric(StringTable.ToOid(199358758), null);
        /// <summary>
        /// RdbConnStatus is the only Enumeration column here. RdbMACAddress below is typed String
        /// and built with two arguments, so it gets no BinaryString, unlike the MAC columns of
        /// InterfacesTable and IpNetToMediaTable.
        /// </summary>
        [MetricAttribute("2")]
        [MetricUISetup(DisplayName = "Status")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ProfileMapper))]
        public static readonly SnmpMetric RdbConnStatus = new SnmpMetric(StringTable.ToOid(199358743), null);
        [MetricAttribute("3")]
        [MetricUISetup(DisplayName = "MAC Address")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric RdbMACAddress = new SnmpMetric(StringTable.ToOid(199358723), null);
        [MetricAttribute("4")]
        [MetricUISetup(DisplayName = "IP Address")]
        [MetricType(MetricValueType.IpAddress)]
        public static readonly SnmpMetric RdbIPAddress = new SnmpMetric(StringTable.ToOid(199358831), null);
        [MetricAttribute("5")]
        [MetricUISetup(DisplayName = "Name")]
        [MetricType(MetricValueType.String)]
        public static readonly SnmpMetric RdbRemoteName = new SnmpMetric(StringTable.ToOid(199358808), null);
    }
}
