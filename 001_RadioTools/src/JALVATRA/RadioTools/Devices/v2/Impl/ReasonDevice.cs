/*
 * Declares what is polled from devices matching a single Tag OID, in the same shape as
 * RadwinDevice: attributed static metric fields under nested Configuration, Performance and
 * Summary classes, each bound to a column index and built from StringTable.ToOid identifiers.
 * Unlike RadwinDevice, it has no DeviceSetup attribute. Its Configuration page relies on three
 * table metrics, and its Performance page adds a CustomMetric built from a single identifier.
 */
using System;
using NLog;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Devices.v2.Objects.Reason;

using MetricSetup = JALVATRA.RadioTools.Devices.v2;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
	/// <summary>
	/// Only one Tag attribute is given, so this class is tied to a single OID string.
	/// </summary>
	[Tag("1.3.6.1.4.1.6603.0")]
	public class ReasonDevice : SnmpDevice
	{
		public static class Metrics
		{
			[MetricUISetup(MetricSetup.UIPage.Configuration)]
			public static class Configuration
			{
				[BindDelimitedColumn(0)]
				[MetricType(MetricValueType.DateTime)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric(StringTable.ToOid(199454166), FunctionMetric.FunctionType.Timestamp);
				/// <summary>
				/// The firmware status is an Enumeration whose codes go through
				/// FrequencyValueMapper, named here as it stands.
				/// </summary>
				[BindDelimitedColumn(1)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FrequencyValueMapper))]
				public static readonly SnmpMetric FirmwareStatus = new SnmpMetric(StringTable.ToOid(199407566), StringTable.ToOid(199407413));
				[BindDelimitedColumn(2)]
				public static readonly SnmpMetric FirmwareImageName = new SnmpMetric(StringTable.ToOid(199407373), StringTable.ToOid(199407477));
				[BindDelimitedColumn(3)]
				public static readonly SnmpMetric FirmwareImageVersion = new SnmpMetric(StringTable.ToOid(199407437), StringTable.ToOid(199407286));
				/// <summary>
				/// DeviceSerialNumber sits at column 17 and, unlike RadwinDevice.SerialNumber, sets
				/// no SerialNumber meaning.
				/// </summary>
				[BindDelimitedColumn(17)]
				public static readonly SnmpMetric DeviceSerialNumber = new SnmpMetric(StringTable.ToOid(199451646), StringTable.ToOid(199407246));
				/// <summary>
				/// Uses the same two identifiers and false as RadwinDevice's Interfaces table, but
				/// binds column 20 instead of 60.
				/// </summary>
				[BindDelimitedColumn(20)]
				public static readonly SnmpTableMetric<InterfacesTable> Interfaces = new SnmpTableMetric<InterfacesTable>(StringTable.ToOid(199436956), StringTable.ToOid(199436943), false);
				/// <summary>
				/// Columns 30 and 40 hold two table metrics built from different identifier pairs.
				/// </summary>
				[BindDelimitedColumn(30)]
				public static readonly SnmpTableMetric<GePortStatusInformationTable> GePortStatusInformation = new SnmpTableMetric<GePortStatusInformationTable>(StringTable.ToOid(199407336), StringTable.ToOid(199407312), false);
				[BindDelimitedColumn(40)]
				public static readonly SnmpTableMetric<GePortConfigTable> PortConfig = new SnmpTableMetric<GePortConfigTable>(StringTable.ToOid(199407148), StringTable.ToOid(199407135),false);
			}
			[MetricUISetup(MetricSetup.UIPage.Performance)]
			public static class Performance
			{
				[BindDelimitedColumn(0)]
				[MetricType(MetricValueType.DateTime)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
				public static readonly FunctionMetric PerformanceLastPoll = new FunctionMetric(StringTable.ToOid(199454974), FunctionMetric.FunctionType.Timestamp);
				[BindDelimitedColumn(1)]
				public static readonly SnmpMetric CpuUtilization = new SnmpMetric(StringTable.ToOid(199407227), StringTable.ToOid(199407201));
				/// <summary>
				/// Both power supply status fields share RadioModeMapper and differ only in their
				/// identifiers and columns.
				/// </summary>
				[BindDelimitedColumn(2)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RadioModeMapper))]
				public static readonly SnmpMetric PowerSupply1Status = new SnmpMetric(StringTable.ToOid(199406015), StringTable.ToOid(199405987));
				[BindDelimitedColumn(3)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RadioModeMapper))]
				public static readonly SnmpMetric PowerSupply2Status = new SnmpMetric(StringTable.ToOid(199406069), StringTable.ToOid(199406041));
				/// <summary>
				/// CustomMetric takes one ToOid identifier and no FunctionType; this field sets
				/// DisplayUnits but no MetricType.
				/// </summary>
				[BindDelimitedColumn(4)]
				[MetricUISetup(DisplayUnits="°C")]
				public static readonly CustomMetric CpuTemperature = new CustomMetric(StringTable.ToOid(199451098));
				/// <summary>
				/// Columns 8 to 11 and 13 to 16 hold the counter fields without a MetricType;
				/// columns 5 to 7 and 12 are unbound.
				/// </summary>
				[BindDelimitedColumn(8)]
				public static readonly SnmpMetric DatagramsIn = new SnmpMetric(StringTable.ToOid(199405875), StringTable.ToOid(199405851));
				[BindDelimitedColumn(9)]
				public static readonly SnmpMetric OctetsIn = new SnmpMetric(StringTable.ToOid(199405938), StringTable.ToOid(199405913));
				[BindDelimitedColumn(10)]
				public static readonly SnmpMetric DatagramsOut = new SnmpMetric(StringTable.ToOid(199405744), StringTable.ToOid(199405723));
				[BindDelimitedColumn(11)]
				public static readonly SnmpMetric OctetsOut = new SnmpMetric(StringTable.ToOid(199405805), StringTable.ToOid(199405787));
				[BindDelimitedColumn(13)]
				public static readonly SnmpMetric IPv6DatagramsIn = new SnmpMetric(StringTable.ToOid(199405613), StringTable.ToOid(199405589));
				[BindDelimitedColumn(14)]
				public static readonly SnmpMetric IPv6OctetsIn = new SnmpMetric(StringTable.ToOid(199405676), StringTable.ToOid(199405659));
				[BindDelimitedColumn(15)]
				public static readonly SnmpMetric IPv6DatagramsOut = new SnmpMetric(StringTable.ToOid(199406514), StringTable.ToOid(199406485));
				[BindDelimitedColumn(16)]
				public static readonly SnmpMetric IPv6OctetsOut = new SnmpMetric(StringTable.ToOid(199406575), StringTable.ToOid(199406549));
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
				public static readonly SnmpMetric DeviceModel = new SnmpMetric(StringTable.ToOid(199415405), StringTable.ToOid(199458284));
				/// <summary>
				/// SystemName through SystemContact reuse the identifier pairs of RadwinDevice's
				/// Summary fields in a different column order.
				/// </summary>
				[BindDelimitedColumn(2)]
				public static readonly SnmpMetric SystemName = new SnmpMetric(StringTable.ToOid(199458260), StringTable.ToOid(199458247));
				[BindDelimitedColumn(3)]
				public static readonly SnmpMetric SystemDescription = new SnmpMetric(StringTable.ToOid(199458180), StringTable.ToOid(199458284));
				[BindDelimitedColumn(4)]
				public static readonly SnmpMetric SystemLocation = new SnmpMetric(StringTable.ToOid(199458095), StringTable.ToOid(199458074));
				[BindDelimitedColumn(5)]
				public static readonly SnmpMetric SystemContact = new SnmpMetric(StringTable.ToOid(199458154), StringTable.ToOid(199458134));
				/// <summary>
				/// Unlike RadwinDevice.SystemIpAddress, this field also sets MetricType IpAddress,
				/// so both the attribute and the FunctionType name the address.
				/// </summary>
				[BindDelimitedColumn(9)]
				[MetricType(MetricValueType.IpAddress)]
				public static readonly FunctionMetric IPAddress = new FunctionMetric(StringTable.ToOid(199437047), FunctionMetric.FunctionType.IpAddress);
			}
		}
	}
}
