/*
 * Declares the metric catalogue for one SNMP device type, with no methods of its own. Each metric
 * is a static readonly descriptor built from identifiers that StringTable.ToOid returns, and the
 * descriptors are grouped by the UI page they belong to. Each of the three nested static classes
 * opens with a timestamp FunctionMetric at column 0 and then lists SnmpMetric fields;
 * Configuration also ends with three table metrics. Attributes on each field give its delimited
 * column position, value type, optional value mapper, meaning and display overrides. Because every
 * descriptor is a static field initializer, all the fields of a nested class are built together
 * the first time that class is touched.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using System;
using JALVATRA.RadioTools.Devices.v2.Objects.Cambium;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
	/// <summary>
	/// The tag is an OID string literal, while every other identifier in the class comes from
	/// StringTable.ToOid with a numeric argument; keep this literal exactly as written when
	/// editing.
	/// </summary>
	[TagAttribute (".1.3.6.1.4.1.161.19.250.256")]
	public class Cambium450Device : SnmpDevice
	{
		/// <summary>
		/// A container only: the descriptors live in its three nested classes, and the page each
		/// group belongs to is set by the MetricUISetup attribute on that nested class, not by this
		/// class.
		/// </summary>
		public static class Metrics
		{
			/// <summary>
			/// Configuration metrics, shown on the Configuration page. Within this class each
			/// BindDelimitedColumn index appears once. The indices are not contiguous: they run 0
			/// to 2, then 4 to 40, then 43, 44 and 50. A new field therefore needs an index that is
			/// not already taken here.
			/// </summary>
			[MetricUISetup (UIPage.Configuration)]
			public static class Configuration
			{
				/// <summary>
				/// Column 0 in every group is a FunctionMetric of type Timestamp marked as the poll
				/// timestamp, so it records when the poll happened instead of reading a device
				/// value. This pattern repeats at the start of Performance and Summary.
				/// </summary>
				[BindDelimitedColumn (0), MetricType (MetricValueType.DateTime), MetricMeaning (MetricValueMeaning.PollTimestamp)]
				public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric (StringTable.ToOid (199454166), FunctionMetric.FunctionType.Timestamp);

				/// <summary>
				/// An enumeration whose raw values are turned into labels by PairCodeMapper2; the
				/// MetricType attribute supplies the mapper type, and the SnmpMetric itself does
				/// not name it.
				/// </summary>
				[BindDelimitedColumn (1), MetricType (MetricValueType.Enumeration, ValueMapperType = typeof (PairCodeMapper2))]
				public static readonly SnmpMetric IpForwarding = new SnmpMetric(StringTable.ToOid (199437031), StringTable.ToOid (199437011));

				[BindDelimitedColumn (2), MetricType (MetricValueType.Numeric)]
				public static readonly SnmpMetric IpDefaultTTL = new SnmpMetric(StringTable.ToOid (199436859), StringTable.ToOid (199436838));

				/// <summary>
				/// Each SnmpMetric constructor takes two identifiers, both produced by
				/// StringTable.ToOid. Changing either argument changes what the metric resolves to,
				/// so keep the pair together when moving a field.
				/// </summary>
				[BindDelimitedColumn (4), MetricType (MetricValueType.Numeric)]
				public static readonly SnmpMetric UpLnkDataRate = new SnmpMetric(StringTable.ToOid (199436814), StringTable.ToOid (199436919));

				[BindDelimitedColumn (5), MetricType (MetricValueType.Numeric)]
				public static readonly SnmpMetric UpLnkLimit = new SnmpMetric(StringTable.ToOid (199436883), StringTable.ToOid (199439804));

				[BindDelimitedColumn (6), MetricType (MetricValueType.Numeric)]
				public static readonly SnmpMetric DwnLnkDataRate = new SnmpMetric(StringTable.ToOid (199439768), StringTable.ToOid (199439747));

    			[BindDelimitedColumn (7), MetricType (MetricValueType.Numeric)]
				public static readonly SnmpMetric DwnLnkLimit = new SnmpMetric(StringTable.ToOid (199439839), StringTable.ToOid (199439818));
				/// <summary>
				/// Columns 8 to 11 are typed IpAddress, so their values are handled as addresses
				/// rather than plain text. The DHCP fields at columns 28 to 33 follow the same
				/// rule.
				/// </summary>
				[BindDelimitedColumn (8), MetricType (MetricValueType.IpAddress)]
				public static readonly SnmpMetric LANIpAp = new SnmpMetric(StringTable.ToOid (199439654), StringTable.ToOid (199439637));

				[BindDelimitedColumn (9), MetricType (MetricValueType.IpAddress)]
				public static readonly SnmpMetric LANMaskAp = new SnmpMetric(StringTable.ToOid (199439729), StringTable.ToOid (199439711));

				[BindDelimitedColumn (10), MetricType (MetricValueType.IpAddress)]
				public static readonly SnmpMetric DefaultGwAp = new SnmpMetric(StringTable.ToOid (199469696), StringTable.ToOid (199439547));

				[BindDelimitedColumn (11), MetricType (MetricValueType.IpAddress)]
				public static readonly SnmpMetric PrivateIp = new SnmpMetric(StringTable.ToOid (199439511), StringTable.ToOid (199439494));

				/// <summary>
				/// VlanEnable, TslBridging and RfTelnetAccess, at columns 12 to 14, all name
				/// AutoTxRateValueMapper as their value mapper. Changing that mapper therefore
				/// changes the labels of all three.
				/// </summary>
				[BindDelimitedColumn (12), MetricType (MetricValueType.Enumeration, ValueMapperType = typeof (AutoTxRateValueMapper))]
				public static readonly SnmpMetric VlanEnable = new SnmpMetric(StringTable.ToOid (199439586), StringTable.ToOid (199439564));

				[BindDelimitedColumn (13), MetricType (MetricValueType.Enumeration, ValueMapperType = typeof (AutoTxRateValueMapper))]
				public static readonly SnmpMetric TslBridging = new SnmpMetric(StringTable.ToOid (199439400), StringTable.ToOid (199439373));

				[BindDelimitedColumn (14), MetricType (MetricValueType.Enumeration, ValueMapperType = typeof (AutoTxRateValueMapper))]
				public static readonly SnmpMetric RfTelnetAccess = new SnmpMetric(StringTable.ToOid (199439465), StringTable.ToOid (199439442));

				/// <summary>
				/// The GPS coordinates and the system time are typed String, so they are kept as
				/// text and not parsed into numbers or dates.
				/// </summary>
				[BindDelimitedColumn (15), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric GpsLatitude = new SnmpMetric(StringTable.ToOid (199440297), StringTable.ToOid (199440282));

				[BindDelimitedColumn (16), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric GpsLongitude = new SnmpMetric(StringTable.ToOid (199440374), StringTable.ToOid (199440354));

				[BindDelimitedColumn (17), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric SystemTime = new SnmpMetric(StringTable.ToOid (199440190), StringTable.ToOid (199440168));

				/// <summary>
				/// The only Configuration field marked with the FirmwareVersion meaning. Other
				/// version-like fields nearby, such as SwVersion and PldVersion, are plain strings
				/// without a meaning attribute.
				/// </summary>
				[BindDelimitedColumn (18), MetricType (MetricValueType.String), MetricMeaning (MetricValueMeaning.FirmwareVersion)]
				public static readonly SnmpMetric WhispBoxSoftwareVer = new SnmpMetric(StringTable.ToOid (199440132), StringTable.ToOid (199440243));

				[BindDelimitedColumn (19), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric WhispBoxFPGAVer = new SnmpMetric(StringTable.ToOid (199440204), StringTable.ToOid (199440053));

				/// <summary>
				/// Typed MACAddress even though the field is not named as an address, so its value
				/// is formatted as a hardware address.
				/// </summary>
				[BindDelimitedColumn (20), MetricType (MetricValueType.MACAddress)]
				public static readonly SnmpMetric WhispBoxEsn = new SnmpMetric(StringTable.ToOid (199440022), StringTable.ToOid (199440004));

				[BindDelimitedColumn (21), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric WhispBoxBoot = new SnmpMetric(StringTable.ToOid (199440097), StringTable.ToOid (199440078));

				[BindDelimitedColumn (22), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric BoxDeviceType = new SnmpMetric(StringTable.ToOid (199439915), StringTable.ToOid (199439889));

				[BindDelimitedColumn (23), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric BoxDeviceTypeID = new SnmpMetric(StringTable.ToOid (199439986), StringTable.ToOid (199439957));

				[BindDelimitedColumn (24), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric EtherLinkStatus = new SnmpMetric(StringTable.ToOid (199438774), StringTable.ToOid (199438747));

				[BindDelimitedColumn (25), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric BoxFrequency = new SnmpMetric(StringTable.ToOid (199438836), StringTable.ToOid (199438816));

				[BindDelimitedColumn (26), MetricType (MetricValueType.Numeric)]
				public static readonly SnmpMetric PlatformVer = new SnmpMetric(StringTable.ToOid (199438652), StringTable.ToOid (199438629));

				[BindDelimitedColumn (27), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric PlatformType = new SnmpMetric(StringTable.ToOid (199438593), StringTable.ToOid (199438701));

				[BindDelimitedColumn (28), MetricType (MetricValueType.IpAddress)]
				public static readonly SnmpMetric DhcpLanIp = new SnmpMetric(StringTable.ToOid (199438665), StringTable.ToOid (199438523));

				[BindDelimitedColumn (29), MetricType (MetricValueType.IpAddress)]
				public static readonly SnmpMetric DhcpLanSubnetMask = new SnmpMetric(StringTable.ToOid (199438487), StringTable.ToOid (199438584));

				[BindDelimitedColumn (30), MetricType (MetricValueType.IpAddress)]
				public static readonly SnmpMetric DhcpLanGateway = new SnmpMetric(StringTable.ToOid (199438548), StringTable.ToOid (199438397));

				[BindDelimitedColumn (31), MetricType (MetricValueType.IpAddress)]
				public static readonly SnmpMetric DhcpRfPublicIp = new SnmpMetric(StringTable.ToOid (199438361), StringTable.ToOid (199438344));

				[BindDelimitedColumn (32), MetricType (MetricValueType.IpAddress)]
				public static readonly SnmpMetric DhcpRfPublicSubnetMask = new SnmpMetric(StringTable.ToOid (199438436), StringTable.ToOid (199438414));

				[BindDelimitedColumn (33), MetricType (MetricValueType.IpAddress)]
				public static readonly SnmpMetric DhcpRfPublicGateway = new SnmpMetric(StringTable.ToOid (199439274), StringTable.ToOid (199439248));

				[BindDelimitedColumn (34), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric LANDhcpStatus = new SnmpMetric(StringTable.ToOid (199439340), StringTable.ToOid (199439322));

				/// <summary>
				/// The one Configuration field with a DisplayName override; every other field in
				/// this class sets no display name.
				/// </summary>
				[BindDelimitedColumn (35), MetricType (MetricValueType.String), MetricUISetup (DisplayName = "RF DHCP Status")]
				public static readonly SnmpMetric RfPublicDhcpStatus = new SnmpMetric(StringTable.ToOid (199439158), StringTable.ToOid (199439133));

				[BindDelimitedColumn (36), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric SwVersion = new SnmpMetric(StringTable.ToOid (199484164), StringTable.ToOid (199439225));

				[BindDelimitedColumn (37), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric PldVersion = new SnmpMetric(StringTable.ToOid (199439189), StringTable.ToOid (199439175));

				[BindDelimitedColumn (38), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric PlatformInfo = new SnmpMetric(StringTable.ToOid (199439011), StringTable.ToOid (199438991));

				[BindDelimitedColumn (39), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric RadioMSN = new SnmpMetric(StringTable.ToOid (199439083), StringTable.ToOid (199439067));

				[BindDelimitedColumn (40), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric BoxEncryptionDetailed = new SnmpMetric(StringTable.ToOid (199438903), StringTable.ToOid (199438882));

				/// <summary>
				/// The three table metrics use SnmpTableMetric&lt;T&gt;, where the generic argument
				/// names the row type the table is read into. All three pass false as the third
				/// constructor argument.
				/// </summary>
				[BindDelimitedColumn (43)]
				public static readonly SnmpTableMetric<InterfacesTable> Interfaces = new SnmpTableMetric<InterfacesTable>(StringTable.ToOid (199436956), StringTable.ToOid (199436943), false);

				[BindDelimitedColumn (44)]
				public static readonly SnmpTableMetric<RadioConfigurationTable> RadioConfigurationTable = new SnmpTableMetric<RadioConfigurationTable>(StringTable.ToOid (199438969), StringTable.ToOid (199438947), false);

				/// <summary>
				/// Bound to column 50, the highest index in Configuration, which leaves a gap after
				/// the RadioConfigurationTable at 44.
				/// </summary>
				[BindDelimitedColumn (50)]
				public static readonly SnmpTableMetric<LinkStatusTable> LinkStatus = new SnmpTableMetric<LinkStatusTable>(StringTable.ToOid (199441855), StringTable.ToOid (199441833), false);
			}

			/// <summary>
			/// Performance metrics, shown on the Performance page, with contiguous columns 0 to 11.
			/// </summary>
			[MetricUISetup (UIPage.Performance)]
			public static class Performance
			{
				/// <summary>
				/// Built the same way as the Configuration poll timestamp but from a different
				/// identifier, so each page records its own poll time.
				/// </summary>
				[BindDelimitedColumn (0), MetricType (MetricValueType.DateTime), MetricMeaning (MetricValueMeaning.PollTimestamp)]
				public static readonly FunctionMetric PerformanceLastPoll = new FunctionMetric (StringTable.ToOid (199454974), FunctionMetric.FunctionType.Timestamp);

				/// <summary>
				/// The six frame-utilization fields cover three levels (low, medium, high), each
				/// with a downlink and an uplink value, in columns 1 to 6. They are paired downlink
				/// first, then uplink.
				/// </summary>
				[BindDelimitedColumn (1), MetricType (MetricValueType.Numeric)]
				public static readonly SnmpMetric FrUtlLowTotalDownlinkUtilization = new SnmpMetric(StringTable.ToOid (199441800), StringTable.ToOid (199441900));

				[BindDelimitedColumn (2), MetricType (MetricValueType.Numeric)]
				public static readonly SnmpMetric FrUtlLowTotalUplinkUtilization = new SnmpMetric(StringTable.ToOid (199441866), StringTable.ToOid (199441708));

				[BindDelimitedColumn (3), MetricType (MetricValueType.Numeric)]
				public static readonly SnmpMetric FrUtlMedTotalDownlinkUtilization = new SnmpMetric(StringTable.ToOid (199441674), StringTable.ToOid (199441774));

				[BindDelimitedColumn (4), MetricType (MetricValueType.Numeric)]
				public static readonly SnmpMetric FrUtlMedTotalUplinkUtilization = new SnmpMetric(StringTable.ToOid (199441732), StringTable.ToOid (199441582));

				[BindDelimitedColumn (5), MetricType (MetricValueType.Numeric)]
				public static readonly SnmpMetric FrUtlHighTotalDownlinkUtilization = new SnmpMetric(StringTable.ToOid (199441540), StringTable.ToOid (199441643));

				[BindDelimitedColumn (6), MetricType (MetricValueType.Numeric)]
				public static readonly SnmpMetric FrUtlHighTotalUplinkUtilization = new SnmpMetric(StringTable.ToOid (199441601), StringTable.ToOid (199441450));

				/// <summary>
				/// The Celsius and Fahrenheit readings share the display name "Box Temperature" and
				/// differ only by DisplayUnits. Each is a separate SnmpMetric with its own
				/// identifiers, not a conversion of the other.
				/// </summary>
				[BindDelimitedColumn (7), MetricType (MetricValueType.Numeric), MetricUISetup (DisplayName = "Box Temperature", DisplayUnits = "°C")]
				public static readonly SnmpMetric BoxTemperatureC = new SnmpMetric(StringTable.ToOid (199441408), StringTable.ToOid (199441514));

				/// <summary>
				/// Removing DisplayUnits from this field or the one above would leave two columns
				/// with the same visible name.
				/// </summary>
				[BindDelimitedColumn (8), MetricType (MetricValueType.Numeric), MetricUISetup (DisplayName = "Box Temperature", DisplayUnits = "°F")]
				public static readonly SnmpMetric BoxTemperatureF = new SnmpMetric(StringTable.ToOid (199441478), StringTable.ToOid (199442344));

				/// <summary>
				/// Both link uptimes are typed String, not TimeSpan, unlike SysUpTimeInstance in
				/// Summary. Their values stay text and do not carry the Uptime meaning.
				/// </summary>
				[BindDelimitedColumn (9), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric FecStatLinkUptime = new SnmpMetric(StringTable.ToOid (199442308), StringTable.ToOid (199442413));

				[BindDelimitedColumn (10), MetricType (MetricValueType.String)]
				public static readonly SnmpMetric FecAuxStatLinkUptime = new SnmpMetric(StringTable.ToOid (199442376), StringTable.ToOid (199442230));

				/// <summary>
				/// The last Performance column; a new field here would take index 12.
				/// </summary>
				[BindDelimitedColumn (11), MetricType (MetricValueType.Numeric)]
				public static readonly SnmpMetric CurrentCpuUsage = new SnmpMetric(StringTable.ToOid (199442189), StringTable.ToOid (199442293));
			}

			/// <summary>
			/// Summary metrics, shown on the Summary page. Columns 0 to 6 are contiguous.
			/// </summary>
			[MetricUISetup (UIPage.Summary)]
			public static class Summary
			{
				/// <summary>
				/// This page's own poll timestamp, built like those of the other two groups.
				/// </summary>
				[BindDelimitedColumn (0), MetricType (MetricValueType.DateTime), MetricMeaning (MetricValueMeaning.PollTimestamp)]
				public static readonly FunctionMetric SummaryLastPoll = new FunctionMetric (StringTable.ToOid (199458206), FunctionMetric.FunctionType.Timestamp);

				/// <summary>
				/// Columns 1 to 4 carry no MetricType attribute, unlike the typed fields elsewhere
				/// in the class. Their value type is therefore whatever the metric framework
				/// assumes when none is given.
				/// </summary>
				[BindDelimitedColumn (1)]
				public static readonly SnmpMetric SystemName = new SnmpMetric(StringTable.ToOid (199458260), StringTable.ToOid (199458247));

				[BindDelimitedColumn (2)]
				public static readonly SnmpMetric SystemDescription = new SnmpMetric(StringTable.ToOid (199458180), StringTable.ToOid (199458284));

				[BindDelimitedColumn (3)]
				public static readonly SnmpMetric SystemLocation = new SnmpMetric(StringTable.ToOid (199458095), StringTable.ToOid (199458074));

				[BindDelimitedColumn (4)]
				public static readonly SnmpMetric SystemContact = new SnmpMetric(StringTable.ToOid (199458154), StringTable.ToOid (199458134));

				/// <summary>
				/// The only field marked with the Uptime meaning and the only one typed TimeSpan.
				/// The device's uptime counter is read here as a duration.
				/// </summary>
				[BindDelimitedColumn (5), MetricType (MetricValueType.TimeSpan), MetricMeaning (MetricValueMeaning.Uptime)]
				public static readonly SnmpMetric SysUpTimeInstance = new SnmpMetric(StringTable.ToOid (199486492), StringTable.ToOid (199458050));

				/// <summary>
				/// A FunctionMetric of type IpAddress rather than an SnmpMetric. It takes a single
				/// identifier and a function type instead of the identifier pair used by SNMP
				/// fields.
				/// </summary>
				[BindDelimitedColumn (6)]
				public static readonly FunctionMetric SystemIpAddress = new FunctionMetric (StringTable.ToOid (199437047), FunctionMetric.FunctionType.IpAddress);
			}
		}
	}
}
