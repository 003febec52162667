/*
 * Declares an SNMP-polled device type as a catalogue of static metric definitions, grouped into
 * three nested classes, one for each UI page: Summary, Configuration and Performance. Each field
 * pairs a metric object with attributes. The metric object is an SNMP, function, constant, table,
 * composite, previous-value or custom metric. The attributes give its delimited column position,
 * value type, value-mapper type, meaning and display name. Nothing is built per instance; the
 * static initializers of the nested classes create every definition once. Some fields take another
 * field as an argument, so they depend on C# initializing static fields in declaration order.
 */
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Mappers.FreeWave;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Devices.v2.Objects.iNET;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// Three Tag attributes on one class compile only if Tag's attribute usage allows multiple
    /// instances. The class therefore carries three OID strings; the one ending in .5 is also the
    /// prefix of the SystemName OID below.
    /// </summary>
    [Tag("1.3.6.1.4.1.4130.2.1.1")]
    [Tag("1.3.6.1.4.1.4130.2.1.4")]
    [Tag("1.3.6.1.4.1.4130.2.1.1.5")]
    public class iNETDevice : SnmpDevice
    {
        /// <summary>
        /// Does no setup. Every metric definition is static, so all instances share the same
        /// definitions.
        /// </summary>
        public iNETDevice()
        {
        }

        /// <summary>
        /// The nested static classes group definitions by page. The class-level MetricUISetup names
        /// the page, and a field-level MetricUISetup adds a display name to a single field.
        /// </summary>
        public static class Metrics
        {
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                /// <summary>
                /// Column 0 of each of the three pages is a Timestamp FunctionMetric marked
                /// PollTimestamp. It takes no OID, only a name and a function type.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                public static readonly FunctionMetric SummaryLastPoll = new FunctionMetric("Summary_LastPoll_D", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// The field-level MetricUISetup repeats UIPage.Summary so that it can also set the
                /// display name Model.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricMeaning(MetricValueMeaning.DeviceModel)]
                [MetricUISetup(UIPage.Summary, DisplayName = "Model")]
                public static readonly SnmpMetric DeviceModel = new SnmpMetric(".1.3.6.1.4.1.4130.2.1.4.7.0", ".1.3.6.1.4.1.12148.9.1.1.7.0");

                /// <summary>
                /// Every Enumeration metric in this catalogue names a mapper class through
                /// ValueMapperType. The mapper is given as a type, not as an instance.
                /// </summary>
                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PaystationFunctionMapper))]
                [MetricMeaning(MetricValueMeaning.DeviceFunction)]
                public static readonly SnmpMetric DeviceFunction = new SnmpMetric(".1.3.6.1.4.1.12148.9.6.1.70.0", "Summary_Function_S");

                /// <summary>
                /// Plain text metrics such as this one carry only a column binding, with no type or
                /// meaning attribute.
                /// </summary>
                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric SystemName = new SnmpMetric(".1.3.6.1.4.1.4130.2.1.1.5.0", "Summary_SysName_S");

                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric(".1.3.6.1.4.1.4130.2.1.1.6.0", "Summary_SysLocation_S");

                /// <summary>
                /// The only TimeSpan metric in the catalogue, and it names a mapper too, so
                /// ValueMapperType is not limited to enumerations.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricMeaning(MetricValueMeaning.Uptime)]
                [MetricType(MetricValueType.TimeSpan, ValueMapperType = typeof(UptimeMapper))]
                public static readonly SnmpMetric Uptime = new SnmpMetric(".1.3.6.1.4.1.4130.2.1.1.4.0", ".1.3.6.1.4.1.4130.2.1.1.3");

                /// <summary>
                /// Column 6 is never bound on the Summary page; positions jump from 5 (Uptime) to
                /// 7.
                /// </summary>
                [BindDelimitedColumn(7)]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric(".1.3.6.1.4.1.4130.2.1.1.1.0", "Summary_SysDescr_S");

                [BindDelimitedColumn(8)]
                public static readonly SnmpMetric SystemContact = new SnmpMetric(".1.3.6.1.4.1.4130.2.1.1.7.0", "Summary_SysContact_S");

                /// <summary>
                /// The address comes from an IpAddress function rather than an OID, and its value
                /// type is IpAddress.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.IpAddress)]
                public static readonly FunctionMetric SystemIpAddress = new FunctionMetric("Summary_SysIP_S", FunctionMetric.FunctionType.IpAddress);

                /// <summary>
                /// The Telnet, SSH and HTTP flags in columns 10 to 12 all use EnabledStateMapper,
                /// so the three display with the same set of labels.
                /// </summary>
                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
                public static readonly SnmpMetric TelnetEnabled = new SnmpMetric("Summary_TelnetEnabled_D", ".1.3.6.1.4.1.4130.2.1.1.8.0");

                [BindDelimitedColumn(11)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
                public static readonly SnmpMetric SshEnabled = new SnmpMetric("Summary_SSHEnabled_D", ".1.3.6.1.4.1.4130.2.1.1.24.0");

                [BindDelimitedColumn(12)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
                public static readonly SnmpMetric HttpEnabled = new SnmpMetric("Summary_HTTPEnabled_D", ".1.3.6.1.4.1.4130.2.1.1.26.0");
            }

            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric("Configuration_LastPoll_D", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Always yields the fixed text Constants.Messages.NA. ValueMapper uses the same
                /// constant as its default label.
                /// </summary>
                [BindDelimitedColumn(1)]
                public static readonly ConstantMetric HardwareID = new ConstantMetric("Configuration_Hw_Id_S", Constants.Messages.NA);

                /// <summary>
                /// Only the first image version carries the FirmwareVersion meaning. ImageVersion2
                /// shares the Version type without it, and ActiveImage is typed as a number.
                /// </summary>
                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.Version)]
                [MetricMeaning(MetricValueMeaning.FirmwareVersion)]
                public static readonly SnmpMetric ImageVersion1 = new SnmpMetric("Configuration_Image_Version_1_S", ".1.3.6.1.4.1.4130.2.1.1.48.0");

                [BindDelimitedColumn(3)]
                [MetricType(MetricValueType.Version)]
                public static readonly SnmpMetric ImageVersion2 = new SnmpMetric("Configuration_Image_Version_2_S", ".1.3.6.1.4.1.4130.2.1.1.49.0");

                [BindDelimitedColumn(4)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric ActiveImage = new SnmpMetric("Configuration_Active_Image_N", ".1.3.6.1.4.1.4130.2.1.1.47.0");

                [BindDelimitedColumn(5)]
                [MetricMeaning(MetricValueMeaning.SerialNumber)]
                public static readonly SnmpMetric SerialNumber = new SnmpMetric("Configuration_Serial_No_S", ".1.3.6.1.4.1.4130.2.1.1.43.0");

                /// <summary>
                /// On this page columns 6 and 8 are unbound; Encryption takes 7 and NetworkName
                /// takes 9.
                /// </summary>
                [BindDelimitedColumn(7)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
                public static readonly SnmpMetric Encryption = new SnmpMetric("Configuration_Radio_Encryption_S", ".1.3.6.1.4.1.4130.2.1.4.3.0");

                [BindDelimitedColumn(9)]
                public static readonly SnmpMetric NetworkName = new SnmpMetric("Configuration_NETID_Name_S", ".1.3.6.1.4.1.4130.2.1.1.15.0");

                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EnabledStateMapper))]
                [MetricUISetup(UIPage.Configuration, DisplayName = "VLAN Enabled")]
                public static readonly SnmpMetric VLANEnabled = new SnmpMetric("Configuration_VLAN_Enabled_S", ".1.3.6.1.4.1.4130.2.1.1.50.0");

                [BindDelimitedColumn(11)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric RxPower = new SnmpMetric("Configuration_Rx_Power_S", ".1.3.6.1.4.1.4130.2.1.1.11.0");

                [BindDelimitedColumn(12)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FallbackValueMapper))]
                public static readonly SnmpMetric DataRate = new SnmpMetric(".1.3.6.1.4.1.4130.2.2.2.1.24.1", ".1.3.6.1.4.1.4130.2.2.2.1.26.1");

                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AutoTxRateValueMapper))]
                [MetricUISetup(UIPage.Configuration, DisplayName = "Rem to Rem Bridging")]
                public static readonly SnmpMetric RemoteToRemoteBridging = new SnmpMetric("Configuration_R_2_R_Bridging_S", ".1.3.6.1.4.1.4130.2.1.1.17.0");

                /// <summary>
                /// Columns 14 to 16 are unbound; the page resumes here at 17.
                /// </summary>
                [BindDelimitedColumn(17)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(StandardValueMapper))]
                public static readonly SnmpMetric DwellTime = new SnmpMetric(".1.3.6.1.4.1.4130.2.1.1.13.0", ".1.3.6.1.4.1.4130.2.1.1.13.1");

                [BindDelimitedColumn(18)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric EthernetRateLimit = new SnmpMetric(".1.3.6.1.4.1.4130.2.1.1.14.0", ".1.3.6.1.4.1.4130.2.1.1.0");

                [BindDelimitedColumn(19)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric VLANID_Mgmt = new SnmpMetric(".1.3.6.1.4.1.4130.2.1.1.28.1", ".1.3.6.1.4.1.4130.2.1.1.16.0");

                [BindDelimitedColumn(20)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric VLANID_Data = new SnmpMetric(".1.3.6.1.4.1.4130.2.1.1.28.2", ".1.3.6.1.4.1.4130.2.1.4.9.0");

                [BindDelimitedColumn(21)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ThresholdCodeMapper))]
                public static readonly SnmpMetric BeaconPeriod = new SnmpMetric(".1.3.6.1.4.1.4130.2.1.4.4.0", ".1.3.6.1.4.1.4130.2.1.1.10.0");

                [BindDelimitedColumn(22)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric HopPatternSeed = new SnmpMetric(".1.3.6.1.4.1.4130.2.1.1.22.0", ".1.3.6.1.4.1.4130.2.1.1.12.0");

                /// <summary>
                /// A table metric typed by MdsINetEndpointTable at column 23. Columns 24 and 25
                /// stay unbound before SNMPSupport at 26.
                /// </summary>
                [BindDelimitedColumn(23)]
                public static readonly SnmpTableMetric<MdsINetEndpointTable> Endpoint = new SnmpTableMetric<MdsINetEndpointTable>(".1.3.6.1.4.1.4130.2.1.1.17", ".1.3.6.1.4.1.4130.2.1.1.12", false);

                [BindDelimitedColumn(26)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FilterValueMapper))]
                public static readonly SnmpMetric SNMPSupport = new SnmpMetric(".1.3.6.1.4.1.4130.2.1.1.37.0", ".1.3.6.1.4.1.4130.2.1.1.38.0");

                [BindDelimitedColumn(27)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ErrorCodeMapper2))]
                public static readonly SnmpMetric RemoteDataRate = new SnmpMetric(".1.3.6.1.4.1.4130.2.1.1.16.0", ".1.3.6.1.4.1.4130.2.2.2.1.14.1");
            }

            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric PerformanceLastPoll = new FunctionMetric("Performance_LastPoll_D", FunctionMetric.FunctionType.Timestamp);

                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.Numeric)]
                [MetricMeaning(MetricValueMeaning.RSSI)]
                public static readonly SnmpMetric RSSI = new SnmpMetric("Performance_RSSI_S", ".1.3.6.1.4.1.4130.2.1.1.9.0");

                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.Numeric)]
                [MetricMeaning(MetricValueMeaning.SNR)]
                public static readonly SnmpMetric SNR = new SnmpMetric("Performance_SNR_S", ".1.3.6.1.4.1.4130.2.1.1.33.0");

                /// <summary>
                /// This MetricUISetup sets only DisplayName; the page comes from the Performance
                /// class attribute.
                /// </summary>
                [BindDelimitedColumn(3)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "RF Output")]
                public static readonly SnmpMetric RFOutput = new SnmpMetric("Performance_RF_Output_S", ".1.3.6.1.4.1.4130.2.1.1.39.0");

                /// <summary>
                /// The same OID string is passed as both arguments. InterfacesTable's column
                /// constants IfInUcastPkts and IfOutUcastPkts feed the composite fields below.
                /// Column 4 is unbound on this page.
                /// </summary>
                [BindDelimitedColumn(5)]
                public static readonly SnmpTableMetric<InterfacesTable> Interfaces = new SnmpTableMetric<InterfacesTable>(".1.3.6.1.2.1.2.2.1", ".1.3.6.1.2.1.2.2.1", false);

                /// <summary>
                /// Combines a metric name, the inbound unicast packet column of InterfacesTable and
                /// a data-rate name. Eth0_In and Wlan0_In pass the same column and differ only in
                /// their two name strings.
                /// </summary>
                [BindDelimitedColumn(7)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly CompositeMetricField Eth0_In = new CompositeMetricField("Performance_Eth0_In_N", InterfacesTable.IfInUcastPkts, "Performance_ETH0_DataRate_N");

                /// <summary>
                /// Holds a reference to Eth0_In. C# runs static initializers in declaration order,
                /// so this line must stay below Eth0_In or it receives null. The same rule applies
                /// to every _Prev field and its source.
                /// </summary>
                [BindDelimitedColumn(8)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "Eth0 In prev./% change")]
                public static readonly PreviousValueMetric Eth0_In_Prev = new PreviousValueMetric("Performance_Eth0_In_Prev_N", Eth0_In);

                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly CompositeMetricField Eth0_Out = new CompositeMetricField("Performance_Eth0_Out_N", InterfacesTable.IfOutUcastPkts, "Performance_ETH0_DataRate_N");

                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "Eth0 Out prev./% change")]
                public static readonly PreviousValueMetric Eth0_Out_Prev = new PreviousValueMetric("Performance_Eth0_Out_Prev_N", Eth0_Out);

                [BindDelimitedColumn(11)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly CompositeMetricField Wlan0_In = new CompositeMetricField("Performance_Wlan0_In_N", InterfacesTable.IfInUcastPkts, "Performance_WLAN0_DataRate_N");

                [BindDelimitedColumn(12)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "Wlan0 In prev./% change")]
                public static readonly PreviousValueMetric Wlan0_In_Prev = new PreviousValueMetric("Performance_Wlan0_In_Prev_N", Wlan0_In);

                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly CompositeMetricField Wlan0_Out = new CompositeMetricField("Performance_Wlan0_Out_N", InterfacesTable.IfOutUcastPkts, "Performance_WLAN0_DataRate_N");

                [BindDelimitedColumn(14)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "Wlan0 Out prev./% change")]
                public static readonly PreviousValueMetric Wlan0_Out_Prev = new PreviousValueMetric("Performance_Wlan0_Out_Prev_N", Wlan0_Out);

                /// <summary>
                /// Declared after the column 14 field but bound to column 6, so the attribute
                /// argument, not field order, gives the position.
                /// </summary>
                [BindDelimitedColumn(6)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric RemotesCount = new SnmpMetric(".1.3.6.1.4.1.4130.2.2.2.1.1.1", ".1.3.6.1.4.1.4130.2.1.1.17.1");

                /// <summary>
                /// Fills column 15, directly after Wlan0_Out_Prev at 14.
                /// </summary>
                [BindDelimitedColumn(15)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric RemotesCountMax = new SnmpMetric(".1.3.6.1.4.1.4130.2.2.2.1.14.1", ".1.3.6.1.4.1.4130.2.1.1.12.1");

                /// <summary>
                /// A custom metric built from a name alone. Columns 16 to 39 are unbound on this
                /// page.
                /// </summary>
                [BindDelimitedColumn(40)]
                public static readonly CustomMetric ConnectedRemotes = new CustomMetric("Performance_Connected_Remotes_Parsed");

                /// <summary>
                /// Column 50 is the highest position in the catalogue; columns 41 to 49 are
                /// unbound.
                /// </summary>
                [BindDelimitedColumn(50)]
                public static readonly SnmpTableMetric<MdsINetRemoteTable> Remotes = new SnmpTableMetric<MdsINetRemoteTable>(".1.3.6.1.4.1.4130.2.2.2.1", ".1.3.6.1.4.1.4130.2.1.1.12.1", false);
            }
        }
    }
}
