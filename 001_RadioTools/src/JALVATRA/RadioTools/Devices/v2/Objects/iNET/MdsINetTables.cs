/*
 * Declares two SNMP tables as static SnmpMetric descriptors. The endpoint table holds MAC and IP
 * addresses, age time, a remote MAC and packet counters. The remote table holds addresses, a
 * status, age time and supported rates. Both start with a required, hidden numeric index at
 * position "1", followed by columns numbered from 2. Their OIDs share a per-table prefix (…10.1
 * for endpoints, …11.1 for remotes) but do not always match the position; for example, position 4
 * reads OID column 5.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.iNET
{
    public class MdsINetEndpointTable : MetricTable
    {
        public MdsINetEndpointTable()
        {

        }

        /// <summary>
        /// Flagged as both hidden and required, yet still given the display name Index.
        /// </summary>
        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName="Index")]
		public static readonly SnmpMetric InetEndpointIndex = new SnmpMetric("1.3.6.1.4.1.1248.1.2.2.1.10.1.1");

		/// <summary>
		/// This MAC column has no MetricType attribute, unlike the remote table's MAC, which is
		/// declared String.
		/// </summary>
		[MetricAttribute("2")]
        [MetricUISetup(DisplayName = "Endpoint MAC Address")]
		public static readonly SnmpMetric InetEndpointMACAddress = new SnmpMetric("1.3.6.1.4.1.1248.1.2.2.1.10.1.2");

		/// <summary>
		/// IP columns use the IpAddress value type rather than String.
		/// </summary>
		[MetricAttribute("3")]
        [MetricType(MetricValueType.IpAddress)]
        [MetricUISetup(DisplayName = "Endpoint IP Address")]
		public static readonly SnmpMetric InetEndpointIPAddress = new SnmpMetric("1.3.6.1.4.1.1248.1.2.2.1.10.1.3");

		/// <summary>
		/// This age time carries the unit "m"; the remote table's age time has no unit.
		/// </summary>
		[MetricAttribute("4")]
        [MetricUISetup(DisplayName = "Age Time", DisplayUnits = "m")]
        [MetricType(MetricValueType.Numeric)]
		public static readonly SnmpMetric InetEndpointAgeTime = new SnmpMetric("1.3.6.1.4.1.1248.1.2.2.1.10.1.5");

        [MetricAttribute("5")]
        [MetricUISetup(DisplayName = "Remote MAC Address")]
        [MetricType(MetricValueType.String)]
		public static readonly SnmpMetric InetViaRemoteMACAddress = new SnmpMetric("1.3.6.1.4.1.1248.1.2.2.1.10.1.6");

		[MetricAttribute("6")]
        [MetricUISetup(DisplayName = "Rx Packets")]
        [MetricType(MetricValueType.Numeric)]
		public static readonly SnmpMetric InetEndpointRxPackets = new SnmpMetric("1.3.6.1.4.1.1248.1.2.2.1.10.1.7");

        /// <summary>
        /// Tx packets read OID column 9 though the position is 7; column 8 is not declared.
        /// </summary>
        [MetricAttribute("7")]
        [MetricUISetup(DisplayName = "Tx Packets")]
        [MetricType(MetricValueType.Numeric)]
		public static readonly SnmpMetric InetEndpointTxPackets = new SnmpMetric("1.3.6.1.4.1.1248.1.2.2.1.10.1.9");
    }


    public class MdsINetRemoteTable : MetricTable
    {
        public MdsINetRemoteTable()
        {

        }

        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Index")]
		public static readonly SnmpMetric InetRemoteIndex = new SnmpMetric("1.3.6.1.4.1.1248.1.2.2.1.11.1.1");

        [MetricType(MetricValueType.String)]
		[MetricAttribute("2")]
        [MetricUISetup(DisplayName = "MAC Address")]
		public static readonly SnmpMetric InetRemoteMACAddress = new SnmpMetric("1.3.6.1.4.1.1248.1.2.2.1.11.1.2");

		[MetricAttribute("3")]
        [MetricType(MetricValueType.IpAddress)]
        [MetricUISetup(DisplayName = "IP Address")]
		public static readonly SnmpMetric InetRemoteIPAddress = new SnmpMetric("1.3.6.1.4.1.1248.1.2.2.1.11.1.3");

		/// <summary>
		/// Status is an enumeration whose raw values are mapped by the type named ScanCodeMapper.
		/// </summary>
		[MetricAttribute("4")]
        [MetricUISetup(DisplayName = "Status")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ScanCodeMapper))]
		public static readonly SnmpMetric InetRemoteState = new SnmpMetric("1.3.6.1.4.1.1248.1.2.2.1.11.1.4");

		[MetricAttribute("5")]
        [MetricUISetup(DisplayName = "Age Time")]
        [MetricType(MetricValueType.Numeric)]
		public static readonly SnmpMetric InetRemoteAgeTime = new SnmpMetric("1.3.6.1.4.1.1248.1.2.2.1.11.1.6");

        /// <summary>
        /// Supported rates have no UI setup, so no display name is given.
        /// </summary>
        [MetricAttribute("6")]
        [MetricType(MetricValueType.String)]
		public static readonly SnmpMetric InetRemoteSupportedRates = new SnmpMetric("1.3.6.1.4.1.1248.1.2.2.1.11.1.7");
    }

}
