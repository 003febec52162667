/*
 * Declares what an SNMP-polled device type reports, as a catalogue of static fields rather than
 * code that runs. IntrepidDevice derives from SnmpDevice and adds no behaviour of its own. Its
 * nested Metrics class splits the fields into three static groups, Configuration, Performance and
 * Summary, and marks each group with its UI page. Every field pairs a metric object built from
 * StringTable.ToOid values with a BindDelimitedColumn index, and some fields add a value type, a
 * meaning, a value mapper or a display name or units. The fields are read-only and are set once by
 * each group's static initialization, so no call order is needed.
 */
using System;
using System.Linq;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// The five Tag attributes attach literal OID strings to the class, all under the standard SNMP
    /// private enterprises arc (.1.3.6.1.4.1) with a shared .29612.20 prefix. They are not in
    /// sorted order. The pairs .3.1.1/.3.1.2 and .6.1.1/.6.1.2 differ only in their final
    /// component.
    /// </summary>
    [Tag(".1.3.6.1.4.1.29612.20.3.1.2")]
    [Tag(".1.3.6.1.4.1.29612.20.5.1.2")]
    [Tag(".1.3.6.1.4.1.29612.20.6.1.1")]
    [Tag(".1.3.6.1.4.1.29612.20.6.1.2")]
    [Tag(".1.3.6.1.4.1.29612.20.3.1.1")]
    public class IntrepidDevice : SnmpDevice
    {
        /// <summary>
        /// Takes no arguments and has an empty body, so constructing the type only runs
        /// SnmpDevice's parameterless constructor, which C# calls implicitly.
        /// </summary>
        public IntrepidDevice(){}

        // =============================================
        // Metric classes
        // each class is made from a collection of metrics
        // =============================================

        public static class Metrics
        {
            // -------------------------------------------
            // --- CONFIGURATION
            // -------------------------------------------
            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                /// <summary>
                /// Column 0 of this group is a FunctionMetric of type Timestamp, not an SNMP read.
                /// It is typed DateTime and carries the PollTimestamp meaning. Performance and
                /// Summary open their column 0 with the same pattern.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                public static readonly FunctionMetric ConfigurationLastPoll =
                    new FunctionMetric(StringTable.ToOid(199454166), FunctionMetric.FunctionType.Timestamp);


                /// <summary>
                /// Every SnmpMetric in this file gets both constructor arguments from
                /// StringTable.ToOid rather than OID literals. The identifiers actually polled can
                /// therefore only be checked through StringTable.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricMeaning(MetricValueMeaning.SerialNumber)]
                public static readonly SnmpMetric SerialNumber = new SnmpMetric(
                        StringTable.ToOid(199484269),
                        StringTable.ToOid(199394778));

                /// <summary>
                /// Typed Numeric and given a DisplayName, but, unlike ODU_TxPower or Frequency, no
                /// DisplayUnits.
                /// </summary>
                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "Eth Max Throughput")]
                public static readonly SnmpMetric EthernetMaxThroughput = new SnmpMetric(
                        StringTable.ToOid(199394608),
                        StringTable.ToOid(199394582));

                /// <summary>
                /// Column numbers jump here from 2 to 7, and this group also leaves 16 and 35 to 39
                /// unbound. BindDelimitedColumn indices are fixed positions, not a running count,
                /// so a new field needs an index checked against the rest of its group.
                /// </summary>
                [BindDelimitedColumn(7)]
                public static readonly SnmpMetric RadioVersion = new SnmpMetric(
                        StringTable.ToOid(199394668),
                        StringTable.ToOid(199394648));

                /// <summary>
                /// RadioVersion, ProductVersion and HardwareVersion carry no MetricType.
                /// SoftwareVersion at column 10 is the only one typed Version and marked with the
                /// FirmwareVersion meaning.
                /// </summary>
                [BindDelimitedColumn(8)]
                public static readonly SnmpMetric ProductVersion = new SnmpMetric(
                        StringTable.ToOid(199394486),
                        StringTable.ToOid(199394460));

                [BindDelimitedColumn(9)]
                public static readonly SnmpMetric HardwareVersion = new SnmpMetric(
                        StringTable.ToOid(199394554),
                        StringTable.ToOid(199394531));

                [BindDelimitedColumn(10)]
                [MetricMeaning(MetricValueMeaning.FirmwareVersion)]
                [MetricType(MetricValueType.Version)]
                public static readonly SnmpMetric SoftwareVersion = new SnmpMetric(
                        StringTable.ToOid(199484164),
                        StringTable.ToOid(199394366));

                [BindDelimitedColumn(11)]
                public static readonly SnmpMetric LinkName = new SnmpMetric(
                        StringTable.ToOid(199394325),
                        StringTable.ToOid(199394309));

                /// <summary>
                /// The ODU address, mask and gateway fields at columns 12 to 14 set no MetricType,
                /// so nothing here types them as addresses or numbers.
                /// </summary>
                [BindDelimitedColumn(12)]
                public static readonly SnmpMetric ODU_IpAddress = new SnmpMetric(
                        StringTable.ToOid(199394400),
                        StringTable.ToOid(199394383));

                [BindDelimitedColumn(13)]
                public static readonly SnmpMetric ODU_NetworkMask = new SnmpMetric(
                        StringTable.ToOid(199395242),
                        StringTable.ToOid(199395216));

                [BindDelimitedColumn(14)]
                public static readonly SnmpMetric ODU_DefaultGateway = new SnmpMetric(
                        StringTable.ToOid(199395311),
                        StringTable.ToOid(199395286));

                /// <summary>
                /// This is the only dBm-labelled field in the file, and it is typed Numeric so the
                /// unit sits on a numeric value.
                /// </summary>
                [BindDelimitedColumn(15)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "dBm")]
                public static readonly SnmpMetric ODU_TxPower = new SnmpMetric(
                        StringTable.ToOid(199395117),
                        StringTable.ToOid(199395102));

                [BindDelimitedColumn(17)]
                public static readonly SnmpMetric ODU_SSID = new SnmpMetric(
                        StringTable.ToOid(199395189),
                        StringTable.ToOid(199395178));

                /// <summary>
                /// Columns 18, 20, 21, 25, 27 and 33 in this group are Enumeration fields, and each
                /// names its own ValueMapperType in the MetricType attribute. A mapper can be
                /// shared across groups, as ConnectionModeMapper is by ConnectionMode here and
                /// DeviceMode in Summary.
                /// </summary>
                [BindDelimitedColumn(18)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TwoEntryCodeMapper))]
                public static readonly SnmpMetric LinkPassword = new SnmpMetric(
                        StringTable.ToOid(199395137),
                        StringTable.ToOid(199394989));

                [BindDelimitedColumn(19)]
                public static readonly SnmpMetric VLANID = new SnmpMetric(
                        StringTable.ToOid(199394955),
                        StringTable.ToOid(199395065));

                [BindDelimitedColumn(20)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RetryCodeMapper))]
                public static readonly SnmpMetric OperationMode = new SnmpMetric(
                        StringTable.ToOid(199395031),
                        StringTable.ToOid(199395010));

                /// <summary>
                /// The second ToOid argument here, StringTable.ToOid(199394822), is the same one
                /// Summary.DeviceMode passes, and both fields use ConnectionModeMapper. Their first
                /// arguments and columns differ (21 here, 18 there), so a change to this field
                /// should be checked against DeviceMode.
                /// </summary>
                [BindDelimitedColumn(21)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ConnectionModeMapper))]
                public static readonly SnmpMetric ConnectionMode = new SnmpMetric(
                        StringTable.ToOid(199394840),
                        StringTable.ToOid(199394822));

                /// <summary>
                /// Columns 22 to 26 all set a DisplayName, which adds the spacing and "WiFi"
                /// wording the field names lack.
                /// </summary>
                [BindDelimitedColumn(22)]
                [MetricUISetup(DisplayName = "WiFi Channel")]
                public static readonly SnmpMetric WiFiChannel = new SnmpMetric(
                        StringTable.ToOid(199394908),
                        StringTable.ToOid(199394889));

                [BindDelimitedColumn(23)]
                [MetricUISetup(DisplayName = "WiFi Tx Power")]
                public static readonly SnmpMetric WiFiTxPower = new SnmpMetric(
                        StringTable.ToOid(199393697),
                        StringTable.ToOid(199393682));

                [BindDelimitedColumn(24)]
                [MetricUISetup(DisplayName = "WiFi SSID")]
                public static readonly SnmpMetric WiFiSSID = new SnmpMetric(
                        StringTable.ToOid(199393770),
                        StringTable.ToOid(199393754));

                /// <summary>
                /// WiFiSecurityType is an Enumeration that maps its raw value through
                /// PowerCodeMapper2.
                /// </summary>
                [BindDelimitedColumn(25)]
                [MetricUISetup(DisplayName = "WiFi Security Type")]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PowerCodeMapper2))]
                public static readonly SnmpMetric WiFiSecurityType = new SnmpMetric(
                        StringTable.ToOid(199393586),
                        StringTable.ToOid(199393562));

                [BindDelimitedColumn(26)]
                [MetricUISetup(DisplayName = "WiFi IP Address")]
                public static readonly SnmpMetric WiFiIPAddress = new SnmpMetric(
                        StringTable.ToOid(199393650),
                        StringTable.ToOid(199393624));

                /// <summary>
                /// QoSMode names DefaultValueMapper explicitly instead of leaving ValueMapperType
                /// unset.
                /// </summary>
                [BindDelimitedColumn(27)]
                [MetricUISetup(DisplayName = "QoS Mode")]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DefaultValueMapper))]
                public static readonly SnmpMetric QoSMode = new SnmpMetric(
                        StringTable.ToOid(199393456),
                        StringTable.ToOid(199393441));

                /// <summary>
                /// Frequency, Frequency_Min and Frequency_Max share MHz units and the Numeric type.
                /// ChannelBandwidth at column 31 is labelled kHz, a factor of 1000 smaller, so a
                /// bandwidth of 20000 kHz equals 20 MHz on the frequency columns' scale.
                /// </summary>
                [BindDelimitedColumn(28)]
                [MetricUISetup(DisplayUnits = "MHz")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Frequency = new SnmpMetric(
                        StringTable.ToOid(199417843),
                        StringTable.ToOid(199393534));

                [BindDelimitedColumn(29)]
                [MetricUISetup(DisplayUnits = "MHz")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Frequency_Min = new SnmpMetric(
                        StringTable.ToOid(199393493),
                        StringTable.ToOid(199393473));

                [BindDelimitedColumn(30)]
                [MetricUISetup(DisplayUnits = "MHz")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Frequency_Max = new SnmpMetric(
                        StringTable.ToOid(199393311),
                        StringTable.ToOid(199393291));

                [BindDelimitedColumn(31)]
                [MetricUISetup(DisplayUnits = "kHz")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric ChannelBandwidth = new SnmpMetric(
                        StringTable.ToOid(199393377),
                        StringTable.ToOid(199393353));

                /// <summary>
                /// This is the only Numeric field in the file that also names a ValueMapperType,
                /// EmptyValueMapper, alongside its metre units.
                /// </summary>
                [BindDelimitedColumn(32)]
                [MetricUISetup(DisplayUnits = "m")]
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(EmptyValueMapper))]
                public static readonly SnmpMetric LinkDistance = new SnmpMetric(
                        StringTable.ToOid(199394215),
                        StringTable.ToOid(199394195));

                /// <summary>
                /// TransmissionType is the last Enumeration field in this group and maps its raw
                /// value through PortCodeMapper.
                /// </summary>
                [BindDelimitedColumn(33)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PortCodeMapper))]
                public static readonly SnmpMetric TransmissionType = new SnmpMetric(
                        StringTable.ToOid(199394281),
                        StringTable.ToOid(199394257));

                [BindDelimitedColumn(34)]
                public static readonly SnmpMetric ProductId = new SnmpMetric(
                        StringTable.ToOid(199394095),
                        StringTable.ToOid(199394078));

                /// <summary>
                /// This is the only table-valued metric in the file. It is generic over
                /// Objects.InterfacesTable and takes a third, boolean argument set to false. It
                /// sits at column 40, after the unbound columns 35 to 39.
                /// </summary>
                [BindDelimitedColumn(40)]
                public static readonly SnmpTableMetric<Objects.InterfacesTable> Interfaces =
                    new SnmpTableMetric<Objects.InterfacesTable>(
                        StringTable.ToOid(199436956), 
                        StringTable.ToOid(199436943),
                        false);
            }

            // -------------------------------------------
            // --- PERFORMANCE
            // -------------------------------------------
            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                /// <summary>
                /// Performance repeats the column 0 timestamp pattern with its own ToOid argument,
                /// distinct from those of the Configuration and Summary timestamps.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                public static readonly FunctionMetric PerformanceLastPoll =
                    new FunctionMetric(StringTable.ToOid(199454974), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Typed TimeSpan rather than Numeric and marked with the Uptime meaning, so the
                /// value is described as a duration.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricMeaning(MetricValueMeaning.Uptime)]
                [MetricType(MetricValueType.TimeSpan)]
                public static readonly SnmpMetric SystemUptime = new SnmpMetric(
                        StringTable.ToOid(199486492),
                        StringTable.ToOid(199458050));

                /// <summary>
                /// EthBandwidth is labelled bps while Aggregate_ODU at column 3 is labelled Mbps, a
                /// factor of 1,000,000 apart: 50,000,000 bps here matches 50 Mbps there.
                /// </summary>
                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "bps")]
                public static readonly SnmpMetric EthBandwidth = new SnmpMetric(
                        StringTable.ToOid(199394164),
                        StringTable.ToOid(199394143));

                [BindDelimitedColumn(3)]
                [MetricUISetup(DisplayUnits = "Mbps")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Aggregate_ODU = new SnmpMetric(
                        StringTable.ToOid(199393978),
                        StringTable.ToOid(199393958));

                /// <summary>
                /// Performance leaves columns 4 to 7 unbound between Aggregate_ODU and Temperature.
                /// The DisplayName repeats the field name, and the units are degrees Celsius.
                /// </summary>
                [BindDelimitedColumn(8)]
                [MetricUISetup(DisplayName = "Temperature", DisplayUnits = "°C")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Temperature = new SnmpMetric(
                        StringTable.ToOid(199454944),
                        StringTable.ToOid(199394044));

                /// <summary>
                /// PowerUse is typed Numeric but has no DisplayUnits or DisplayName.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric PowerUse = new SnmpMetric(
                        StringTable.ToOid(199394010),
                        StringTable.ToOid(199393994));

                /// <summary>
                /// Four fields in this group, at columns 10 and 12 to 14, carry the RSSI meaning,
                /// so that meaning does not single out one field.
                /// </summary>
                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "WiFi RSSI")]
                [MetricMeaning(MetricValueMeaning.RSSI)]
                public static readonly SnmpMetric WiFiRSSI = new SnmpMetric(
                        StringTable.ToOid(199393824),
                        StringTable.ToOid(199393808));

                /// <summary>
                /// WiFiAPStatus is an Enumeration mapped through StepValueMapper, and its
                /// DisplayName adds the "WiFi AP" wording.
                /// </summary>
                [BindDelimitedColumn(11)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(StepValueMapper))]
                [MetricUISetup(DisplayName = "WiFi AP Status")]
                public static readonly SnmpMetric WiFiAPStatus = new SnmpMetric(
                        StringTable.ToOid(199393896),
                        StringTable.ToOid(199393879));

                [BindDelimitedColumn(12)]
                [MetricType(MetricValueType.Numeric)]
                [MetricMeaning(MetricValueMeaning.RSSI)]
                public static readonly SnmpMetric ODU_RSSI = new SnmpMetric(
                        StringTable.ToOid(199396782),
                        StringTable.ToOid(199396767));

                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.Numeric)]
                [MetricMeaning(MetricValueMeaning.RSSI)]
                public static readonly SnmpMetric RSSI_AntennaA = new SnmpMetric(
                        StringTable.ToOid(199396852),
                        StringTable.ToOid(199396838));

                [BindDelimitedColumn(14)]
                [MetricType(MetricValueType.Numeric)]
                [MetricMeaning(MetricValueMeaning.RSSI)]
                public static readonly SnmpMetric RSSI_AntennaB = new SnmpMetric(
                        StringTable.ToOid(199396670),
                        StringTable.ToOid(199396648));

                /// <summary>
                /// ODU_AirSessionState is an Enumeration mapped through DiagnosticsMapper and has
                /// no DisplayName.
                /// </summary>
                [BindDelimitedColumn(15)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DiagnosticsMapper))]
                public static readonly SnmpMetric ODU_AirSessionState = new SnmpMetric(
                        StringTable.ToOid(199396608),
                        StringTable.ToOid(199396708));

                /// <summary>
                /// Typed Numeric but, unlike Configuration.Frequency, given no MHz DisplayUnits.
                /// </summary>
                [BindDelimitedColumn(16)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric CurrentFrequency = new SnmpMetric(
                        StringTable.ToOid(199396675),
                        StringTable.ToOid(199396523));

                /// <summary>
                /// Columns 17 to 20 show "HubSite" in their display names while the field names say
                /// "Site". Each of the four uses a different mapper.
                /// </summary>
                [BindDelimitedColumn(17)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(WideCodeMapper))]
                [MetricUISetup(DisplayName = "HubSite Sync State")]
                public static readonly SnmpMetric SiteSyncState = new SnmpMetric(
                        StringTable.ToOid(199396481),
                        StringTable.ToOid(199396584));

                [BindDelimitedColumn(18)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ThreeEntryTypeMapper))]
                [MetricUISetup(DisplayName = "HubSite Sync Status")]
                public static readonly SnmpMetric SiteSyncStatus = new SnmpMetric(
                        StringTable.ToOid(199396544),
                        StringTable.ToOid(199396394));

                [BindDelimitedColumn(19)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ExtendedCodeMapper))]
                [MetricUISetup(DisplayName = "HubSite Ext Pulse Status")]
                public static readonly SnmpMetric SiteExtPulseStatus = new SnmpMetric(
                        StringTable.ToOid(199396354),
                        StringTable.ToOid(199396451));

                /// <summary>
                /// Column 20 is the highest index bound in the Performance group.
                /// </summary>
                [BindDelimitedColumn(20)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SiteSyncExtPulseTypeMapper))]
                [MetricUISetup(DisplayName = "HubSite Sync Ext Pulse Type")]
                public static readonly SnmpMetric SiteSyncExtPulseType = new SnmpMetric(
                        StringTable.ToOid(199397307),
                        StringTable.ToOid(199397269));
            }

            // -------------------------------------------
            // --- SUMMARY
            // -------------------------------------------
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                /// <summary>
                /// Summary's column 0 is again a Timestamp FunctionMetric, with its own ToOid
                /// argument.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                public static readonly FunctionMetric SummaryLastPoll =
                    new FunctionMetric(StringTable.ToOid(199458206), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// DeviceModel carries the DeviceModel meaning. Column 2 is left unbound between it
                /// and SystemName.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricMeaning(MetricValueMeaning.DeviceModel)]
                public static readonly SnmpMetric DeviceModel = new SnmpMetric(
                        StringTable.ToOid(199415405),
                        StringTable.ToOid(199397357));

                /// <summary>
                /// SystemName, SystemLocation, SystemDescription and SystemContact use columns 3,
                /// 4, 7 and 8, leaving 5 and 6 unbound. None of them sets a MetricType.
                /// </summary>
                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric SystemName = new SnmpMetric(
                        StringTable.ToOid(199458260),
                        StringTable.ToOid(199458247));

                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric(
                        StringTable.ToOid(199458095),
                        StringTable.ToOid(199458074));

                [BindDelimitedColumn(7)]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric(
                        StringTable.ToOid(199458180),
                        StringTable.ToOid(199458284));

                [BindDelimitedColumn(8)]
                public static readonly SnmpMetric SystemContact = new SnmpMetric(
                        StringTable.ToOid(199458154),
                        StringTable.ToOid(199458134));

                /// <summary>
                /// SystemIpAddress is a FunctionMetric of type IpAddress, built from one ToOid
                /// value, not an SnmpMetric. It differs from Configuration.ODU_IpAddress, which is
                /// an SNMP read.
                /// </summary>
                [BindDelimitedColumn(9)]
                public static readonly FunctionMetric SystemIpAddress =
                    new FunctionMetric(StringTable.ToOid(199437047), FunctionMetric.FunctionType.IpAddress);

                /// <summary>
                /// Columns 15 to 17 hold three Boolean fields, after the unbound columns 10 to 14.
                /// </summary>
                [BindDelimitedColumn(15)]
                [MetricType(MetricValueType.Boolean)]
                public static readonly SnmpMetric TelnetEnabled = new SnmpMetric(
                        StringTable.ToOid(199397323),
                        StringTable.ToOid(199397174));

                [BindDelimitedColumn(16)]
                [MetricType(MetricValueType.Boolean)]
                public static readonly SnmpMetric HttpEnabled
                     = new SnmpMetric(
                        StringTable.ToOid(199397133),
                        StringTable.ToOid(199397246));

                [BindDelimitedColumn(17)]
                [MetricType(MetricValueType.Boolean)]
                public static readonly SnmpMetric SshEnabled = new SnmpMetric(
                        StringTable.ToOid(199397205),
                        StringTable.ToOid(199397191));

                /// <summary>
                /// DeviceMode shares its second ToOid argument and ConnectionModeMapper with
                /// Configuration.ConnectionMode but has a different first argument. Keep the two in
                /// step when editing either.
                /// </summary>
                [BindDelimitedColumn(18)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ConnectionModeMapper))]
                public static readonly SnmpMetric DeviceMode = new SnmpMetric(
                        StringTable.ToOid(199397026),
                        StringTable.ToOid(199394822));
            }
        }
    }
}
