/*
 * Lists the columns of a serial asynchronous configuration table as static SNMP metrics that carry
 * column ids and value types, read by MetricTable.BuildMetricMap through reflection. No field here
 * sets a display name.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

// ReSharper disable once CheckNamespace
namespace JALVATRA.RadioTools.Devices.v2.Objects.Aprisa
{
	public class SerialAsyncConfigTable : MetricTable
	{
		public SerialAsyncConfigTable()
		{}

		/// <summary>
		/// Its ToOid input matches SerialPortConfigIdentity in SerialPortConfigTable; each table
		/// builds its own map, so the shared value cannot clash inside a single map.
		/// </summary>
		[MetricAttribute("1")]
		[MetricType(MetricValueType.Numeric)]
		public static readonly SnmpMetric SerialAsyncConfigPortId = new SnmpMetric( StringTable.ToOid(199352477), (string) null );

		[MetricAttribute("2")]
		[MetricType(MetricValueType.Numeric)]
		public static readonly SnmpMetric SerialAsyncConfigRate = new SnmpMetric( StringTable.ToOid(199352466), (string) null );


		[MetricAttribute("3")]
		[MetricType(MetricValueType.Numeric)]
		public static readonly SnmpMetric SerialAsyncConfigDataBits = new SnmpMetric( StringTable.ToOid(199352455), (string) null );


		/// <summary>
		/// Parity is an enumeration decoded by its mapper type, while the rate, data bits and stop
		/// bits columns are plain numbers.
		/// </summary>
		[MetricAttribute("4")]
		[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FiveEntryStateMapper))]
		public static readonly SnmpMetric SerialAsyncConfigParity = new SnmpMetric( StringTable.ToOid(199422678), (string) null );

		[MetricAttribute("5")]
		[MetricType(MetricValueType.Numeric)]
		public static readonly SnmpMetric SerialAsyncConfigStopBits = new SnmpMetric( StringTable.ToOid(199352567), (string) null );

		/// <summary>
		/// Its ToOid input matches SerialPortConfigType in SerialPortConfigTable, but the two
		/// tables decode it with different mapper types.
		/// </summary>
		[MetricAttribute("6")]
		[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SquelchMapper))]
		public static readonly SnmpMetric SerialAsyncConfigType = new SnmpMetric( StringTable.ToOid(199352551), (string) null );

	}
}
