/*
 * Declares what is polled from a device matching one of the four Tag OID prefixes, as static
 * readonly metric fields grouped into nested Configuration, Performance and Summary classes under
 * Metrics. Each nested class names its UI page through MetricUISetup. Each field carries a
 * BindDelimitedColumn index, plus optional MetricType, MetricMeaning, MetricUISetup and
 * ValueMapperType attributes, and is built from StringTable.ToOid identifiers. There are no
 * methods or instance state: the fields are created once, when their nested class is initialized.
 * Column indices are unique within each nested class but leave gaps, so a new metric needs an
 * index not already used in that class.
 */
using System;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Devices.v2.Objects.Radwin;

using MetricSetup = JALVATRA.RadioTools.Devices.v2;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
	/// <summary>
	/// The class carries four Tag attributes, each an OID prefix string, and one DeviceSetup
	/// attribute whose two arguments are the same string.
	/// </summary>
	[Tag(".1.3.6.1.4.1.4458.20.6.1.3")]
	[Tag(".1.3.6.1.4.1.4458.20.5.1.1")]
	[Tag(".1.3.6.1.4.1.4458.20.6.1.1")]
	[Tag(".1.3.6.1.4.1.4458.20.6.1.2")]
	[DeviceSetup("RADWIN", "RADWIN")]
	public class RadwinDevice : SnmpDevice
	{
		/// <summary>
		/// Metrics only groups the three page classes and has no members of its own; the alias
		/// MetricSetup points at the v2 namespace so UIPage can be written as MetricSetup.UIPage.
		/// </summary>
		public static class Metrics
		{
			[MetricUISetup(MetricSetup.UIPage.Configuration)]
			public static class Configuration
			{
				/// <summary>
				/// FunctionMetric takes one ToOid identifier and a FunctionType rather than a
				/// second identifier, and this call uses the same arguments as ReasonDevice's
				/// ConfigurationLastPoll.
				/// </summary>
				[BindDelimitedColumn(0)]
				[MetricType(MetricValueType.DateTime)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric(StringTable.ToOid(199454166), FunctionMetric.FunctionType.Timestamp);
				/// <summary>
				/// Every SnmpMetric in this file is built from two ToOid identifiers; SerialNumber
				/// sets a MetricMeaning but no MetricType.
				/// </summary>
				[BindDelimitedColumn(1)]
				[MetricMeaning(MetricValueMeaning.SerialNumber)]
				public static readonly SnmpMetric SerialNumber = new SnmpMetric(StringTable.ToOid(199484269), StringTable.ToOid(199405419));
				/// <summary>
				/// This field is typed Numeric but, unlike the bandwidth fields on the Performance
				/// page, has no DisplayUnits.
				/// </summary>
				[BindDelimitedColumn(2)]
				[MetricUISetup(DisplayName = "Eth Max Throughput")]
				[MetricType(MetricValueType.Numeric)]
				public static readonly SnmpMetric EthernetMaxThroughput = new SnmpMetric(StringTable.ToOid(199394608), StringTable.ToOid(199405382));
				/// <summary>
				/// No field in this class binds columns 3 to 6, so this version group starts at
				/// column 7.
				/// </summary>
				[BindDelimitedColumn(7)]
				public static readonly SnmpMetric RadioVersion = new SnmpMetric(StringTable.ToOid(199394668), StringTable.ToOid(199405213));
				[BindDelimitedColumn(8)]
				public static readonly SnmpMetric ProductVersion = new SnmpMetric(StringTable.ToOid(199394486), StringTable.ToOid(199405304));
				[BindDelimitedColumn(9)]
				public static readonly SnmpMetric HardwareVersion = new SnmpMetric(StringTable.ToOid(199394554), StringTable.ToOid(199405271));
				/// <summary>
				/// Of the four version fields in columns 7 to 10, only SoftwareVersion is typed
				/// Version and given the FirmwareVersion meaning.
				/// </summary>
				[BindDelimitedColumn(10)]
				[MetricMeaning(MetricValueMeaning.FirmwareVersion)]
				[MetricType(MetricValueType.Version)]
				public static readonly SnmpMetric SoftwareVersion = new SnmpMetric(StringTable.ToOid(199484164), StringTable.ToOid(199405107));
				[BindDelimitedColumn(11)]
				public static readonly SnmpMetric LinkName = new SnmpMetric(StringTable.ToOid(199394325), StringTable.ToOid(199405071));
				/// <summary>
				/// Columns 12 to 14 hold the ODU_ address, mask and gateway fields, and none of
				/// them sets a MetricType.
				/// </summary>
				[BindDelimitedColumn(12)]
				public static readonly SnmpMetric ODU_IpAddress = new SnmpMetric(StringTable.ToOid(199394400), StringTable.ToOid(199405163));
				[BindDelimitedColumn(13)]
				public static readonly SnmpMetric ODU_NetworkMask = new SnmpMetric(StringTable.ToOid(199395242), StringTable.ToOid(199405127));
				[BindDelimitedColumn(14)]
				public static readonly SnmpMetric ODU_DefaultGateway = new SnmpMetric(StringTable.ToOid(199395311), StringTable.ToOid(199403939));
				/// <summary>
				/// After ODU_TxPower, column 16 is left unbound and the next field is at 17.
				/// </summary>
				[BindDelimitedColumn(15)]
				[MetricType(MetricValueType.Numeric)]
				[MetricUISetup(DisplayUnits = "dBm")]
				public static readonly SnmpMetric ODU_TxPower = new SnmpMetric(StringTable.ToOid(199395117), StringTable.ToOid(199404031));
				[BindDelimitedColumn(17)]
				public static readonly SnmpMetric ODU_SSID = new SnmpMetric(StringTable.ToOid(199395189), StringTable.ToOid(199403995));
				[BindDelimitedColumn(18)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TwoEntryCodeMapper))]
				public static readonly SnmpMetric LinkPassword = new SnmpMetric(StringTable.ToOid(199395137), StringTable.ToOid(199403831));
				[BindDelimitedColumn(19)]
				public static readonly SnmpMetric VLANID = new SnmpMetric(StringTable.ToOid(199394955), StringTable.ToOid(199403794));
				/// <summary>
				/// Each Enumeration field in this class names its own ValueMapperType, so changing
				/// how one field's codes are mapped means editing only that field's attribute.
				/// </summary>
				[BindDelimitedColumn(20)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RetryCodeMapper))]
				public static readonly SnmpMetric OperationMode = new SnmpMetric(StringTable.ToOid(199395031), StringTable.ToOid(199403881));
				/// <summary>
				/// Uses the same second ToOid identifier and the same ConnectionModeMapper as
				/// Summary.DeviceMode, so the two fields differ only in their first identifier,
				/// page and column.
				/// </summary>
				[BindDelimitedColumn(21)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ConnectionModeMapper))]
				public static readonly SnmpMetric ConnectionMode = new SnmpMetric(StringTable.ToOid(199394840), StringTable.ToOid(199403844));
				/// <summary>
				/// Columns 22 to 26 form the WiFi group, and each field in it sets a DisplayName
				/// instead of relying on its field name.
				/// </summary>
				[BindDelimitedColumn(22)]
				[MetricUISetup(DisplayName = "WiFi Channel")]
				public static readonly SnmpMetric WiFiChannel = new SnmpMetric(StringTable.ToOid(199394908), StringTable.ToOid(199403683));
				[BindDelimitedColumn(23)]
				[MetricUISetup(DisplayName = "WiFi Tx Power")]
				public static readonly SnmpMetric WiFiTxPower = new SnmpMetric(StringTable.ToOid(199393697), StringTable.ToOid(199403768));
				[BindDelimitedColumn(24)]
				[MetricUISetup(DisplayName = "WiFi SSID")]
				public static readonly SnmpMetric WiFiSSID = new SnmpMetric(StringTable.ToOid(199393770), StringTable.ToOid(199403729));
				[BindDelimitedColumn(25)]
				[MetricUISetup(DisplayName = "WiFi Security Type")]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PowerCodeMapper2))]
				public static readonly SnmpMetric WiFiSecurityType = new SnmpMetric(StringTable.ToOid(199393586), StringTable.ToOid(199403566));
				[BindDelimitedColumn(26)]
				[MetricUISetup(DisplayName = "WiFi IP Address")]
				public static readonly SnmpMetric WiFiIPAddress = new SnmpMetric(StringTable.ToOid(199393650), StringTable.ToOid(199403527));
				[BindDelimitedColumn(27)]
				[MetricUISetup(DisplayName = "QoS Mode")]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DefaultValueMapper))]
				public static readonly SnmpMetric QoSMode = new SnmpMetric(StringTable.ToOid(199393456), StringTable.ToOid(199403612));
				/// <summary>
				/// Columns 28 to 30 hold the frequency and its bounds, all Numeric and all labelled
				/// MHz.
				/// </summary>
				[BindDelimitedColumn(28)]
				[MetricType(MetricValueType.Numeric)]
				[MetricUISetup(DisplayUnits = "MHz")]
				public static readonly SnmpMetric Frequency = new SnmpMetric(StringTable.ToOid(199417843), StringTable.ToOid(199404474));
				[BindDelimitedColumn(29)]
				[MetricType(MetricValueType.Numeric)]
				[MetricUISetup(DisplayUnits = "MHz")]
				public static readonly SnmpMetric Frequency_Min = new SnmpMetric(StringTable.ToOid(199393493), StringTable.ToOid(199404438));
				[BindDelimitedColumn(30)]
				[MetricType(MetricValueType.Numeric)]
				[MetricUISetup(DisplayUnits = "MHz")]
				public static readonly SnmpMetric Frequency_Max = new SnmpMetric(StringTable.ToOid(199393311), StringTable.ToOid(199404525));
				/// <summary>
				/// The bandwidth is labelled kHz while the frequencies are labelled MHz, so a value
				/// of 20000 here matches 20 on the MHz fields.
				/// </summary>
				[BindDelimitedColumn(31)]
				[MetricType(MetricValueType.Numeric)]
				[MetricUISetup(DisplayUnits = "kHz")]
				public static readonly SnmpMetric ChannelBandwidth = new SnmpMetric(StringTable.ToOid(199393377), StringTable.ToOid(199404488));
				/// <summary>
				/// LinkDistance is the only Numeric field in this file that also names a
				/// ValueMapperType.
				/// </summary>
				[BindDelimitedColumn(32)]
				[MetricUISetup(DisplayUnits = "m")]
				[MetricType(MetricValueType.Numeric, ValueMapperType = typeof(EmptyValueMapper))]
				public static readonly SnmpMetric LinkDistance = new SnmpMetric(StringTable.ToOid(199394215), StringTable.ToOid(199404327));
				[BindDelimitedColumn(33)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PortCodeMapper))]
				public static readonly SnmpMetric TransmissionType = new SnmpMetric(StringTable.ToOid(199394281), StringTable.ToOid(199404290));
				/// <summary>
				/// ProductId at column 34 is the last scalar field in this class; columns 35 to 59
				/// are unbound.
				/// </summary>
				[BindDelimitedColumn(34)]
				public static readonly SnmpMetric ProductId = new SnmpMetric(StringTable.ToOid(199394095), StringTable.ToOid(199404377));
				/// <summary>
				/// This table metric at column 60 takes two ToOid identifiers and false, with the
				/// same arguments as ReasonDevice.Configuration.Interfaces.
				/// </summary>
				[BindDelimitedColumn(60)]
				public static readonly SnmpTableMetric<InterfacesTable> Interfaces = new SnmpTableMetric<InterfacesTable>(StringTable.ToOid(199436956), StringTable.ToOid(199436943), false);
			}
			[MetricUISetup(MetricSetup.UIPage.Performance)]
			public static class Performance
			{
				[BindDelimitedColumn(0)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				[MetricType(MetricValueType.DateTime)]
				public static readonly FunctionMetric PerformanceLastPoll = new FunctionMetric(StringTable.ToOid(199454974), FunctionMetric.FunctionType.Timestamp);
				/// <summary>
				/// SystemUptime is typed TimeSpan and carries the Uptime meaning.
				/// </summary>
				[BindDelimitedColumn(1)]
				[MetricMeaning(MetricValueMeaning.Uptime)]
				[MetricType(MetricValueType.TimeSpan)]
				public static readonly SnmpMetric SystemUptime = new SnmpMetric(StringTable.ToOid(199486492), StringTable.ToOid(199458050));
				/// <summary>
				/// EthBandwidth is labelled bps and Aggregate_ODU is labelled Mbps, so 50 on
				/// Aggregate_ODU corresponds to 50000000 on EthBandwidth.
				/// </summary>
				[BindDelimitedColumn(2)]
				[MetricType(MetricValueType.Numeric)]
				[MetricUISetup(DisplayUnits = "bps")]
				public static readonly SnmpMetric EthBandwidth= new SnmpMetric(StringTable.ToOid(199394164), StringTable.ToOid(199404212));
				[BindDelimitedColumn(3)]
				[MetricType(MetricValueType.Numeric)]
				[MetricUISetup(DisplayUnits="Mbps")]
				public static readonly SnmpMetric Aggregate_ODU = new SnmpMetric(StringTable.ToOid(199393978), StringTable.ToOid(199404176));
				/// <summary>
				/// No field in this class binds columns 4 to 7.
				/// </summary>
				[BindDelimitedColumn(8)]
				[MetricUISetup(DisplayName = "Temperature", DisplayUnits = "°C")]
				[MetricType(MetricValueType.Numeric)]
				public static readonly SnmpMetric Temperature = new SnmpMetric(StringTable.ToOid(199454944), StringTable.ToOid(199404271));
				/// <summary>
				/// PowerUse is Numeric but sets no DisplayUnits.
				/// </summary>
				[BindDelimitedColumn(9)]
				[MetricType(MetricValueType.Numeric)]
				public static readonly SnmpMetric PowerUse = new SnmpMetric(StringTable.ToOid(199394010), StringTable.ToOid(199404234));
				[BindDelimitedColumn(10)]
				[MetricUISetup(DisplayName = "WiFi RSSI")]
				[MetricType(MetricValueType.Numeric)]
				public static readonly SnmpMetric WiFiRSSI = new SnmpMetric(StringTable.ToOid(199393824), StringTable.ToOid(199404065));
				[BindDelimitedColumn(11)]
				[MetricUISetup(DisplayName = "WiFi AP Status")]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(StepValueMapper))]
				public static readonly SnmpMetric WiFiAPStatus = new SnmpMetric(StringTable.ToOid(199393896), StringTable.ToOid(199404158));
				/// <summary>
				/// Columns 12 to 14 all carry the RSSI meaning, so three fields here share that
				/// MetricValueMeaning.
				/// </summary>
				[BindDelimitedColumn(12)]
				[MetricMeaning(MetricValueMeaning.RSSI)]
				[MetricType(MetricValueType.Numeric)]
				public static readonly SnmpMetric ODU_RSSI = new SnmpMetric(StringTable.ToOid(199396782), StringTable.ToOid(199404118));
				[BindDelimitedColumn(13)]
				[MetricType(MetricValueType.Numeric)]
				[MetricMeaning(MetricValueMeaning.RSSI)]
				public static readonly SnmpMetric RSSI_AntennaA = new SnmpMetric(StringTable.ToOid(199396852), StringTable.ToOid(199407020));
				[BindDelimitedColumn(14)]
				[MetricType(MetricValueType.Numeric)]
				[MetricMeaning(MetricValueMeaning.RSSI)]
				public static readonly SnmpMetric RSSI_AntennaB = new SnmpMetric(StringTable.ToOid(199396670), StringTable.ToOid(199406981));
				[BindDelimitedColumn(15)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DiagnosticsMapper))]
				public static readonly SnmpMetric ODU_AirSessionState = new SnmpMetric(StringTable.ToOid(199396608), StringTable.ToOid(199407074));
				/// <summary>
				/// Typed Numeric without the MHz label that Configuration.Frequency carries.
				/// </summary>
				[BindDelimitedColumn(16)]
				[MetricType(MetricValueType.Numeric)]
				public static readonly SnmpMetric CurrentFrequency = new SnmpMetric(StringTable.ToOid(199396675), StringTable.ToOid(199406910));
				/// <summary>
				/// Columns 17 to 20 form the sync group, whose DisplayName values say HubSite while
				/// the field names say Site; each field names a different mapper.
				/// </summary>
				[BindDelimitedColumn(17)]
				[MetricUISetup(DisplayName = "HubSite Sync State")]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(WideCodeMapper))]
				public static readonly SnmpMetric SiteSyncState = new SnmpMetric(StringTable.ToOid(199406869), StringTable.ToOid(199406975));
				[BindDelimitedColumn(18)]
				[MetricUISetup(DisplayName = "HubSite Sync Status")]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ThreeEntryTypeMapper))]
				public static readonly SnmpMetric SiteSyncStatus = new SnmpMetric(StringTable.ToOid(199406932), StringTable.ToOid(199406777));
				[BindDelimitedColumn(19)]
				[MetricUISetup(DisplayName = "HubSite Ext Pulse Status")]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ExtendedCodeMapper))]
				public static readonly SnmpMetric SiteExtPulseStatus = new SnmpMetric(StringTable.ToOid(199406742), StringTable.ToOid(199406838));
				[BindDelimitedColumn(20)]
				[MetricUISetup(DisplayName = "HubSite Sync Ext Pulse Type")]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SiteSyncExtPulseTypeMapper))]
				public static readonly SnmpMetric SiteSyncExtPulseType = new SnmpMetric(StringTable.ToOid(199406799), StringTable.ToOid(199406632));
				/// <summary>
				/// The Remotes table sits at column 40, and columns 21 to 39 are unbound.
				/// </summary>
				[BindDelimitedColumn(40)]
				public static readonly SnmpTableMetric<AirConfTable> Remotes = new SnmpTableMetric<AirConfTable>(StringTable.ToOid(199455308), StringTable.ToOid(199406593), false);
			}
			[MetricUISetup(MetricSetup.UIPage.Summary)]
			public static class Summary
			{
				[BindDelimitedColumn(0)]
				[MetricType(MetricValueType.DateTime)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				public static readonly FunctionMetric SummaryLastPoll = new FunctionMetric(StringTable.ToOid(199458206), FunctionMetric.FunctionType.Timestamp);
				[BindDelimitedColumn(1)]
				[MetricMeaning(MetricValueMeaning.DeviceModel)]
				public static readonly SnmpMetric DeviceModel = new SnmpMetric(StringTable.ToOid(199415405), StringTable.ToOid(199406687));
				/// <summary>
				/// SystemName, SystemLocation, SystemDescription and SystemContact use the same
				/// ToOid pairs as in ReasonDevice, but at columns 3, 4, 7 and 8 here instead of 2,
				/// 4, 3 and 5 there.
				/// </summary>
				[BindDelimitedColumn(3)]
				public static readonly SnmpMetric SystemName = new SnmpMetric(StringTable.ToOid(199458260), StringTable.ToOid(199458247));
				[BindDelimitedColumn(4)]
				public static readonly SnmpMetric SystemLocation = new SnmpMetric(StringTable.ToOid(199458095), StringTable.ToOid(199458074));
				[BindDelimitedColumn(7)]
				public static readonly SnmpMetric SystemDescription = new SnmpMetric(StringTable.ToOid(199458180), StringTable.ToOid(199458284));
				[BindDelimitedColumn(8)]
				public static readonly SnmpMetric SystemContact = new SnmpMetric(StringTable.ToOid(199458154), StringTable.ToOid(199458134));
				/// <summary>
				/// This FunctionMetric uses FunctionType.IpAddress and sets no MetricType, while
				/// ReasonDevice's equivalent field adds MetricType IpAddress.
				/// </summary>
				[BindDelimitedColumn(9)]
				public static readonly FunctionMetric SystemIpAddress = new FunctionMetric(StringTable.ToOid(199437047), FunctionMetric.FunctionType.IpAddress);
				/// <summary>
				/// Columns 15 to 17 are the only Boolean-typed fields in this file.
				/// </summary>
				[BindDelimitedColumn(15)]
				[MetricType(MetricValueType.Boolean)]
				public static readonly SnmpMetric TelnetEnabled = new SnmpMetric(StringTable.ToOid(199397323), StringTable.ToOid(199407546));
				[BindDelimitedColumn(16)]
				[MetricType(MetricValueType.Boolean)]
				public static readonly SnmpMetric HttpEnabled = new SnmpMetric(StringTable.ToOid(199397133), StringTable.ToOid(199407510));
				[BindDelimitedColumn(17)]
				[MetricType(MetricValueType.Boolean)]
				public static readonly SnmpMetric SshEnabled = new SnmpMetric(StringTable.ToOid(199397205), StringTable.ToOid(199407602));
				[BindDelimitedColumn(18)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ConnectionModeMapper))]
				public static readonly SnmpMetric DeviceMode = new SnmpMetric(StringTable.ToOid(199397026), StringTable.ToOid(199403844));
			}
		}
	}
}
