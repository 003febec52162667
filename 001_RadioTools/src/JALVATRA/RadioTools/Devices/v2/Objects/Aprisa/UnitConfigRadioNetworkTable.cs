/*
 * Lists the columns of a radio network unit configuration table as static SNMP metrics with column
 * ids 1 to 11 and value types, read by MetricTable.BuildMetricMap through reflection. Several
 * ToOid inputs are shared with the IP and serial port tables, and each table sets its own mapper
 * for them.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

// ReSharper disable once CheckNamespace
namespace JALVATRA.RadioTools.Devices.v2.Objects.Aprisa
{
	public class UnitConfigRadioNetworkTable : MetricTable
	{
		public UnitConfigRadioNetworkTable()
		{}

		/// <summary>
		/// Column 1 is a numeric network id; none of the fields here set a display name.
		/// </summary>
		[MetricAttribute("1")]
		[MetricType(MetricValueType.Numeric)]
		public static readonly SnmpMetric UnitCfgRadioNetworkId = new SnmpMetric( StringTable.ToOid(199352368), (string) null );

		/// <summary>
		/// Its ToOid input matches SerialPortConfigName in SerialPortConfigTable.
		/// </summary>
		[MetricAttribute("2")]
		[MetricType(MetricValueType.String)]
		public static readonly SnmpMetric UnitCfgRadioNetworkTerminalName = new SnmpMetric( StringTable.ToOid(199450688), (string) null );

		[MetricAttribute("3")]
		[MetricType(MetricValueType.String)]
		public static readonly SnmpMetric UnitCfgRadioNetworkTerminalLocation = new SnmpMetric( StringTable.ToOid(199352363), (string) null );

		/// <summary>
		/// Its ToOid input matches IpConfigAddrType, which uses ThreeEntryUnitMapper, while this
		/// column uses FrequencyMapper, the same mapper as IpConfigInetAddrType.
		/// </summary>
		[MetricAttribute("4")]
		[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FrequencyMapper))]
		public static readonly SnmpMetric UnitCfgRadioNetworkAddressType = new SnmpMetric( StringTable.ToOid(199352593), (string) null );

		/// <summary>
		/// Its ToOid input matches IpConfigAddr, and both columns are typed IpAddress.
		/// </summary>
		[MetricAttribute("5")]
		[MetricType(MetricValueType.IpAddress)]
		public static readonly SnmpMetric UnitCfgRadioNetworkIpAddress = new SnmpMetric( StringTable.ToOid(199486669), (string) null );

		/// <summary>
		/// The software version is kept as a String value with no mapper.
		/// </summary>
		[MetricAttribute("6")]
		[MetricType(MetricValueType.String)]
		public static readonly SnmpMetric UnitCfgRadioNetworkSwVersion = new SnmpMetric(StringTable.ToOid(199352344), (string) null);

		/// <summary>
		/// Its ToOid input matches SerialPortConfigMode, which maps it with TuningValueMapper
		/// instead.
		/// </summary>
		[MetricAttribute("7")]
		[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ChannelCodeMapper2))]
		public static readonly SnmpMetric UnitCfgRadioNetworkOperatingMode = new SnmpMetric(StringTable.ToOid(199414737), (string) null);

		[MetricAttribute("8")]
		[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FlagCodeMapper2))]
		public static readonly SnmpMetric UnitCfgRadioNetworkProtectionType = new SnmpMetric(StringTable.ToOid(199352329), (string) null);

		/// <summary>
		/// The segment id is typed Numeric here.
		/// </summary>
		[MetricAttribute("9")]
		[MetricType(MetricValueType.Numeric)]
		public static readonly SnmpMetric UnitCfgRadioNetworkSegmentId = new SnmpMetric(StringTable.ToOid(199352439), (string) null);

		/// <summary>
		/// Like SerialPortConfigCommissioned, this yes/no column is an Enumeration decoded by
		/// BooleanValueMapper.
		/// </summary>
		[MetricAttribute("10")]
		[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
		public static readonly SnmpMetric UnitCfgRadioNetworkEthernetLicensed = new SnmpMetric(StringTable.ToOid(199352423), (string) null);

		/// <summary>
		/// Column 11 decodes the Ethernet mode with StatusCodeMapper3, a mapper no other table here
		/// uses.
		/// </summary>
		[MetricAttribute("11")]
		[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(StatusCodeMapper3))]
		public static readonly SnmpMetric UnitCfgRadioNetworkEthernetMode = new SnmpMetric(StringTable.ToOid(199452843), (string) null);
	}
}
