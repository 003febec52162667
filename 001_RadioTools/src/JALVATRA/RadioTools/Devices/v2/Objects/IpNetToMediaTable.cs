/*
 * Declares four static SnmpMetric columns for an address-mapping table. Each is tied to a
 * StringTable key through StringTable.ToOid and described by MetricAttribute and MetricType, and
 * two of them also have a display name.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class IpNetToMediaTable : MetricTable
    {
        public IpNetToMediaTable()
        {
        }

        /// <summary>
        /// Index passes the same StringTable key as InterfacesTable.Index, so both build their
        /// SnmpMetric from the same ToOid input. It is the only hidden, required column here.
        /// </summary>
        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricType(MetricValueType.Numeric)]
        public static readonly SnmpMetric Index = new SnmpMetric(StringTable.ToOid(199352783), null);
        /// <summary>
        /// PhysAddress is the only column in this table that passes SnmpValueType.BinaryString as a
        /// third SnmpMetric argument.
        /// </summary>
        [MetricAttribute("2")]
        [MetricUISetup(DisplayName = "MAC Address")]
        [MetricType(MetricValueType.MACAddress)]
        public static readonly SnmpMetric PhysAddress = new SnmpMetric(StringTable.ToOid(199359995), null, Common.SnmpValueType.BinaryString);
        [MetricAttribute("3")]
        [MetricUISetup(DisplayName = "IP Address")]
        [MetricType(MetricValueType.IpAddress)]
        public static readonly SnmpMetric NetAddress = new SnmpMetric(StringTable.ToOid(199359973), null);
        [MetricAttribute("4")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FourEntryTypeMapper))]
        public static readonly SnmpMetric MediaType = new SnmpMetric(StringTable.ToOid(199359956), null);
    }
}
