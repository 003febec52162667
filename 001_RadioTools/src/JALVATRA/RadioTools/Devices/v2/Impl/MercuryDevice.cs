/*
 * Declares MercuryDevice, an SnmpDevice subclass whose code here adds only attributes and metric
 * descriptors. Three Tag attributes carry OID strings, and static classes nested under Metrics
 * hold descriptors for the Configuration, Performance and Summary UI pages. Every descriptor is a
 * public static readonly field built once at type initialization, with identifiers made by
 * StringTable.ToOid from integer codes, so all MercuryDevice instances share the same metric
 * objects. Attributes on each field set its delimited column position and, where given, a value
 * type, a meaning tag and a value mapper. In Performance, some metrics take earlier fields as
 * constructor arguments, so the order in which fields are declared matters.
 */
using System;
using System.Net.NetworkInformation;
using JALVATRA.RadioTools;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Devices.v2.Objects.Mercury;
using NLog;
using Metadata = JALVATRA.RadioTools.Devices.v2.Metadata;


namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// MERCURY specific code
    /// </summary>
    [Tag("1.3.6.1.4.1.4130.2.1.4")]
    [Tag("1.3.6.1.4.1.4130.2.1.4.12")]
    [Tag("1.3.6.1.4.1.4130.2.1.1.5")]
    public class MercuryDevice : SnmpDevice
    {
        /// <summary>
        /// Does no work of its own beyond the SnmpDevice base constructor, and it sets no instance
        /// state. The metric fields below belong to the nested static classes, not to instances.
        /// </summary>
        public MercuryDevice()
        {
        }


        #region Metrics

        /// <summary>
        /// Groups metric descriptors by UI page. Because these are static nested classes, their
        /// descriptors are created once per process, when each nested class is first initialized,
        /// and not once per device.
        /// </summary>
        public static class Metrics
        {
            /// <summary>
            /// MetricUISetup(UIPage.Configuration) on the class puts every field below on the
            /// Configuration page. Column positions restart at 0 in each nested class, so an index
            /// is unique only within one page class.
            /// </summary>
            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                /// <summary>
                /// Column 0 of each page class holds a Timestamp FunctionMetric with DateTime type
                /// and the PollTimestamp meaning. It is a FunctionMetric given a single ToOid code,
                /// unlike the SnmpMetric fields, which take two.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric(StringTable.ToOid(199454166), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// HardwareID and Platform (column 13) pass the same second code, 199397004, to
                /// ToOid. Both therefore resolve to the same second identifier and differ only in
                /// the first.
                /// </summary>
                [BindDelimitedColumn(1)]
                public static readonly SnmpMetric HardwareID = new SnmpMetric(StringTable.ToOid(199416917), StringTable.ToOid(199397004));

                [BindDelimitedColumn(2)]
                [MetricMeaning(MetricValueMeaning.FirmwareVersion)]
                [MetricType(MetricValueType.Version)]
                public static readonly SnmpMetric ImageVersion1 = new SnmpMetric(StringTable.ToOid(199397097), StringTable.ToOid(199397077));

                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric ImageVersion2 = new SnmpMetric(StringTable.ToOid(199396918), StringTable.ToOid(199396898));

                /// <summary>
                /// Frequency uses the longer SnmpMetric overload, passing an OctetString value
                /// type, a Get command and a one-element array of an extra OID. Most fields here
                /// pass only two identifiers and do not pass these arguments.
                /// </summary>
                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric Frequency = new SnmpMetric(StringTable.ToOid(199417843), StringTable.ToOid(199396991), SnmpValueType.OctetString, SnmpCommand.Get, new[] { StringTable.ToOid(199396955) });

                [BindDelimitedColumn(5)]
                [MetricMeaning(MetricValueMeaning.SerialNumber)]
                public static readonly SnmpMetric SerialNumber = new SnmpMetric(StringTable.ToOid(199454010), StringTable.ToOid(199395764));

				/// <summary>
				/// The column indices skip 6 and 8 here, and the order of attributes varies between
				/// fields (MetricType sometimes comes before BindDelimitedColumn). In C#, the order
				/// of attributes on a member does not change which attributes apply.
				/// </summary>
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				[BindDelimitedColumn(7)]
                public static readonly SnmpMetric Encryption = new SnmpMetric(StringTable.ToOid(199486704), StringTable.ToOid(199395729));

				/// <summary>
				/// The GPS satellite count, latitude and longitude fields are typed Numeric and
				/// name no mapper. GpsAltitude at column 51, by contrast, has no MetricType at all.
				/// </summary>
				[BindDelimitedColumn(9)]
				[MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric GPSSattellitesCount = new SnmpMetric(StringTable.ToOid(199395821), StringTable.ToOid(199395802));

                [BindDelimitedColumn(10)]
				[MetricType(MetricValueType.Numeric)]
				public static readonly SnmpMetric GPSLattitute = new SnmpMetric(StringTable.ToOid(199395638), StringTable.ToOid(199395618));

                [BindDelimitedColumn(11)]
				[MetricType(MetricValueType.Numeric)]
				public static readonly SnmpMetric GPSLongitude = new SnmpMetric(StringTable.ToOid(199395710), StringTable.ToOid(199395690));

                [BindDelimitedColumn(12)]
                public static readonly SnmpMetric NetworkName = new SnmpMetric(StringTable.ToOid(199395654), StringTable.ToOid(199395504));

                [BindDelimitedColumn(13)]
                public static readonly SnmpMetric Platform = new SnmpMetric(StringTable.ToOid(199467759), StringTable.ToOid(199397004));

                /// <summary>
                /// VLANEnabled reads its flag through EnabledStateMapper. The VLAN IDs at columns
                /// 42 and 43 are plain Numeric values and name no mapper.
                /// </summary>
                [BindDelimitedColumn(14)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
                public static readonly SnmpMetric VLANEnabled = new SnmpMetric(StringTable.ToOid(199395468), StringTable.ToOid(199395582));

				[BindDelimitedColumn(15)]
				[MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric TxPower = new SnmpMetric(StringTable.ToOid(199395546), StringTable.ToOid(199395528));

				[MetricType(MetricValueType.Numeric)]
				[BindDelimitedColumn(16)]
                public static readonly SnmpMetric RxPower = new SnmpMetric(StringTable.ToOid(199395365), StringTable.ToOid(199395355));

                [BindDelimitedColumn(17)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
                public static readonly SnmpMetric EthernetStatus = new SnmpMetric(StringTable.ToOid(199395444), StringTable.ToOid(199395427));

				/// <summary>
				/// Channel_00 through Channel_13 fill columns 25 to 38 in order, one column per
				/// channel, fourteen fields in all. Each is an Enumeration read through
				/// EnabledStateMapper with its own distinct pair of ToOid codes. Another channel
				/// would need new codes and a free column; 39 is the first unused one after 38 in
				/// this class.
				/// </summary>
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				[BindDelimitedColumn(25)]
                public static readonly SnmpMetric Channel_00_Enable = new SnmpMetric(StringTable.ToOid(199396287), StringTable.ToOid(199396265));

				[BindDelimitedColumn(26)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				public static readonly SnmpMetric Channel_01_Enable = new SnmpMetric(StringTable.ToOid(199396228), StringTable.ToOid(199396342));

				[BindDelimitedColumn(27)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				public static readonly SnmpMetric Channel_02_Enable = new SnmpMetric(StringTable.ToOid(199396301), StringTable.ToOid(199396159));

				[BindDelimitedColumn(28)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				public static readonly SnmpMetric Channel_03_Enable = new SnmpMetric(StringTable.ToOid(199396122), StringTable.ToOid(199396100));

                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				[BindDelimitedColumn(29)]
                public static readonly SnmpMetric Channel_04_Enable = new SnmpMetric(StringTable.ToOid(199396195), StringTable.ToOid(199396173));

				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				[BindDelimitedColumn(30)]
                public static readonly SnmpMetric Channel_05_Enable = new SnmpMetric(StringTable.ToOid(199396008), StringTable.ToOid(199395994));

				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				[BindDelimitedColumn(31)]
                public static readonly SnmpMetric Channel_06_Enable = new SnmpMetric(StringTable.ToOid(199396081), StringTable.ToOid(199396067));

				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				[BindDelimitedColumn(32)]
                public static readonly SnmpMetric Channel_07_Enable = new SnmpMetric(StringTable.ToOid(199395902), StringTable.ToOid(199395880));

                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				[BindDelimitedColumn(33)]
                public static readonly SnmpMetric Channel_08_Enable = new SnmpMetric(StringTable.ToOid(199395847), StringTable.ToOid(199395953));

				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				[BindDelimitedColumn(34)]
                public static readonly SnmpMetric Channel_09_Enable = new SnmpMetric(StringTable.ToOid(199395916), StringTable.ToOid(199398846));

                [BindDelimitedColumn(35)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
                public static readonly SnmpMetric Channel_10_Enable = new SnmpMetric(StringTable.ToOid(199398805), StringTable.ToOid(199398791));

				[BindDelimitedColumn(36)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				public static readonly SnmpMetric Channel_11_Enable = new SnmpMetric(StringTable.ToOid(199398882), StringTable.ToOid(199398860));

				[BindDelimitedColumn(37)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				public static readonly SnmpMetric Channel_12_Enable = new SnmpMetric(StringTable.ToOid(199398699), StringTable.ToOid(199398677));

				[BindDelimitedColumn(38)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				public static readonly SnmpMetric Channel_13_Enable = new SnmpMetric(StringTable.ToOid(199398768), StringTable.ToOid(199398754));

                [BindDelimitedColumn(40)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ScramblerValueMapper))]
                public static readonly SnmpMetric HttpMode = new SnmpMetric(StringTable.ToOid(199398585), StringTable.ToOid(199398569));

				[BindDelimitedColumn(41)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FilterValueMapper))]
				public static readonly SnmpMetric SnmpMode = new SnmpMetric(StringTable.ToOid(199398532), StringTable.ToOid(199398644));

				[MetricType(MetricValueType.Numeric)]
				[BindDelimitedColumn(42)]
                public static readonly SnmpMetric VLANID_Mgmt = new SnmpMetric(StringTable.ToOid(199398608), StringTable.ToOid(199398594));

				[BindDelimitedColumn(43)]
				[MetricType(MetricValueType.Numeric)]
				public static readonly SnmpMetric VLANID_Data = new SnmpMetric(StringTable.ToOid(199398430), StringTable.ToOid(199398408));

				/// <summary>
				/// RFBandwidth, FrequencyMode and HopPattern each name a different mapper type.
				/// ValueMapperType is set per field, so changing one field's mapper affects only
				/// that field.
				/// </summary>
				[BindDelimitedColumn(44)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ChannelCodeMapper))]
                public static readonly SnmpMetric RFBandwidth = new SnmpMetric(StringTable.ToOid(199398500), StringTable.ToOid(199398481));

				[BindDelimitedColumn(45)]
                public static readonly SnmpMetric ActiveFirmware = new SnmpMetric(StringTable.ToOid(199399341), StringTable.ToOid(199399323));

				[BindDelimitedColumn(46)]
				public static readonly SnmpMetric ActiveImage = new SnmpMetric(StringTable.ToOid(199399412), StringTable.ToOid(199399393));

				[BindDelimitedColumn(47)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RangeCodeMapper))]
				public static readonly SnmpMetric FrequencyMode = new SnmpMetric(StringTable.ToOid(199399362), StringTable.ToOid(199399209));

                [BindDelimitedColumn(48)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ChannelWidthMapper))]
                public static readonly SnmpMetric HopPattern = new SnmpMetric(StringTable.ToOid(199399173), StringTable.ToOid(199399287));

                [BindDelimitedColumn(49)]
                public static readonly SnmpMetric HopPatternOffset = new SnmpMetric(StringTable.ToOid(199399251), StringTable.ToOid(199399098));
				
				/// <summary>
				/// GpsFix is an Enumeration read through TwoEntryLevelMapper. The GPS position
				/// fields above are typed Numeric instead.
				/// </summary>
				[BindDelimitedColumn(50)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TwoEntryLevelMapper))]
				public static readonly SnmpMetric GpsFix = new SnmpMetric(StringTable.ToOid(199399062), StringTable.ToOid(199399044));

                [BindDelimitedColumn(51)]
                public static readonly SnmpMetric GpsAltitude = new SnmpMetric(StringTable.ToOid(199399136), StringTable.ToOid(199399117));

				/// <summary>
				/// Endpoint is an SnmpTableMetric over EndpointTable rather than a single value,
				/// and it takes column 52. The next field starts at 55, so 53 and 54 are not bound
				/// in this class.
				/// </summary>
				[BindDelimitedColumn(52)]
				public static readonly SnmpTableMetric<EndpointTable> Endpoint =
					new SnmpTableMetric<EndpointTable>(StringTable.ToOid(199398953), StringTable.ToOid(199398942), false);
				
				/// <summary>
				/// The four authentication-mode fields at columns 55 to 58 are Enumerations. Each
				/// names its own mapper type.
				/// </summary>
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EncryptionCodeMapper))]
				[BindDelimitedColumn(55)]
                public static readonly SnmpMetric HTTPAuthMode = new SnmpMetric(StringTable.ToOid(199399029), StringTable.ToOid(199399008));

				[BindDelimitedColumn(56)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BandwidthValueMapper))]
                public static readonly SnmpMetric UserAuthMethod = new SnmpMetric(StringTable.ToOid(199397821), StringTable.ToOid(199397802));

                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TransmitCodeMapper))]
				[BindDelimitedColumn(57)]
                public static readonly SnmpMetric UserAuthFallbackMode = new SnmpMetric(StringTable.ToOid(199397767), StringTable.ToOid(199397861));

				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AudioValueMapper))]
				[BindDelimitedColumn(58)]
                public static readonly SnmpMetric DeviceAuthMode = new SnmpMetric(StringTable.ToOid(199397830), StringTable.ToOid(199397679));
				
            }

            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                /// <summary>
                /// Performance repeats the Timestamp FunctionMetric at column 0, with its own ToOid
                /// code. This keeps it separate from ConfigurationLastPoll and SummaryLastPoll.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                public static readonly FunctionMetric PerformanceLastPoll = new FunctionMetric(StringTable.ToOid(199454974), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// RSSI and SNR combine a MetricMeaning with the extended OctetString/Get
                /// constructor and one extra OID, the same shape as Frequency on the Configuration
                /// page.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.Numeric)]
                [MetricMeaning(MetricValueMeaning.RSSI)]
                public static readonly SnmpMetric RSSI = new SnmpMetric(StringTable.ToOid(199483928), StringTable.ToOid(199397640), SnmpValueType.OctetString, SnmpCommand.Get, new[] { StringTable.ToOid(199397733) });

                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.Numeric)]
                [MetricMeaning(MetricValueMeaning.SNR)]
                public static readonly SnmpMetric SNR = new SnmpMetric(StringTable.ToOid(199483942), StringTable.ToOid(199397564), SnmpValueType.OctetString, SnmpCommand.Get, new[] { StringTable.ToOid(199397528) });

                /// <summary>
                /// Interfaces is an SnmpTableMetric over InterfacesTable. The four
                /// CompositeMetricField fields below name InterfacesTable columns directly
                /// (IfInUcastPkts, IfOutUcastPkts) rather than referring to this field.
                /// </summary>
                [BindDelimitedColumn(3)]
                public static readonly SnmpTableMetric<InterfacesTable> Interfaces = new SnmpTableMetric<InterfacesTable>(StringTable.ToOid(199436956), StringTable.ToOid(199436943), false);

                /// <summary>
                /// Eth0_In and Eth0_Out pass the same third code, 199397601, and differ only in
                /// which InterfacesTable column they take. The Wlan0 pair does the same with
                /// 199397487. Each current value sits at an odd column and its previous-value
                /// metric at the next one: 7 then 8, 9 then 10.
                /// </summary>
                [BindDelimitedColumn(7)]
                [MetricType(MetricValueType.Numeric)]
				public static readonly CompositeMetricField Eth0_In = new CompositeMetricField(StringTable.ToOid(199397619), InterfacesTable.IfInUcastPkts, StringTable.ToOid(199397601));

				/// <summary>
				/// Eth0_In_Prev takes Eth0_In as a constructor argument. C# runs static field
				/// initializers in textual order, so Eth0_In is already built when this line runs.
				/// Moving this field above Eth0_In would pass null instead; the same holds for the
				/// other three PreviousValueMetric fields and their sources.
				/// </summary>
				[BindDelimitedColumn(8)]
				[MetricUISetup(DisplayName="Eth0 In prev./% change")]
                [MetricType(MetricValueType.Numeric)]
				public static readonly PreviousValueMetric Eth0_In_Prev = new PreviousValueMetric(StringTable.ToOid(199397594), Eth0_In);

				[MetricType(MetricValueType.Numeric)]
				[BindDelimitedColumn(9)]
                public static readonly CompositeMetricField Eth0_Out = new CompositeMetricField(StringTable.ToOid(199397424), InterfacesTable.IfOutUcastPkts, StringTable.ToOid(199397601));

				[MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(10)]
				[MetricUISetup(DisplayName="Eth0 Out prev./% change")]
                public static readonly PreviousValueMetric Eth0_Out_Prev = new PreviousValueMetric(StringTable.ToOid(199397409), Eth0_Out);

				/// <summary>
				/// The Wlan0 fields follow the Eth0 layout, with current values at columns 11 and
				/// 13 and their PreviousValueMetric fields at 12 and 14. Each source again comes
				/// before the field that refers to it.
				/// </summary>
				[MetricType(MetricValueType.Numeric)]
				[BindDelimitedColumn(11)]
                public static readonly CompositeMetricField Wlan0_In = new CompositeMetricField(StringTable.ToOid(199397502), InterfacesTable.IfInUcastPkts, StringTable.ToOid(199397487));

				[BindDelimitedColumn(12)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName="Wlan0 In prev./% change")]
                public static readonly PreviousValueMetric Wlan0_In_Prev = new PreviousValueMetric(StringTable.ToOid(199397475), Wlan0_In);

                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly CompositeMetricField Wlan0_Out = new CompositeMetricField(StringTable.ToOid(199398328), InterfacesTable.IfOutUcastPkts, StringTable.ToOid(199397487));

				[MetricType(MetricValueType.Numeric)]
				[BindDelimitedColumn(14)]
				[MetricUISetup(DisplayName="Wlan0 Out prev./% change")]
                public static readonly PreviousValueMetric Wlan0_Out_Prev = new PreviousValueMetric(StringTable.ToOid(199398312), Wlan0_Out);

                /// <summary>
                /// Status and ConnectedRemotes (column 40) are CustomMetric fields built from a
                /// single ToOid code. They name no SNMP value type, command or mapper, unlike the
                /// SnmpMetric fields around them.
                /// </summary>
                [BindDelimitedColumn(16)]
                public static readonly CustomMetric Status = new CustomMetric(StringTable.ToOid(199452445));

				/// <summary>
				/// This MetricUISetup repeats the UIPage.Performance already set on the enclosing
				/// class. It adds a display name and °C units for this field only.
				/// </summary>
				[BindDelimitedColumn(17)]
				[MetricUISetup(UIPage.Performance,DisplayName="Power Amp Temp",DisplayUnits="°C")]
				[MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric PowerAmpTemperature = new SnmpMetric(StringTable.ToOid(199398272), StringTable.ToOid(199398378));

				/// <summary>
				/// RemotesCount and RemotesCountMax are Numeric SnmpMetric fields at columns 18 and
				/// 19. The per-remote rows come from the RdbTable metric at column 50.
				/// </summary>
				[BindDelimitedColumn(18)]
				[MetricType(MetricValueType.Numeric)]
				public static readonly SnmpMetric RemotesCount = new SnmpMetric(StringTable.ToOid(199398337), StringTable.ToOid(199398194));

				[MetricType(MetricValueType.Numeric)]
				[BindDelimitedColumn(19)]
                public static readonly SnmpMetric RemotesCountMax = new SnmpMetric(StringTable.ToOid(199398158), StringTable.ToOid(199398263));

				[BindDelimitedColumn(40)]
                public static readonly CustomMetric ConnectedRemotes = new CustomMetric(StringTable.ToOid(199398227));

				/// <summary>
				/// Remotes is the last Performance field, at column 50. No column between 41 and 49
				/// is bound in this class.
				/// </summary>
				[BindDelimitedColumn(50)]
				public static readonly SnmpTableMetric<RdbTable> Remotes = new SnmpTableMetric<RdbTable>(StringTable.ToOid(199455308), StringTable.ToOid(199398075), false);
            }
			
            /// <summary>
            /// The Summary page holds the poll time, model and function, system fields read with
            /// the extended OctetString/Get constructor, the IP address, and the enabled states of
            /// Telnet, SSH and HTTP.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                [BindDelimitedColumn(0)]
				[MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                public static readonly FunctionMetric SummaryLastPoll = new FunctionMetric(StringTable.ToOid(199458206), FunctionMetric.FunctionType.Timestamp);

				[BindDelimitedColumn(1)]
				[MetricMeaning(MetricValueMeaning.DeviceModel)]
                public static readonly SnmpMetric DeviceModel = new SnmpMetric(StringTable.ToOid(199415405), StringTable.ToOid(199398038));
                
				/// <summary>
				/// DeviceFunction carries the DeviceFunction meaning and is typed as an Enumeration
				/// whose raw value goes through TwoEntryFallbackMapper.
				/// </summary>
				[BindDelimitedColumn(2)]
				[MetricMeaning(MetricValueMeaning.DeviceFunction)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TwoEntryFallbackMapper))]
                public static readonly SnmpMetric DeviceFunction = new SnmpMetric(StringTable.ToOid(199417368), StringTable.ToOid(199447828));

                /// <summary>
                /// SystemName, SystemLocation, Uptime, SystemDescription and SystemContact all use
                /// the five-argument SnmpMetric form, each with its own single extra OID.
                /// </summary>
                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric SystemName = new SnmpMetric(StringTable.ToOid(199458260), StringTable.ToOid(199458247), SnmpValueType.OctetString, SnmpCommand.Get, new[] { StringTable.ToOid(199398131) });

                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric(StringTable.ToOid(199458095), StringTable.ToOid(199458074), SnmpValueType.OctetString, SnmpCommand.Get, new[] { StringTable.ToOid(199398094) });

				/// <summary>
				/// Uptime is declared as MetricValueType.TimeSpan, while its SnmpMetric uses
				/// SnmpValueType.OctetString, and it names UptimeMapper as its mapper.
				/// </summary>
				[MetricType(MetricValueType.TimeSpan,ValueMapperType=typeof(UptimeMapper))]
				[MetricMeaning(MetricValueMeaning.Uptime)]
				[BindDelimitedColumn(5)]
                public static readonly SnmpMetric Uptime = new SnmpMetric(StringTable.ToOid(199486492), StringTable.ToOid(199458050), SnmpValueType.OctetString, SnmpCommand.Get, new[] { StringTable.ToOid(199397930) });

				[BindDelimitedColumn(7)]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric(StringTable.ToOid(199458180), StringTable.ToOid(199458284), SnmpValueType.OctetString, SnmpCommand.Get, new[] { StringTable.ToOid(199397895) });

				[BindDelimitedColumn(8)]
                public static readonly SnmpMetric SystemContact = new SnmpMetric(StringTable.ToOid(199458154), StringTable.ToOid(199458134), SnmpValueType.OctetString, SnmpCommand.Get, new[] { StringTable.ToOid(199397987) });

                /// <summary>
                /// SystemIpAddress is a FunctionMetric of type IpAddress, built from one ToOid code
                /// like the poll timestamps. Column 6 is not bound in Summary.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.IpAddress)]
                public static readonly FunctionMetric SystemIpAddress = new FunctionMetric(StringTable.ToOid(199490957), FunctionMetric.FunctionType.IpAddress);

                /// <summary>
                /// TelnetEnabled, SshEnabled and HttpEnabled close the Summary page at columns 10
                /// to 12. Each reads through EnabledStateMapper, like the channel and VLAN flags on
                /// the Configuration page.
                /// </summary>
                [BindDelimitedColumn(10)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				public static readonly SnmpMetric TelnetEnabled = new SnmpMetric(StringTable.ToOid(199400895), StringTable.ToOid(199400875));

				[BindDelimitedColumn(11)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
                public static readonly SnmpMetric SshEnabled = new SnmpMetric(StringTable.ToOid(199420009), StringTable.ToOid(199400842));

                [BindDelimitedColumn(12)]
				[MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
				public static readonly SnmpMetric HttpEnabled = new SnmpMetric(StringTable.ToOid(199419938), StringTable.ToOid(199400933));
            }
        }
        #endregion
    }
}
