/*
 * Describes an IP configuration table as static SNMP metrics. On each field, MetricAttribute gives
 * the column id, MetricType the value type and, for enumerations, a mapper type, and MetricUISetup
 * an optional display name. MetricTable.BuildMetricMap finds these fields by reflection and keys
 * each metric to its MetricAttribute. Each OID comes from StringTable.ToOid, and the second
 * constructor argument is a null cast to string.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Aprisa
{
	public class IpConfigTable : MetricTable
	{
		public IpConfigTable()
		{}

		/// <summary>
		/// Column ids are strings, numbered from 1 to 11 in declaration order in this class.
		/// </summary>
		[MetricAttribute("1")]
		[MetricType(MetricValueType.Numeric)]
		public static readonly SnmpMetric IpConfigIndex = new SnmpMetric( StringTable.ToOid(199352783), (string) null );

		/// <summary>
		/// Enumeration columns name a mapper type through ValueMapperType and set no
		/// EnumValueNames.
		/// </summary>
		[MetricAttribute("2")]
		[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FrequencyMapper))]
		[MetricUISetup(DisplayName = "Inet Address Type")]
		public static readonly SnmpMetric IpConfigInetAddrType = new SnmpMetric( StringTable.ToOid(199352771), (string) null );

		[MetricAttribute("3")]
		[MetricType(MetricValueType.IpAddress)]
		public static readonly SnmpMetric IpConfigAddr = new SnmpMetric( StringTable.ToOid(199486669), (string) null );

		[MetricAttribute( "4" )]
		[MetricType( MetricValueType.Numeric )]
		public static readonly SnmpMetric IpConfigIfIndexReference = new SnmpMetric( StringTable.ToOid(199352619), (string) null );

		/// <summary>
		/// Its ToOid input matches UnitCfgRadioNetworkAddressType in UnitConfigRadioNetworkTable;
		/// the two tables decode it with different mappers.
		/// </summary>
		[MetricAttribute("5")]
		[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ThreeEntryUnitMapper))]
		[MetricUISetup(DisplayName = "Type Interface Referred")]
		public static readonly SnmpMetric IpConfigAddrType = new SnmpMetric( StringTable.ToOid(199352593), (string) null );

		[MetricAttribute("6")]
		[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AddressOriginMapper))]
		public static readonly SnmpMetric IpConfigAddrOrigin = new SnmpMetric( StringTable.ToOid(199352578), (string) null );

		[MetricAttribute("7")]
		[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(CodeLabelMapper))]
		public static readonly SnmpMetric IpConfigAddrStatus = new SnmpMetric( StringTable.ToOid(199452445), (string) null );

		/// <summary>
		/// This column and the next are typed as TimeSpan, so their values are read as durations.
		/// </summary>
		[MetricAttribute("8")]
		[MetricType(MetricValueType.TimeSpan)]
		public static readonly SnmpMetric IpConfigAddrCreated = new SnmpMetric( StringTable.ToOid(199352689), (string) null );

		[MetricAttribute("9")]
		[MetricType(MetricValueType.TimeSpan)]
		public static readonly SnmpMetric IpConfigAddrLastChanged = new SnmpMetric( StringTable.ToOid(199352679), (string) null );

		/// <summary>
		/// Only three fields here set a DisplayName through MetricUISetup: this one and ids 2 and
		/// 5.
		/// </summary>
		[MetricAttribute("10")]
		[MetricType(MetricValueType.Numeric)]
		[MetricUISetup(DisplayName = "IP Address Netmask")]
		public static readonly SnmpMetric IpConfigAddrPrefixLength = new SnmpMetric( StringTable.ToOid(199352656), (string) null );

		/// <summary>
		/// Column 11 is numeric like the interface index reference in column 4.
		/// </summary>
		[MetricAttribute( "11" )]
		[MetricType( MetricValueType.Numeric )]
		public static readonly SnmpMetric IpConfigFilterProfileReference = new SnmpMetric( StringTable.ToOid(199352508), (string) null );
	}
}
