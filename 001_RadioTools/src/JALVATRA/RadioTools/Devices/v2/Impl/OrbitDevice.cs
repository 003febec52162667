/*
 * Defines an SnmpDevice subclass for one device platform: static metric definitions grouped by UI
 * page, plus helpers that keep network interface indexes in one delimited metric. Each group in
 * Metrics pairs metrics with column positions and display attributes, and most groups carry a
 * Condition that reads the device's current values, such as a device mode or an interface index,
 * to decide whether the group applies. The interface helpers share orderedInterfaces:
 * SetInterfaceIndexes writes one semicolon-separated slot per entry into the Interfaces metric,
 * and GetInterfaceIndex and GetInterfaces read the slots back by the same positions.
 * GetSpecialMetric maps a few interface names to pages so lookups by meaning can be narrowed to
 * that page.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using Renci.SshNet;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Devices.v2.Objects.Orbit;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
	/// <summary>
	/// Device class for the Orbit platform.
	/// </summary>
	[Tag("1.3.6.1.4.1.4130.10")]
	public class OrbitDevice : SnmpDevice
	{
		#region Ctors
		public OrbitDevice()
			: base()
		{
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Each nested static class is one group of metrics declared with a class-level page
		/// attribute; the groups with a Condition field expose a predicate over the device's
		/// current values, so a group's metrics depend on other metrics having been read first.
		/// </summary>
		public static class Metrics
		{
			/// <summary>
			/// Column numbers in this group are sparse (0–6, 13, 14, 16, 17, 37–61, 80–83, 100–106,
			/// 110) and are set by BindDelimitedColumn, not by declaration order, so a new metric
			/// needs a column no other field in this class uses.
			/// </summary>
			[MetricUISetup(UIPage.Page1)]
			public static class Platform
			{
				// We define some sorting as we need to parse these
				// values as they are received.
				[BindDelimitedColumn(0)]
				[MetricType(MetricValueType.DateTime)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				public static readonly FunctionMetric PlatformCfgLastPoll = new FunctionMetric(MetricStrings.CfgLastPoll, FunctionMetric.FunctionType.Timestamp);

				/// <summary>
				/// Reads the same OID as SystemDescription but passes the value through
				/// SubstringSuppressMapper and carries the DeviceModel meaning, so the two columns
				/// can hold different text for one poll.
				/// </summary>
				[BindDelimitedColumn(1)]
				[MetricMeaning(MetricValueMeaning.DeviceModel)]
				[MetricType(MetricValueType.String, ValueMapperType = typeof(SubstringSuppressMapper))]
				[MetricUISetup(DisplayName = "Model")]
				public static readonly SnmpMetric DeviceModel = new SnmpMetric(MetricStrings.DeviceModel, OidStrings.SystemDescription);

				/// <summary>
				/// A table metric, so it yields rows of MsysFirmwareVersionTable rather than a
				/// single scalar value.
				/// </summary>
				[BindDelimitedColumn(2)]
				public static readonly SnmpTableMetric<MsysFirmwareVersionTable> MsysFirmwareVersion = new SnmpTableMetric<MsysFirmwareVersionTable>(MetricStrings.MsysFirmwareVersion, OidStrings.MsysFirmwareVersion);

				[MetricUISetup(DisplayName = "System Name")]
				[BindDelimitedColumn(3)]
				public static readonly SnmpMetric SystemName = new SnmpMetric(MetricStrings.SystemName, OidStrings.SystemName);

				[MetricUISetup(DisplayName = "System Description")]
				[BindDelimitedColumn(4)]
				public static readonly SnmpMetric SystemDescription = new SnmpMetric(MetricStrings.SystemDescription, OidStrings.SystemDescription);

				[MetricUISetup(DisplayName = "System Location")]
				[BindDelimitedColumn(5)]
				public static readonly SnmpMetric SystemLocation = new SnmpMetric(MetricStrings.SystemLocation, OidStrings.SystemLocation);

				[MetricUISetup(DisplayName = "Core Serial Number")]
				[MetricMeaning(MetricValueMeaning.SerialNumber)]
				[BindDelimitedColumn(6)]
				public static readonly SnmpMetric CoreSerial = new SnmpMetric(MetricStrings.CoreSerial, OidStrings.CoreSerial);

				[MetricUISetup(DisplayName = "System Contact")]
				[BindDelimitedColumn(13)]
				public static readonly SnmpMetric SystemContact = new SnmpMetric(MetricStrings.SystemContact, OidStrings.SystemContact);

				[MetricUISetup(DisplayName = "Platform Serial Number")]
				[BindDelimitedColumn(14)]
				public static readonly SnmpMetric PlatformSerial = new SnmpMetric(MetricStrings.PlatformSerial, OidStrings.PlatformSerial);

				/// <summary>
				/// Unlike most metrics here, this one names its value type and uses GetNext
				/// explicitly, and the raw integer is turned into an enumeration by BandCodeMapper.
				/// </summary>
				[BindDelimitedColumn(16)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BandCodeMapper))]
				public static readonly SnmpMetric MprPlatformType = new SnmpMetric(MetricStrings.MprPlatformType, OidStrings.MprPlatformType, SnmpValueType.Integer32, SnmpCommand.GetNext);

				/// <summary>
				/// Also built with an explicit Integer32 type and GetNext, while its MetricType
				/// attribute declares a string value.
				/// </summary>
				[BindDelimitedColumn(17)]
				[MetricType(MetricValueType.String)]
				[MetricUISetup(DisplayName = "MPR Chassis Serial #")]
				public static readonly SnmpMetric MprChassisSerialNumber = new SnmpMetric(MetricStrings.MprChassisSerialNumber, OidStrings.MprChassisSerialNumber, SnmpValueType.Integer32, SnmpCommand.GetNext);

				/// <summary>
				/// These address metrics are built from a name only, with no OID, so nothing in
				/// this file polls them; their values must be written through the device's value
				/// store, as SetInterfaceIndexes does for Interfaces.
				/// </summary>
				[BindDelimitedColumn(55)]
				[MetricUISetup(DisplayName = "Bridge IP Address")]
				public static readonly CustomMetric BridgeIP = new CustomMetric(MetricStrings.BridgeIP);

				[BindDelimitedColumn(56)]
				[MetricUISetup(DisplayName = "LO1 IP Address")]
				public static readonly CustomMetric LoIP = new CustomMetric(MetricStrings.LoIP);

				[BindDelimitedColumn(57)]
				[MetricUISetup(DisplayName = "GRE1 IP Address")]
				public static readonly CustomMetric GREIP = new CustomMetric(MetricStrings.GREIP);


				[BindDelimitedColumn(58)]
				[MetricUISetup(DisplayName = "Ethernet 1 IP Address")]
				public static readonly CustomMetric Eth1IP = new CustomMetric(MetricStrings.Eth1IP);

				[BindDelimitedColumn(59)]
				[MetricUISetup(DisplayName = "Ethernet 2 IP Address")]
				public static readonly CustomMetric Eth2IP = new CustomMetric(MetricStrings.Eth2IP);

				[BindDelimitedColumn(60)]
				[MetricUISetup(DisplayName = "Ethernet 3 IP Address")]
				public static readonly CustomMetric Eth3IP = new CustomMetric(MetricStrings.Eth3IP);

				[BindDelimitedColumn(61)]
				[MetricUISetup(DisplayName = "Ethernet 4 IP Address")]
				public static readonly CustomMetric Eth4IP = new CustomMetric(MetricStrings.Eth4IP);

				/// <summary>
				/// Declared after column 61 but bound to column 37; the column number, not the
				/// position in the file, decides where the value lands.
				/// </summary>
				[BindDelimitedColumn(37)]
				[MetricUISetup(SecondaryPage = UIPage.Performance)]
				[MetricType(MetricValueType.TimeSpan, ValueMapperType = typeof(UptimeMapper))]
				[MetricMeaning(MetricValueMeaning.Uptime)]
				public static readonly SnmpMetric Uptime = new SnmpMetric(MetricStrings.Uptime, OidStrings.Uptime);

				[BindDelimitedColumn(38)]
				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayUnits = "°C")]
				[MetricType(MetricValueType.Numeric)]
				[MetricMeaning(MetricValueMeaning.Temperature)]
				public static readonly SnmpMetric Temperature = new SnmpMetric(MetricStrings.Temperature, OidStrings.Temperature);

				/// <summary>
				/// Columns 39 to 49 are a run of service on/off flags, each mapped through
				/// BooleanToggleMapper and shown on the Performance page.
				/// </summary>
				[BindDelimitedColumn(39)]
				[MetricUISetup(SecondaryPage = UIPage.Performance)]
				[MetricType(MetricValueType.Boolean, ValueMapperType = typeof(BooleanToggleMapper))]
				public static readonly SnmpMetric VPNEnabled = new SnmpMetric(MetricStrings.MIfSysServiceVpnEnabled, OidStrings.MIfSysServiceVpnEnabled);

				[BindDelimitedColumn(40)]
				[MetricUISetup(SecondaryPage = UIPage.Performance)]
				[MetricType(MetricValueType.Boolean, ValueMapperType = typeof(BooleanToggleMapper))]
				public static readonly SnmpMetric SSHEnabled = new SnmpMetric(MetricStrings.MIfSysServiceSshdEnabled, OidStrings.MIfSysServiceSshdEnabled);

				[BindDelimitedColumn(41)]
				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayName = "QoS Enabled")]
				[MetricType(MetricValueType.Boolean, ValueMapperType = typeof(BooleanToggleMapper))]
				public static readonly SnmpMetric QoSEnabled = new SnmpMetric(MetricStrings.MIfSysServiceQosEnabled, OidStrings.MIfSysServiceQosEnabled);

				[BindDelimitedColumn(42)]
				[MetricUISetup(SecondaryPage = UIPage.Performance)]
				[MetricType(MetricValueType.Boolean, ValueMapperType = typeof(BooleanToggleMapper))]
				public static readonly SnmpMetric SerialEnabled = new SnmpMetric(MetricStrings.MIfSysServiceSerialEnabled, OidStrings.MIfSysServiceSerialEnabled);

				[BindDelimitedColumn(43)]
				[MetricUISetup(SecondaryPage = UIPage.Performance)]
				[MetricType(MetricValueType.Boolean, ValueMapperType = typeof(BooleanToggleMapper))]
				public static readonly SnmpMetric WebEnabled = new SnmpMetric(MetricStrings.MIfSysServiceWebEnabled, OidStrings.MIfSysServiceWebEnabled);

				[BindDelimitedColumn(44)]
				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayName = "NETCONF Enabled")]
				[MetricType(MetricValueType.Boolean, ValueMapperType = typeof(BooleanToggleMapper))]
				public static readonly SnmpMetric NETConfEnabled = new SnmpMetric(MetricStrings.MIfSysServiceNetconfEnabled, OidStrings.MIfSysServiceNetconfEnabled);

				[BindDelimitedColumn(45)]
				[MetricUISetup(SecondaryPage = UIPage.Performance)]
				[MetricType(MetricValueType.Boolean, ValueMapperType = typeof(BooleanToggleMapper))]
				public static readonly SnmpMetric FirewallEnabled = new SnmpMetric(MetricStrings.MIfSysServiceFirewallEnabled, OidStrings.MIfSysServiceFirewallEnabled);

				[BindDelimitedColumn(46)]
				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayName = "IPerf Enabled")]
				[MetricType(MetricValueType.Boolean, ValueMapperType = typeof(BooleanToggleMapper))]
				public static readonly SnmpMetric IPerfEnabled = new SnmpMetric(MetricStrings.MIfSysServiceIperfEnabled, OidStrings.MIfSysServiceIperfEnabled);

				[BindDelimitedColumn(47)]
				[MetricUISetup(SecondaryPage = UIPage.Performance)]
				[MetricType(MetricValueType.Boolean, ValueMapperType = typeof(BooleanToggleMapper))]
				public static readonly SnmpMetric NetmonEnabled = new SnmpMetric(MetricStrings.MIfSysServiceNetmonEnabled, OidStrings.MIfSysServiceNetmonEnabled);

				[BindDelimitedColumn(48)]
				[MetricUISetup(SecondaryPage = UIPage.Performance)]
				[MetricType(MetricValueType.Boolean, ValueMapperType = typeof(BooleanToggleMapper))]
				public static readonly SnmpMetric DHCPEnabled = new SnmpMetric(MetricStrings.MIfSysServiceDhcpEnabled, OidStrings.MIfSysServiceDhcpEnabled);

				[BindDelimitedColumn(49)]
				[MetricUISetup(SecondaryPage = UIPage.Performance)]
				[MetricType(MetricValueType.Boolean, ValueMapperType = typeof(BooleanToggleMapper))]
				public static readonly SnmpMetric SNMPEnabled = new SnmpMetric(MetricStrings.MIfSysServiceSnmpdEnabled, OidStrings.MIfSysServiceSnmpdEnabled);

				/// <summary>
				/// This group has two PollTimestamp metrics, this one and PlatformCfgLastPoll at
				/// column 0, so a lookup by that meaning alone can match both.
				/// </summary>
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				[BindDelimitedColumn(50)]
				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayName = "Performance Last Poll")]
				[MetricType(MetricValueType.DateTime)]
				public static readonly FunctionMetric PlatformPerfLastPoll = new FunctionMetric(MetricStrings.PerfLastPoll, FunctionMetric.FunctionType.Timestamp);

				[MetricUISetup(DisplayName = "System GUID")]
				[BindDelimitedColumn(51)]
				public static readonly SnmpMetric SystemGUID = new SnmpMetric(MetricStrings.SystemGuid, OidStrings.SystemGuid);

				[MetricUISetup(DisplayName = "Production Configuration")]
				[BindDelimitedColumn(52)]
				public static readonly SnmpMetric ProdConfig = new SnmpMetric(MetricStrings.ProdConfig, OidStrings.ProdConfig);

				/// <summary>
				/// Holds the semicolon-separated interface indexes in orderedInterfaces order; it
				/// is written by SetInterfaceIndexes and read by GetInterfaceIndex, GetInterfaces
				/// and the LW condition.
				/// </summary>
				[BindDelimitedColumn(53)]
				public static readonly CustomMetric Interfaces = new CustomMetric(MetricStrings.Interfaces);

				[MetricUISetup(SecondaryPage = UIPage.Performance)]
				[MetricType(MetricValueType.Boolean, ValueMapperType = typeof(BooleanToggleMapper))]
				[BindDelimitedColumn(80)]
				public static readonly SnmpMetric GPSEnabled = new SnmpMetric(MetricStrings.MIfSysServiceGpsEnabled, OidStrings.MIfSysServiceGpsEnabled);

				[MetricUISetup(SecondaryPage = UIPage.Performance)]
				[MetricType(MetricValueType.Boolean, ValueMapperType = typeof(BooleanToggleMapper))]
				[BindDelimitedColumn(81)]
				public static readonly SnmpMetric DDNSEnabled = new SnmpMetric(MetricStrings.MIfSysServiceDdnsEnabled, OidStrings.MIfSysServiceDdnsEnabled);

				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayName = "RemMgmt Enabled")]
				[MetricType(MetricValueType.Boolean, ValueMapperType = typeof(BooleanToggleMapper))]
				[BindDelimitedColumn(82)]
				public static readonly SnmpMetric RemMgmtEnabled = new SnmpMetric(MetricStrings.MIfSysServiceRemMgmtEnabled, OidStrings.MIfSysServiceRemMgmtEnabled);

				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayUnits = "V")]
				[MetricType(MetricValueType.Numeric)]
				[BindDelimitedColumn(83)]
				public static readonly SnmpMetric Voltage = new SnmpMetric(MetricStrings.Voltage, OidStrings.Voltage);

				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayUnits = "°C")]
				[MetricType(MetricValueType.Numeric)]
				[MetricMeaning(MetricValueMeaning.Temperature)]
				[BindDelimitedColumn(100)]
				public static readonly SnmpMetric Heatsink1_Temperature = new SnmpMetric(MetricStrings.MIfSysHeatsink1Temperature, OidStrings.MIfSysHeatsink1Temperature);

				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayUnits = "°C")]
				[MetricType(MetricValueType.Numeric)]
				[MetricMeaning(MetricValueMeaning.Temperature)]
				[BindDelimitedColumn(101)]
				public static readonly SnmpMetric Heatsink2_Temperature = new SnmpMetric(MetricStrings.MIfSysHeatsink2Temperature, OidStrings.MIfSysHeatsink2Temperature);

				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayUnits = "V")]
				[BindDelimitedColumn(102)]
				public static readonly SnmpMetric PowerSupply1_Voltage = new SnmpMetric(MetricStrings.MIfSysPsu1Voltage, OidStrings.MIfSysPsu1Voltage);

				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayUnits = "V")]
				[BindDelimitedColumn(103)]
				public static readonly SnmpMetric PowerSupply2_Voltage = new SnmpMetric(MetricStrings.MIfSysPsu2Voltage, OidStrings.MIfSysPsu2Voltage);

				[MetricUISetup(SecondaryPage = UIPage.Performance)]
				[BindDelimitedColumn(104)]
				public static readonly SnmpMetric RelaySwitchPosition = new SnmpMetric(MetricStrings.MIfSysRelaySwitchPosition, OidStrings.MIfSysRelaySwitchPosition);

				/// <summary>
				/// The raw integer is decoded by FlagsMapper, so one value can stand for several
				/// alarms at once.
				/// </summary>
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FlagsMapper))]
				[BindDelimitedColumn(105)]
				public static readonly SnmpMetric MprSlotAlarms = new SnmpMetric(MetricStrings.MprSlotAlarms, OidStrings.MprSlotAlarms, SnmpValueType.Integer32, SnmpCommand.GetNext);

				/// <summary>
				/// Decoded by NineEntryTrapMapper and fetched with GetNext like the other Mpr
				/// metrics.
				/// </summary>
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(NineEntryTrapMapper))]
				[BindDelimitedColumn(106)]
				public static readonly SnmpMetric MprActiveSlot = new SnmpMetric(MetricStrings.MprActiveSlot, OidStrings.MprActiveSlot, SnmpValueType.Integer32, SnmpCommand.GetNext);

				[MetricUISetup(SecondaryPage = UIPage.Performance)]
				[BindDelimitedColumn(110)]
				public static readonly SnmpTableMetric<InterfacesTable> InterfacesTable = new SnmpTableMetric<InterfacesTable>(MetricStrings.Interfaces, OidStrings.InterfacesTable);
			}

			/// <summary>
			/// MCR900-specific information (MCR900_RM for the endpoint and MCR900_AP for the access point)
			/// </summary>
			[MetricUISetup(UIPage.Page4)]
			public static class MCR900
			{
				/// <summary>
				/// The group applies when the NX current device mode read from the device is
				/// anything other than the text "0"; the comparison is on strings, so a value such
				/// as "00" also passes.
				/// </summary>
				public static readonly ICondition Condition = new DelegateCondition(device => device[MifNxStatusTable.MifNxCurrentDeviceMode] != "0");

				[MetricUISetup(DisplayName = "Configuration Last Poll")]
				[MetricType(MetricValueType.DateTime)]
				[BindDelimitedColumn(0)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				public static readonly FunctionMetric MCR900_CfgLastPoll = new FunctionMetric(MetricStrings.CfgLastPollMcr900, FunctionMetric.FunctionType.Timestamp);

				[MetricUISetup(DisplayName = "NX Status")]
				[BindDelimitedColumn(1)]
				public static readonly SnmpTableMetric<MifNxStatusTable> MifNxStatus = new SnmpTableMetric<MifNxStatusTable>(
					MetricStrings.NxStatus, OidStrings.NxStatus);

				[MetricUISetup(DisplayName = "IP Address")]
				[BindDelimitedColumn(12)]
				public static readonly CustomMetric MCR900_IpAddress = new CustomMetric(MetricStrings.IpAddressMcr900);

				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayName = "Performance Last Poll")]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				[MetricType(MetricValueType.DateTime)]
				[BindDelimitedColumn(14)]
				public static readonly FunctionMetric MCR900_PerfLastPoll = new FunctionMetric(MetricStrings.PerfLastPollMcr900, FunctionMetric.FunctionType.Timestamp);
			}

			/// <summary>
			/// Specific to MCR900 End Point
			/// </summary>
			[MetricUISetup(UIPage.Page4)]
			public static class MCR900_RM
			{
				/// <summary>
				/// The null-conditional makes the result a bool?, and null == false is false in C#,
				/// so a device that is not an OrbitDevice never matches this group; an OrbitDevice
				/// matches whenever its mode is not the access point mode.
				/// </summary>
				public static readonly ICondition Condition = new DelegateCondition(device => (device as OrbitDevice)?.IsMCR900_AccessPoint == false);

				[BindDelimitedColumn(60)]
				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayName = "Connected Endpoints")]
				public static readonly SnmpTableMetric<MifNxStatusEndpointTable> MIfNxStatusEndpoint = new SnmpTableMetric<MifNxStatusEndpointTable>(MetricStrings.NxStatusEndpoint, OidStrings.NxStatusEndpoint);

			}

			/// <summary>
			/// Specific to MCR900 Access Point
			/// </summary>
			[MetricUISetup(UIPage.Page4)]
			public static class MCR900_AP
			{
				/// <summary>
				/// For a device that is not an OrbitDevice the left side is null and null == true
				/// is false, so only OrbitDevice instances in access point mode match.
				/// </summary>
				public static readonly ICondition Condition = new DelegateCondition(device => (device as OrbitDevice)?.IsMCR900_AccessPoint == true);

				[BindDelimitedColumn(70)]
				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayName = "Connected Remotes")]
				public static readonly SnmpTableMetric<MifNxStatusConnRemTable> MIfNxStatusConnRem = new SnmpTableMetric<MifNxStatusConnRemTable>(MetricStrings.LnStatusConnectedRemote, OidStrings.NxStatusConnectedRemote);
			}

			/// <summary>
			/// Same pattern as the MCR900 group: a string check on a current device mode decides
			/// whether the group applies, and columns restart at 0 inside the group.
			/// </summary>
			[MetricUISetup(UIPage.Page5)]
			public static class LN
			{
				/// <summary>
				/// Passes whenever the stored mode text is not exactly "0".
				/// </summary>
				public static readonly ICondition Condition = new DelegateCondition(device => device[MifLnStatusTable.MIfLnCurrentDeviceMode] != "0");

				[MetricUISetup(DisplayName = "Configuration Last Poll")]
				[MetricType(MetricValueType.DateTime)]
				[BindDelimitedColumn(0)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				public static readonly FunctionMetric LN_CfgLastPoll = new FunctionMetric(MetricStrings.CfgLastPollLn, FunctionMetric.FunctionType.Timestamp);

				[BindDelimitedColumn(1)]
				public static readonly SnmpTableMetric<MifLnStatusTable> MIfLnStatus = new SnmpTableMetric<MifLnStatusTable>(MetricStrings.LnStatus, OidStrings.LnStatus);

				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayName = "Performance Last Poll")]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				[MetricType(MetricValueType.DateTime)]
				[BindDelimitedColumn(36)]
				public static readonly FunctionMetric LN_PerfLastPoll = new FunctionMetric(MetricStrings.PerfLastPollLn, FunctionMetric.FunctionType.Timestamp);
			}

			/// <summary>
			/// Specific to LN Access Point
			/// </summary>
			[MetricUISetup(UIPage.Page5)]
			public static class LN_AP
			{
				/// <summary>
				/// Uses the same null-conditional pattern as MCR900_AP, so only an OrbitDevice
				/// whose current mode equals the access point value matches.
				/// </summary>
				public static readonly ICondition Condition = new DelegateCondition(device => (device as OrbitDevice)?.IsLN_AccessPoint == true);

				[BindDelimitedColumn(50)]
				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayName = "Connected Remotes")]
				public static readonly SnmpTableMetric<MifLnStatusConnRemTable> MIfLnStatusConnRem = new SnmpTableMetric<MifLnStatusConnRemTable>(MetricStrings.LnStatusConnectedRemote, OidStrings.LnStatusConnectedRemote);
			}

			/// <summary>
			/// This group's condition does not read a mode metric; it depends on the Interfaces
			/// metric instead.
			/// </summary>
			[MetricUISetup(UIPage.Page6)]
			public static class LW
			{
				/// <summary>
				/// Matches only when GetInterfaceIndex finds a parsed value at the lw_port slot,
				/// position 7; an empty Interfaces metric, a short list or an empty slot gives -1,
				/// and a non-OrbitDevice gives null, and null &gt; -1 is false, so all of these
				/// skip the group.
				/// </summary>
				public static readonly ICondition Condition = new DelegateCondition(device => (device as OrbitDevice)?.GetInterfaceIndex("lw_port") > -1);

				[MetricUISetup(DisplayName = "Configuration Last Poll")]
				[MetricType(MetricValueType.DateTime)]
				[BindDelimitedColumn(0)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				public static readonly FunctionMetric LW_CfgLastPoll = new FunctionMetric(MetricStrings.CfgLastPollLw, FunctionMetric.FunctionType.Timestamp);

				[BindDelimitedColumn(1)]
				public static readonly SnmpTableMetric<MifLwStatusTable> MIfLwStatus = new SnmpTableMetric<MifLwStatusTable>(MetricStrings.LwStatus, OidStrings.LwStatus);

				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayName = "Performance Last Poll")]
				[BindDelimitedColumn(30)]
				[MetricType(MetricValueType.DateTime)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				public static readonly FunctionMetric LW_PerfLastPoll = new FunctionMetric(MetricStrings.PerfLastPollLw, FunctionMetric.FunctionType.Timestamp);
			}

			/// <summary>
			/// Configuration columns sit at 0–2 and 22 and the performance timestamp at 12; the
			/// Condition is declared last, which is fine because it only runs when called.
			/// </summary>
			[MetricUISetup(UIPage.Page2)]
			public static class Cellular
			{
				[BindDelimitedColumn(0)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				[MetricType(MetricValueType.DateTime)]
				[MetricUISetup(DisplayName = "Configuration Last Poll")]
				public static readonly FunctionMetric Cell_CfgLastPoll = new FunctionMetric(MetricStrings.CfgLastPollCell, FunctionMetric.FunctionType.Timestamp);

				[BindDelimitedColumn(1)]
				public static readonly SnmpTableMetric<MifCellStatusTable> MIfCellStatus = new SnmpTableMetric<MifCellStatusTable>(MetricStrings.CellStatus, OidStrings.CellStatus);

				[BindDelimitedColumn(2)]
				public static readonly SnmpTableMetric<MifCellFwStatusTable> MIfCellFwStatus = new SnmpTableMetric<MifCellFwStatusTable>(MetricStrings.CellFwStatus, OidStrings.CellFwStatus);


				[BindDelimitedColumn(12)]
				[MetricType(MetricValueType.DateTime)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				[MetricUISetup(SecondaryPage = UIPage.Performance, DisplayName = "Performance Last Poll")]
				public static readonly FunctionMetric Cell_PerfLastPoll = new FunctionMetric(MetricStrings.PerfLastPollCell, FunctionMetric.FunctionType.Timestamp);

				[BindDelimitedColumn(22)]
				[MetricUISetup(DisplayName = "IP Address")]
				public static readonly CustomMetric Cell_IpAddress = new CustomMetric(MetricStrings.IpAddressCell);

				/// <summary>
				/// The group applies when the band value read from the cellular status table is not
				/// the text "0".
				/// </summary>
				public static readonly ICondition Condition = new DelegateCondition(device => device[MifCellStatusTable.MIfCellBand] != "0");
			}

			/// <summary>
			/// This group has no Condition field; columns 1 to 6 are unused here and the satellite
			/// table sits at column 30.
			/// </summary>
			[MetricUISetup(UIPage.Page3)]
			public static class GPS
			{
				[MetricUISetup(DisplayName = "Configuration Last Poll")]
				[MetricType(MetricValueType.DateTime)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				[BindDelimitedColumn(0)]
				public static readonly FunctionMetric GPS_CfgLastPoll = new FunctionMetric(MetricStrings.CfgLastPollGps, FunctionMetric.FunctionType.Timestamp);

				/// <summary>
				/// TwoEntryModeMapper turns the raw fix mode into an enumeration value.
				/// </summary>
				[BindDelimitedColumn(7)]
				[MetricUISetup(DisplayName = "Fix Mode")]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TwoEntryModeMapper))]
				public static readonly SnmpMetric GPS_FixMode = new SnmpMetric(MetricStrings.FixMode, OidStrings.FixMode);

				[BindDelimitedColumn(8)]
				[MetricUISetup(DisplayName = "Status Time", DisplayUnits = "UTC")]
				public static readonly SnmpMetric GPS_StatusTime = new SnmpMetric(MetricStrings.GpsStatus, OidStrings.GpsStatus);

				[MetricUISetup(DisplayName = "Latitude")]
				[BindDelimitedColumn(9)]
				public static readonly SnmpMetric GPS_Latitude = new SnmpMetric(MetricStrings.Latitude, OidStrings.Latitude);

				[BindDelimitedColumn(10)]
				[MetricUISetup(DisplayName = "Longitude")]
				public static readonly SnmpMetric GPS_Longitude = new SnmpMetric(MetricStrings.Longitude, OidStrings.Longitude);

				[BindDelimitedColumn(11)]
				[MetricUISetup(DisplayName = "Altitude")]
				public static readonly SnmpMetric GPS_Altitude = new SnmpMetric(MetricStrings.Altitude, OidStrings.Altitude);

				[BindDelimitedColumn(12)]
				[MetricUISetup(DisplayName = "Speed")]
				public static readonly SnmpMetric GPS_Speed = new SnmpMetric(MetricStrings.Speed, OidStrings.Speed);

				[BindDelimitedColumn(13)]
				[MetricUISetup(DisplayName = "Heading")]
				public static readonly SnmpMetric GPS_Heading = new SnmpMetric(MetricStrings.Heading, OidStrings.Heading);

				[BindDelimitedColumn(14)]
				[MetricUISetup(DisplayName = "Visible Satellites")]
				[MetricType(MetricValueType.Numeric)]
				public static readonly SnmpMetric GPS_VisibleSatellites = new SnmpMetric(MetricStrings.VisibleSats, OidStrings.VisibleSats);

				[BindDelimitedColumn(15)]
				[MetricUISetup(DisplayName = "Used Satellites")]
				[MetricType(MetricValueType.Numeric)]
				public static readonly SnmpMetric GPS_UsedSatellites = new SnmpMetric(MetricStrings.UsedSats, OidStrings.UsedSats);

				[BindDelimitedColumn(30)]
				public static readonly SnmpTableMetric<MgpsSatellitesTable> MgpsSatellites = new SnmpTableMetric<MgpsSatellitesTable>(MetricStrings.MgpsSatellites, OidStrings.MgpsSatellites);
			}

			/// <summary>
			/// The status table is shown on the Performance page as well as this group's page.
			/// </summary>
			[MetricUISetup(UIPage.Page7)]
			public static class WiFi
			{
				[MetricUISetup(DisplayName = "Configuration Last Poll")]
				[BindDelimitedColumn(0)]
				[MetricType(MetricValueType.DateTime)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				public static readonly FunctionMetric WiFi_CfgLastPoll = new FunctionMetric(MetricStrings.CfgLastPollWiFi, FunctionMetric.FunctionType.Timestamp);

				[BindDelimitedColumn(1)]
				[MetricUISetup(SecondaryPage = UIPage.Performance)]
				public static readonly SnmpTableMetric<MifDot11StatusTable> MIfDot11Status = new SnmpTableMetric<MifDot11StatusTable>(MetricStrings.WiFiStatus, OidStrings.WiFiStatus);

				[MetricUISetup(DisplayName = "Performance Last Poll", SecondaryPage = UIPage.Performance)]
				[BindDelimitedColumn(8)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				[MetricType(MetricValueType.DateTime)]
				public static readonly FunctionMetric WiFi_PerfLastPoll = new FunctionMetric(MetricStrings.PerfLastPollWiFi, FunctionMetric.FunctionType.Timestamp);

				/// <summary>
				/// The group applies when the read 802.11 mode is not the text "0"; WiFi_AP narrows
				/// it further to access point mode.
				/// </summary>
				public static readonly ICondition Condition = new DelegateCondition(device => device[MifDot11StatusTable.MIfDot11Mode] != "0");
			}

			/// <summary>
			/// Specific to WiFI Access Point
			/// </summary>
			[MetricUISetup(UIPage.Page7)]
			public static class WiFi_AP
			{
				/// <summary>
				/// As with the other access point groups, a non-OrbitDevice yields null and null ==
				/// true is false, so it never matches.
				/// </summary>
				public static readonly ICondition Condition = new DelegateCondition(device => (device as OrbitDevice)?.IsWiFi_AccessPoint == true);

				/// <summary>
				/// Column 7 sits just before this page's performance timestamp at column 8 in the
				/// WiFi group, and the client table is far off at column 40.
				/// </summary>
				[BindDelimitedColumn(7)]
				public static readonly SnmpTableMetric<MifDot11StatusApTable> MifDot11StatusAp = new SnmpTableMetric<MifDot11StatusApTable>(MetricStrings.WiFiStatusAp, OidStrings.WiFiStatusAp);

				[BindDelimitedColumn(40)]
				public static readonly SnmpTableMetric<MifDot11StatusApClientTable> MIfDot11StatusApClient = new SnmpTableMetric<MifDot11StatusApClientTable>(MetricStrings.WiFiStatusApClient, OidStrings.WiFiStatusApClient);
			}
		}

		/// <summary>
		/// Fixes the slot each interface takes in the Interfaces metric: eth1 is slot 0, gre1 slot
		/// 2 and lw_port slot 7. Stored strings are read back by position, so reordering or
		/// inserting entries would make existing values resolve to the wrong interface; entries are
		/// lowercase because lookups lowercase the name first.
		/// </summary>
		static readonly IList<string> orderedInterfaces = new List<string>()
		{
			{"eth1"},
			{"eth2"},
			{"gre1"},
			{"lo1"},
			{"bridge_lan"},
			{"dot11_client"},
			{"cell_primary"},
			{"lw_port"},
			{"bypass"}
		};

		/// <summary>
		/// Builds a new list on each call with Setup followed by Page2 through Page7, in that
		/// order.
		/// </summary>
		public override IEnumerable<string> UIPageNames
			=> new List<string>
			{
				UIPage.Setup.ToString(), UIPage.Page2.ToString(), UIPage.Page3.ToString(), UIPage.Page4.ToString(), UIPage.Page5.ToString(), UIPage.Page6.ToString(), UIPage.Page7.ToString(),
			};

		/// <summary>
		/// With an interface name in the options, returns only metrics of the given meaning that
		/// sit on the page mapped from that name, or an empty list when the name is not mapped;
		/// without a name the base class handles the call.
		/// </summary>
		public override IEnumerable<DeviceMetric> GetSpecialMetric(MetricValueMeaning metricValueMeaning, MetricRetrieveOptions retrieveOptions)
		{
			if (!string.IsNullOrEmpty(retrieveOptions.RefineByInterfaceName))
			{
				// At this time I just assume it's one of the specialized 'Interface Install' that we explicitly defined.
				// It's trivial to add more by name though if we need to.
				var pageName = UIPage.Setup;
				// The match is exact and case-sensitive, unlike GetInterfaceIndex which
				// lowercases: "eth1" selects Page2, the Cellular group's page, but "ETH1",
				// "bridge_lan", "dot11_client", "cell_primary" and "lw_port" all fall to default.
				switch (retrieveOptions.RefineByInterfaceName)
				{
					case "eth1":
						pageName = UIPage.Page2;
						break;
					case "eth2":
						pageName = UIPage.Page7;
						break;
					case "gre1":
						pageName = UIPage.Page5;
						break;
					case "bypass":
						pageName = UIPage.Page6;
						break;
					case "lo1":
						pageName = UIPage.Page4;
						break;
					default:
						break;
				}

				// Setup doubles as the "no mapping" marker, so an unmapped name returns an empty
				// list instead of falling back to the base lookup.
				if (pageName == UIPage.Setup)
				{
					return new List<DeviceMetric>();
				}

				// Both filters must hold: for "lo1" with PollTimestamp, only metrics whose
				// metadata has that meaning and a TargetPage of Page4 are kept, and the keys are
				// copied into a new list.
				return GetDeviceMetricsMetadata()
					.Where(kvp => kvp.Value.ValueMeaning == metricValueMeaning)
					.Where(kvp => kvp.Value.TargetPage == pageName)
					.Select(kvp => kvp.Key)
					.ToList();
			}

			// Reached only when no interface name was given, null or empty alike.
			return base.GetSpecialMetric(metricValueMeaning, retrieveOptions);
		}

		/// <summary>
		/// Each of these properties is worked out again on every read from the current
		/// MetricValues, so it turns true only after the matching status table has been read; the
		/// group conditions above depend on them.
		/// </summary>
		public bool IsMCR900_AccessPoint
			=> GenericDeviceExtensions.GetMetricValue(MetricValues, MifNxStatusTable.MifNxCurrentDeviceMode) == MifNxCurrentDeviceMode.AccessPoint;
		public bool IsLN_AccessPoint
			=> GenericDeviceExtensions.GetMetricValue(MetricValues, MifLnStatusTable.MIfLnCurrentDeviceMode) == MifLnCurrentDeviceMode.AccessPoint;
		public bool IsWiFi_AccessPoint
			=> GenericDeviceExtensions.GetMetricValue(MetricValues, MifDot11StatusTable.MIfDot11Mode) == MIfDot11Mode.AP;

		/// <summary>
		/// Takes an interface name (eth1, gre1, etc.) and gets the value from the 'Interfaces' metric which 
		/// is the offset of the network card.  This can be useful when pinging an interface IP address.
		/// </summary>
		/// <param name="interfaceName"></param>
		/// <returns></returns>
		public int GetInterfaceIndex(string interfaceName)
		{
			// Reads the delimited string that SetInterfaceIndexes stored; an unset or blank metric
			// means no index is known.
			var interfaces = this[Metrics.Platform.Interfaces];
			if (String.IsNullOrWhiteSpace(interfaces))
			{
				return -1;
			}

			// Lowercases the name so "LW_PORT" and "lw_port" find the same slot; a null name
			// throws here before any lookup.
			var index = orderedInterfaces.IndexOf(interfaceName.ToLowerInvariant());

			if (index == -1)
			{
				return -1;
			}

			// Split keeps empty entries, so a slot left blank by SetInterfaceIndexes still takes
			// its position; ";5;;;;;;9;" splits into nine entries with "9" at position 7.
			var indexValues = interfaces.Split(';').Select(i => i).ToArray();
			// A string shorter than the slot list, for example one stored with fewer entries, has
			// no value for the later interfaces.
			if (indexValues.Length <= index)
			{
				return -1;
			}

			int temp;
			// A blank slot fails to parse and gives -1; a stored value of -1 also returns -1, so
			// callers cannot tell it from "not found".
			if (!Int32.TryParse(indexValues[index], out temp))
			{
				return -1;
			}

			return temp;
		}

		/// <summary>
		/// Stores the interface indexes in the 'Interfaces' metric, in the order of the known interfaces.
		/// </summary>
		/// <param name="indexes"></param>
		public void SetInterfaceIndexes(Dictionary<string, int> indexes)
		{
			// Pre-fills one empty string per known interface so every slot exists and interfaces
			// missing from the dictionary keep an empty placeholder at their position.
			var values = new List<string>();
			while(values.Count < orderedInterfaces.Count)
			{
				values.Add(string.Empty);
			}

			// Example: {"eth2": 5, "lw_port": 9} puts "5" in slot 1 and "9" in slot 7, giving
			// ";5;;;;;;9;". Keys are lowercased by GetInterfaceOrder, so their case does not
			// matter.
			foreach (var kvp in indexes)
			{
				var name = kvp.Key;
				var value = kvp.Value;

				// An unknown name throws before SetValue runs, so the stored metric is left as it
				// was and none of the dictionary is written.
				values[GetInterfaceOrder(name)] = value.ToString();
			}
			// Replaces the whole metric, so any interface not in this dictionary loses the index
			// it had before.
			SetValue(Metrics.Platform.Interfaces, string.Join(";", values));
		}

		/// <summary>
		/// Reverses SetInterfaceIndexes: each slot that parses as an integer becomes an entry keyed
		/// by the lowercase interface name at that position, and blank slots are skipped.
		/// </summary>
		public Dictionary<string, int> GetInterfaces()
		{
			var indexes = new Dictionary<string, int>();
			var interfaces = this[Metrics.Platform.Interfaces];
			// Returns an empty dictionary instead of null when nothing has been stored.
			if (String.IsNullOrWhiteSpace(interfaces))
			{
				return indexes;
			}

			// With ";5;;;;;;9;" this yields nine entries, and the loop produces {"eth2": 5,
			// "lw_port": 9}.
			var indexValues = interfaces.Split(';').Select(i => i).ToArray();

			for(var i = 0; i < indexValues.Length; ++i)
			{
				int temp;
				if (Int32.TryParse(indexValues[i], out temp))
				{
					// Each position maps to a different entry of orderedInterfaces, so Add never
					// meets a duplicate key.
					indexes.Add(orderedInterfaces[i], temp);
				}
			}

			return indexes;
		}

		/// <summary>
		/// Gives the slot of an interface in the Interfaces string and throws rather than returning
		/// -1, so SetInterfaceIndexes cannot write past the list.
		/// </summary>
		private int GetInterfaceOrder(string interfaceName)
		{
			var ret = orderedInterfaces.IndexOf(interfaceName.ToLowerInvariant());
			if (ret == -1)
			{
				// The message is just the interface name that was passed in, such as "wlan0", with
				// no further text.
				throw new Exception(String.Join(", ", new string[] { interfaceName }));
			}

			return ret;
		}
		#endregion
	}
}
