/*
 * Declares a device's SNMP metrics as static read-only fields, grouped into three nested static
 * classes whose MetricUISetup attribute puts each group on the Configuration, Performance or
 * Summary page. Each field is a metric object built from one of three inputs: two OID strings, an
 * OID and a constant, or an OID and a function kind. Its attributes give its column in a delimited
 * record, its value type, an optional value mapper type and, for some fields, a meaning or
 * constraint marker. There are no methods or instance state. The only code that runs is the field
 * initializers, which the runtime executes once per nested class when that class is first used.
 */
using System;
using System.ComponentModel;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Devices.v2.Objects.FreeWave;
using NLog;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// The Tag attribute holds an OID string written with a leading dot, a form none of the metric
    /// OIDs below use. The class adds no overrides or members beyond the nested Metrics classes, so
    /// its runtime behavior is that of SnmpDevice.
    /// </summary>
    [Tag(".1.3.6.1.4.1.29956")]
    public class FreeWaveWP201Device : SnmpDevice
    {
        #region Metrics

        /// <summary>
        /// Metrics is only a container. Each of its three page classes numbers its own columns
        /// starting from 0, so a column number identifies a field only together with the page class
        /// that declares it.
        /// </summary>
        public static class Metrics
        {

            #region Configuration

            /// <summary>
            /// Configuration columns run 0, 2, 3 and 4, then 10 to 49 for the per-band radio
            /// settings, then 150, 151 and 160 for the tables. Columns 1 and 5 to 9 are not
            /// assigned, and every number in this class is distinct, so a new field needs a number
            /// not yet taken here.
            /// </summary>
            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {

                /// <summary>
                /// Every page class opens with a Timestamp FunctionMetric at column 0 marked
                /// PollTimestamp. Here and on the Performance page its OID comes from
                /// StringTable.ToOid with a numeric key; Summary uses a literal OID string instead.
                /// </summary>
                [MetricType(MetricValueType.DateTime), MetricMeaning(MetricValueMeaning.PollTimestamp), BindDelimitedColumn(0)]
                public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric(StringTable.ToOid(199454166), FunctionMetric.FunctionType.Timestamp);
                /// <summary>
                /// FWVersion's first OID ends in .0, the SNMP suffix for a scalar instance, while
                /// its second ends in .1 under a different 12993 subtree. The two OIDs of one
                /// SnmpMetric therefore need not share a branch.
                /// </summary>
                [BindDelimitedColumn(2), MetricUISetup(DisplayName = "Firmware Version"), MetricType(MetricValueType.Version), MetricMeaning(MetricValueMeaning.FirmwareVersion)]
                public static readonly SnmpMetric FWVersion = new SnmpMetric("1.3.6.1.4.1.12993.1.1.1.1.0", "1.3.6.1.4.1.12993.2.1.1.1.1.6.1");
                [MetricUISetup(DisplayName = "Wireless MAC Address"), BindDelimitedColumn(3), MetricType(MetricValueType.MACAddress)]
                public static readonly SnmpMetric WirelessMACAddress = new SnmpMetric("1.3.6.1.4.1.12993.2.1.1.1.1.12.1", "1.3.6.1.4.1.12993.2.1.1.1.1.8.1");
                /// <summary>
                /// GreenPowerSetting names AutoTxRateValueMapper, the same mapper type that nine
                /// other fields in this class name. Changing the mapper type on one field leaves
                /// the others untouched.
                /// </summary>
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AutoTxRateValueMapper)), BindDelimitedColumn(4)]
                public static readonly SnmpMetric GreenPowerSetting = new SnmpMetric("1.3.6.1.4.1.12993.2.1.4.1.1.2.1", "1.3.6.1.4.1.12993.2.1.4.1.1.1.1");
                /// <summary>
                /// The 2.4 band settings take columns 10 to 29, and the 5.8 band repeats the same
                /// twenty settings at 30 to 49, so each 5.8 column is its 2.4 counterpart plus 20:
                /// ChannelMode2_4 is 11 and ChannelMode5_8 is 31. Most of their OIDs differ in one
                /// arc, 12993.3.1.1.1.1.x.1 for 2.4 against 12993.3.1.1.1.2.x.1 for 5.8. Both bands
                /// use the same DisplayName text, so only the field name and column tell the bands
                /// apart. Mode2_4 names its mapper with a fully qualified type name.
                /// </summary>
                [BindDelimitedColumn(10), MetricUISetup(DisplayName = "Mode"), MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(JALVATRA.RadioTools.Devices.v2.Mappers.FreeWave.Mode2_4GMapper))]
                public static readonly SnmpMetric Mode2_4 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.2.1", "1.3.6.1.4.1.12993.3.1.1.1.1.1.1");
                [BindDelimitedColumn(11), MetricUISetup(DisplayName = "Channel Mode"), MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(LevelValueMapper))]
                public static readonly SnmpMetric ChannelMode2_4 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.3.1", "1.3.6.1.4.1.12993.3.1.1.1.1.4.1");
                [BindDelimitedColumn(12), MetricUISetup(DisplayName = "Operational Mode"), MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(OperationalModeMapper))]
                public static readonly SnmpMetric OperationalMode2_4 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.5.1", "1.3.6.1.4.1.12993.3.1.1.1.1.6.1");
                [BindDelimitedColumn(13), MetricUISetup(DisplayName = "Channel Frequency"), MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric ChannelFreq2_4 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.7.1", "1.3.6.1.4.1.12993.3.1.1.1.1.8.1");
                [MetricUISetup(DisplayName = "Extension Channel"), MetricType(MetricValueType.Numeric), BindDelimitedColumn(14)]
                public static readonly SnmpMetric ExtensionChannel2_4 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.9.1", "1.3.6.1.4.1.12993.3.1.1.1.1.10.1");
                [BindDelimitedColumn(15), MetricUISetup(DisplayName = "Transmit Power"), MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric TransmitPower2_4 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.11.1", "1.3.6.1.4.1.12993.3.1.1.1.1.12.1");
                [BindDelimitedColumn(16), MetricUISetup(DisplayName = "Client Limit Enabled"), MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AutoTxRateValueMapper))]
                public static readonly SnmpMetric ClientLimitEnabled2_4 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.13.1", "1.3.6.1.4.1.12993.3.1.1.1.1.14.1");
                [BindDelimitedColumn(17), MetricUISetup(DisplayName = "Maximum Clients"), MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric MaxClients2_4 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.15.1", "1.3.6.1.4.1.12993.3.1.1.1.1.16.1");
                /// <summary>
                /// Aggregation2_4's first OID sits under 12993.2.2.2, outside the 12993.3.1.1.1.1
                /// branch that the other nineteen 2.4 settings draw both of their OIDs from. Its
                /// 5.8 counterpart at column 38 is a ConstantMetric.
                /// </summary>
                [MetricUISetup(DisplayName = "Aggregation"), MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AutoTxRateValueMapper)), BindDelimitedColumn(18)]
                public static readonly SnmpMetric Aggregation2_4 = new SnmpMetric("1.3.6.1.4.1.12993.2.2.2.1.1.31.1", "1.3.6.1.4.1.12993.3.1.1.1.1.17.1");
                /// <summary>
                /// The order of the two OIDs is set per field. MeshSSID2_4 lists arc 19 before arc
                /// 18, while ChannelFreq2_4 lists 7 before 8, so the pattern of one field cannot be
                /// carried over to the next when adding a field.
                /// </summary>
                [BindDelimitedColumn(19), MetricUISetup(DisplayName = "Mesh SSID")]
                public static readonly SnmpMetric MeshSSID2_4 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.19.1", "1.3.6.1.4.1.12993.3.1.1.1.1.18.1");
                [BindDelimitedColumn(20), MetricUISetup(DisplayName = "Mesh Security Auth"), MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ExtendedCodeMapper2))]
                public static readonly SnmpMetric MeshSecurityAuth2_4 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.21.1", "1.3.6.1.4.1.12993.3.1.1.1.1.20.1");
                /// <summary>
                /// Columns 21 to 29 form the guest group (enable flag, addressing, SSID, hide flag
                /// and security), mirrored at 41 to 49 for 5.8. Within it, columns 22 to 26 are
                /// typed IpAddress.
                /// </summary>
                [BindDelimitedColumn(21), MetricUISetup(DisplayName = "Guest Enabled"), MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AutoTxRateValueMapper))]
                public static readonly SnmpMetric Guest2_4__Enabled = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.25.1", "1.3.6.1.4.1.12993.3.1.1.1.1.22.1");
                [BindDelimitedColumn(22), MetricUISetup(DisplayName = "Guest Host IP"), MetricType(MetricValueType.IpAddress)]
                public static readonly SnmpMetric Guest2_4__HostIP = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.27.1", "1.3.6.1.4.1.12993.3.1.1.1.1.24.1");
                [BindDelimitedColumn(23), MetricUISetup(DisplayName = "Guest Netmask"), MetricType(MetricValueType.IpAddress)]
                public static readonly SnmpMetric Guest2_4__Netmask = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.29.1", "1.3.6.1.4.1.12993.3.1.1.1.1.28.1");
                [MetricUISetup(DisplayName = "Guest DHCP Start IP"), MetricType(MetricValueType.IpAddress), BindDelimitedColumn(24)]
                public static readonly SnmpMetric Guest2_4__DHCPStartIP = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.31.1", "1.3.6.1.4.1.12993.3.1.1.1.1.32.1");
                [BindDelimitedColumn(25), MetricUISetup(DisplayName = "Guest DHCP Stop IP"), MetricType(MetricValueType.IpAddress)]
                public static readonly SnmpMetric Guest2_4__DHCPStopIP = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.33.1", "1.3.6.1.4.1.12993.3.1.1.1.1.34.1");
                [MetricUISetup(DisplayName = "Guest WINS IP"), BindDelimitedColumn(26), MetricType(MetricValueType.IpAddress)]
                public static readonly SnmpMetric Guest2_4__WINSIP = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.35.1", "1.3.6.1.4.1.12993.3.1.1.1.1.36.1");
                [BindDelimitedColumn(27), MetricUISetup(DisplayName = "Guest SSID")]
                public static readonly SnmpMetric Guest2_4__SSID = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.37.1", "1.3.6.1.4.1.12993.3.1.1.1.1.38.1");
                [MetricUISetup(DisplayName = "Guest Hide SSID"), MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AutoTxRateValueMapper)), BindDelimitedColumn(28)]
                public static readonly SnmpMetric Guest2_4__HideSSID = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.39.1", "1.3.6.1.4.1.12993.3.1.1.1.1.40.1");
                [BindDelimitedColumn(29), MetricUISetup(DisplayName = "Guest Security Auth"), MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AutoTxRateValueMapper))]
                public static readonly SnmpMetric Guest2_4__Security = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.1.41.1", "1.3.6.1.4.1.12993.3.1.1.1.1.42.1");
                /// <summary>
                /// In each band the Mode and Channel Mode fields name their own mapper types:
                /// PowerValueMapper and AntennaCodeMapper here, against Mode2_4GMapper and
                /// LevelValueMapper at columns 10 and 11. The same setting can therefore be mapped
                /// differently per band.
                /// </summary>
                [BindDelimitedColumn(30), MetricUISetup(DisplayName = "Mode"), MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PowerValueMapper))]
                public static readonly SnmpMetric Mode5_8 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.2.1", "1.3.6.1.4.1.12993.3.1.1.1.2.1.1");
                [BindDelimitedColumn(31), MetricUISetup(DisplayName = "Channel Mode"), MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AntennaCodeMapper))]
                public static readonly SnmpMetric ChannelMode5_8 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.3.1", "1.3.6.1.4.1.12993.3.1.1.1.2.4.1");
                [BindDelimitedColumn(32), MetricUISetup(DisplayName = "Operational Mode"), MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(OperationalModeMapper))]
                public static readonly SnmpMetric OperationalMode5_8 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.5.1", "1.3.6.1.4.1.12993.3.1.1.1.2.6.1");
                [MetricUISetup(DisplayName = "Channel Frequency"), MetricType(MetricValueType.Numeric), BindDelimitedColumn(33)]
                public static readonly SnmpMetric ChannelFreq5_8 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.7.1", "1.3.6.1.4.1.12993.3.1.1.1.2.8.1");
                [MetricUISetup(DisplayName = "Extension Channel"), MetricType(MetricValueType.Numeric), BindDelimitedColumn(34)]
                public static readonly SnmpMetric ExtensionChannel5_8 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.9.1", "1.3.6.1.4.1.12993.3.1.1.1.2.10.1");
                /// <summary>
                /// TransmitPower5_8 is a ConstantMetric built from an OID and Messages.NA. Its 2.4
                /// counterpart at column 15 is an SnmpMetric built from two OIDs.
                /// </summary>
                [BindDelimitedColumn(35), MetricUISetup(DisplayName = "Transmit Power"), MetricType(MetricValueType.Numeric)]
                public static readonly ConstantMetric TransmitPower5_8 = new ConstantMetric("1.3.6.1.4.1.12993.3.1.1.1.2.11.1", Messages.NA);
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AutoTxRateValueMapper)), BindDelimitedColumn(36), MetricUISetup(DisplayName = "Client Limit Enabled")]
                public static readonly SnmpMetric ClientLimitEnabled5_8 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.13.1", "1.3.6.1.4.1.12993.3.1.1.1.2.12.1");
                [BindDelimitedColumn(37), MetricUISetup(DisplayName = "Maximum Clients"), MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric MaxClients5_8 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.15.1", "1.3.6.1.4.1.12993.3.1.1.1.2.16.1");
                /// <summary>
                /// Aggregation5_8 is likewise a ConstantMetric around Messages.NA. It declares no
                /// MetricType, unlike Aggregation2_4 at column 18.
                /// </summary>
                [BindDelimitedColumn(38), MetricUISetup(DisplayName = "Aggregation")]
                public static readonly ConstantMetric Aggregation5_8 = new ConstantMetric("1.3.6.1.4.1.12993.3.1.1.1.2.17.1", Messages.NA);
                [BindDelimitedColumn(39), MetricUISetup(DisplayName = "Mesh SSID")]
                public static readonly SnmpMetric MeshSSID5_8 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.19.1", "1.3.6.1.4.1.12993.3.1.1.1.2.18.1");
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ExtendedCodeMapper2)), BindDelimitedColumn(40), MetricUISetup(DisplayName = "Mesh Security Auth")]
                public static readonly SnmpMetric MeshSecurityAuth5_8 = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.21.1", "1.3.6.1.4.1.12993.3.1.1.1.2.20.1");
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AutoTxRateValueMapper)), BindDelimitedColumn(41), MetricUISetup(DisplayName = "Guest Enabled")]
                public static readonly SnmpMetric Guest5_8__Enabled = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.25.1", "1.3.6.1.4.1.12993.3.1.1.1.2.22.1");
                [MetricType(MetricValueType.IpAddress), BindDelimitedColumn(42), MetricUISetup(DisplayName = "Guest Host IP")]
                public static readonly SnmpMetric Guest5_8__HostIP = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.27.1", "1.3.6.1.4.1.12993.3.1.1.1.2.24.1");
                [MetricUISetup(DisplayName = "Guest Netmask"), BindDelimitedColumn(43), MetricType(MetricValueType.IpAddress)]
                public static readonly SnmpMetric Guest5_8__Netmask = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.29.1", "1.3.6.1.4.1.12993.3.1.1.1.2.28.1");
                [BindDelimitedColumn(44), MetricUISetup(DisplayName = "Guest DHCP Start IP"), MetricType(MetricValueType.IpAddress)]
                public static readonly SnmpMetric Guest5_8__DHCPStartIP = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.31.1", "1.3.6.1.4.1.12993.3.1.1.1.2.32.1");
                [MetricType(MetricValueType.IpAddress), MetricUISetup(DisplayName = "Guest DHCP Stop IP"), BindDelimitedColumn(45)]
                public static readonly SnmpMetric Guest5_8__DHCPStopIP = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.33.1", "1.3.6.1.4.1.12993.3.1.1.1.2.34.1");
                [MetricUISetup(DisplayName = "Guest WINS IP"), MetricType(MetricValueType.IpAddress), BindDelimitedColumn(46)]
                public static readonly SnmpMetric Guest5_8__WINSIP = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.35.1", "1.3.6.1.4.1.12993.3.1.1.1.2.36.1");
                [BindDelimitedColumn(47), MetricUISetup(DisplayName = "Guest SSID")]
                public static readonly SnmpMetric Guest5_8__SSID = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.37.1", "1.3.6.1.4.1.12993.3.1.1.1.2.38.1");
                [BindDelimitedColumn(48), MetricUISetup(DisplayName = "Guest Hide SSID"), MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AutoTxRateValueMapper))]
                public static readonly SnmpMetric Guest5_8__HideSSID = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.39.1", "1.3.6.1.4.1.12993.3.1.1.1.2.40.1");
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AutoTxRateValueMapper)), BindDelimitedColumn(49), MetricUISetup(DisplayName = "Guest Security Auth")]
                public static readonly SnmpMetric Guest5_8__Security = new SnmpMetric("1.3.6.1.4.1.12993.3.1.1.1.2.41.1", "1.3.6.1.4.1.12993.3.1.1.1.2.42.1");
                /// <summary>
                /// The table metrics sit at 150, 151 and 160, well clear of the scalar columns, and
                /// each type argument is the table class for its rows. For Wlan2_4 the second OID
                /// is the first plus one more arc, .20.
                /// </summary>
                [BindDelimitedColumn(150)]
                public static readonly SnmpTableMetric<FreeWaveWlanTable> Wlan2_4 = new SnmpTableMetric<FreeWaveWlanTable>("1.3.6.1.4.1.12993.2.2.1.1.1", "1.3.6.1.4.1.12993.2.2.1.1.1.20", false);
                [BindDelimitedColumn(151)]
                public static readonly SnmpTableMetric<FreeWaveWlan58Table> Wlan5_8 = new SnmpTableMetric<FreeWaveWlan58Table>("1.3.6.1.4.1.12993.3.1.1.1.2.2.1", "1.3.6.1.4.1.12993.3.1.1.1.2.20", false);
                /// <summary>
                /// For Interfaces the second OID likewise extends the first, here by .11. All three
                /// table metrics pass false as their last argument.
                /// </summary>
                [BindDelimitedColumn(160)]
                public static readonly SnmpTableMetric<InterfacesTable> Interfaces = new SnmpTableMetric<InterfacesTable>("1.3.6.1.4.1.12993.2.1.3.1.1", "1.3.6.1.4.1.12993.2.1.3.1.1.11", false);
            }

            #endregion

            #region performance

            /// <summary>
            /// Performance holds five fields at columns 0 to 4, with no gaps.
            /// </summary>
            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                [BindDelimitedColumn(0), MetricType(MetricValueType.DateTime), MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric PerformanceLastPoll = new FunctionMetric(StringTable.ToOid(199454974), FunctionMetric.FunctionType.Timestamp);
                /// <summary>
                /// CPUUtilization is the only field on this page that names a value mapper type,
                /// RemainderPercentMapper, next to its % display unit. MemoryAvailable is shown in
                /// bytes.
                /// </summary>
                [BindDelimitedColumn(1), MetricUISetup(DisplayName = "CPU Utilization", DisplayUnits = "%"), MetricType(MetricValueType.Numeric, ValueMapperType = typeof(RemainderPercentMapper))]
                public static readonly SnmpMetric CPUUtilization = new SnmpMetric("1.3.6.1.4.1.12993.2.1.2.1.1.3.1", "1.3.6.1.4.1.12993.2.1.2.1.1.2.1");
                [MetricUISetup(DisplayName = "Memory Available", DisplayUnits = "bytes"), BindDelimitedColumn(2), MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric MemoryAvailable = new SnmpMetric("1.3.6.1.4.1.12993.2.1.2.1.1.5.1", "1.3.6.1.4.1.12993.2.1.2.1.1.4.1");
                /// <summary>
                /// The two mesh RSSI fields end their OIDs in .2 and .3 rather than the .1 used by
                /// the CPU and memory fields. That picks different instances within the same
                /// 12993.2.1.2.1.1 branch. Both carry the RSSI meaning and dBm units.
                /// </summary>
                [BindDelimitedColumn(3), MetricUISetup(DisplayName = "2.4 Mesh RSSI", DisplayUnits = "dBm"), MetricType(MetricValueType.Numeric), MetricMeaning(MetricValueMeaning.RSSI)]
                public static readonly SnmpMetric MeshRSSI2_4 = new SnmpMetric("1.3.6.1.4.1.12993.2.1.2.1.1.7.2", "1.3.6.1.4.1.12993.2.1.2.1.1.6.2");
                [MetricUISetup(DisplayName = "5.8 Mesh RSSI", DisplayUnits = "dBm"), BindDelimitedColumn(4), MetricType(MetricValueType.Numeric), MetricMeaning(MetricValueMeaning.RSSI)]
                public static readonly SnmpMetric MeshRSSI5_8 = new SnmpMetric("1.3.6.1.4.1.12993.2.1.2.1.1.11.3", "1.3.6.1.4.1.12993.2.1.2.1.1.10.3");
            }

            #endregion

            #region Summary

            /// <summary>
            /// Summary columns run 0 to 5 and 7 to 11, and column 6 is not assigned.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                [MetricType(MetricValueType.DateTime), MetricMeaning(MetricValueMeaning.PollTimestamp), BindDelimitedColumn(0)]
                public static readonly FunctionMetric SummaryLastPoll = new FunctionMetric("1.3.6.1.4.1.12993.10.1.6.1.0", FunctionMetric.FunctionType.Timestamp);
                /// <summary>
                /// DeviceModel is a ConstantMetric whose value is the literal string WP201 passed
                /// here. It is marked with the DeviceModel meaning.
                /// </summary>
                [MetricMeaning(MetricValueMeaning.DeviceModel), BindDelimitedColumn(1)]
                public static readonly ConstantMetric DeviceModel = new ConstantMetric("1.3.6.1.4.1.12993.1.1.1.1.0", "WP201");
                [BindDelimitedColumn(2)]
                public static readonly SnmpMetric DeviceFunction = new SnmpMetric("1.3.6.1.4.1.12993.2.1.1.1.1.1.1", "1.3.6.1.4.1.12993.10.1.9.1.0");
                /// <summary>
                /// Four Summary fields carry the argument-free MetricConstraint marker: SystemName,
                /// SystemLocation, SystemDescription and SystemContact, at columns 3, 4, 7 and 8.
                /// </summary>
                [MetricConstraint, BindDelimitedColumn(3)]
                public static readonly SnmpMetric SystemName = new SnmpMetric("1.3.6.1.4.1.12993.10.1.9.2.0", "1.3.6.1.4.1.12993.2.1.1.1.1.2.1");
                [BindDelimitedColumn(4), MetricConstraint]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric("1.3.6.1.4.1.12993.10.1.9.5.0", "1.3.6.1.4.1.12993.10.1.9.4.0");
                /// <summary>
                /// SystemUptime is typed TimeSpan and carries the Uptime meaning. Its second OID,
                /// ending in .3.1, is also the OID given to the IPAddress FunctionMetric at column
                /// 9.
                /// </summary>
                [BindDelimitedColumn(5), MetricType(MetricValueType.TimeSpan), MetricMeaning(MetricValueMeaning.Uptime)]
                public static readonly SnmpMetric SystemUptime = new SnmpMetric("1.3.6.1.4.1.12993.2.1.1.1.1.4.1", "1.3.6.1.4.1.12993.2.1.1.1.1.3.1");
                [BindDelimitedColumn(7), MetricConstraint]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric("1.3.6.1.4.1.12993.10.1.9.7.0", "1.3.6.1.4.1.12993.10.1.9.1.0");
                [MetricConstraint, BindDelimitedColumn(8)]
                public static readonly SnmpMetric SystemContact = new SnmpMetric("1.3.6.1.4.1.12993.10.1.9.3.0", "1.3.6.1.4.1.12993.10.1.9.6.0");
                /// <summary>
                /// IPAddress is built the same way as the column 0 poll timestamps, a
                /// FunctionMetric from one OID, but with the IpAddress function kind instead of
                /// Timestamp.
                /// </summary>
                [MetricType(MetricValueType.IpAddress), BindDelimitedColumn(9)]
                public static readonly FunctionMetric IPAddress = new FunctionMetric("1.3.6.1.4.1.12993.2.1.1.1.1.3.1", FunctionMetric.FunctionType.IpAddress);
                /// <summary>
                /// HttpEnabled and SshEnabled, the last two Summary columns, are the only
                /// Boolean-typed fields across all three page classes.
                /// </summary>
                [MetricType(MetricValueType.Boolean), BindDelimitedColumn(10)]
                public static readonly SnmpMetric HttpEnabled = new SnmpMetric("1.3.6.1.4.1.12993.2.1.1.1.1.13.1", "1.3.6.1.4.1.12993.2.1.4.1.1.10.1");
                [BindDelimitedColumn(11), MetricType(MetricValueType.Boolean)]
                public static readonly SnmpMetric SshEnabled = new SnmpMetric("1.3.6.1.4.1.12993.2.1.4.1.1.12.1", "1.3.6.1.4.1.12993.2.1.4.1.1.11.1");
            }

            #endregion

        }

        #endregion

    }
}
