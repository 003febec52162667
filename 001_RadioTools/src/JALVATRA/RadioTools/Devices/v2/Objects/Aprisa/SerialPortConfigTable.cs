/*
 * Lists the columns of a serial port configuration table as static SNMP metrics with column ids 1
 * to 7, value types and, for enumerations, mapper types. MetricTable.BuildMetricMap reads them by
 * reflection, and several ToOid inputs here also appear in the other tables.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

// ReSharper disable once CheckNamespace
namespace JALVATRA.RadioTools.Devices.v2.Objects.Aprisa
{
	public class SerialPortConfigTable : MetricTable
	{
		public SerialPortConfigTable()
		{}

		/// <summary>
		/// Its ToOid input matches SerialAsyncConfigPortId in SerialAsyncConfigTable.
		/// </summary>
		[MetricAttribute("1")]
		[MetricType(MetricValueType.Numeric)]
		public static readonly SnmpMetric SerialPortConfigIdentity = new SnmpMetric( StringTable.ToOid(199352477), (string) null );

		/// <summary>
		/// Its ToOid input matches UnitCfgRadioNetworkTerminalName; both columns are typed String.
		/// </summary>
		[MetricAttribute("2")]
		[MetricType(MetricValueType.String)]
		public static readonly SnmpMetric SerialPortConfigName = new SnmpMetric( StringTable.ToOid(199450688), (string) null );

		[MetricAttribute("3")]
		[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(LevelCodeMapper2))]
		public static readonly SnmpMetric SerialPortConfigType = new SnmpMetric( StringTable.ToOid(199352551), (string) null );

		/// <summary>
		/// This yes/no column is still typed Enumeration, with BooleanValueMapper as its mapper.
		/// </summary>
		[MetricAttribute("4")]
		[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
		public static readonly SnmpMetric SerialPortConfigCommissioned = new SnmpMetric( StringTable.ToOid(199352536), (string) null );

		/// <summary>
		/// Its ToOid input matches UnitCfgRadioNetworkOperatingMode, which uses ChannelCodeMapper2
		/// instead of TuningValueMapper, so a change to either mapper does not affect the other.
		/// </summary>
		[MetricAttribute("5")]
		[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TuningValueMapper))]
		public static readonly SnmpMetric SerialPortConfigMode = new SnmpMetric( StringTable.ToOid(199414737), (string) null );

		[MetricAttribute("6")]
		[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SquelchCodeMapper))]
		public static readonly SnmpMetric SerialPortConfigFlowControl = new SnmpMetric( StringTable.ToOid(199422812), (string) null );

		/// <summary>
		/// The interframe gap is a plain number and has no mapper.
		/// </summary>
		[MetricAttribute("7")]
		[MetricType(MetricValueType.Numeric)]
		public static readonly SnmpMetric SerialPortConfigInterframeGap = new SnmpMetric( StringTable.ToOid(199352517), (string) null );

	}

}
