/*
 * Declares, for one SNMP device type, the catalogue of metrics the application may poll and show.
 * The metrics are static readonly fields grouped into three nested static classes for the
 * Configuration, Performance and Summary UI pages. The class holds no instance logic, and nothing
 * in it reads these fields, so their effect depends on whatever code inspects the attributes on
 * them. Each field pairs a metric name with either an OID string or a FunctionMetric function
 * kind, takes a BindDelimitedColumn index, and usually carries a MetricType and a MetricUISetup
 * display name. Device-specific OIDs share the prefix given in the class Tag attribute, while the
 * Summary page and the interfaces table use standard MIB-II OIDs.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Net.NetworkInformation;
using Newtonsoft.Json;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// The tag value is the OID prefix that begins every SnmpMetric in Configuration and every
    /// Performance SnmpMetric except the Interfaces table. For example, the host name OID
    /// 1.3.6.1.4.1.21703.7000.2.1.2.1.2 is this prefix extended by .2.1.2.1.2.
    /// </summary>
    [Tag("1.3.6.1.4.1.21703.7000")]
    public class BulletPlusDevice : SnmpDevice
    {
        #region Metrics

        /// <summary>
        /// Metrics available to the application. Metrics should only be available to application
        /// if they have been properly setup and filled with appropriate values, no stub data etc.
        /// </summary>
        public static class Metrics
        {
            /// <summary>
            /// Configuration metrics.
            /// </summary>
            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                /// <summary>
                /// Column 0 of each of the three pages holds a FunctionMetric named LastPoll of
                /// kind Timestamp, with meaning PollTimestamp. Its constructor takes a function
                /// kind instead of an OID, so no device object is named for it.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric("LastPoll", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Configuration OIDs under the tag prefix split into subtrees. .2 holds the host
                /// name, datetime and NTP client entries. .3 holds the sysinfo, wireless, carrier,
                /// keep-alive, DDNS, serial, I/O and GPS entries. .4 holds the LAN entries.
                /// </summary>
                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "General Host Name")]
                public static readonly SnmpMetric SystemGeneralHostname = new SnmpMetric("System-General-HostName",
                    "1.3.6.1.4.1.21703.7000.2.1.2.1.2");

                /// <summary>
                /// This is the only Configuration entry typed TimeSpan, and it still names a
                /// ValueMapperType, PreambleMapper, which makes it the one entry here that combines
                /// TimeSpan with a mapper.
                /// </summary>
                [BindDelimitedColumn(3)]
                [MetricType(MetricValueType.TimeSpan, ValueMapperType = typeof(PreambleMapper))]
                [MetricUISetup(DisplayName = "Datetime Mode")]
                public static readonly SnmpMetric SystemDatetimeMode = new SnmpMetric("System-Datetime-Mode",
                    "1.3.6.1.4.1.21703.7000.2.1.2.1.4");

                /// <summary>
                /// The sysinfo entries read leaves of the .3.1 group: product name .3.1.1, module
                /// version .3.1.2, software version .3.1.3, hardware version .3.1.4 and image
                /// version .3.1.5. They take the contiguous columns 4 to 8, whose order does not
                /// follow leaf order.
                /// </summary>
                [BindDelimitedColumn(4)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "SysInfo Hardware Version")]
                public static readonly SnmpMetric SystemSysInfoHdwarever = new SnmpMetric("System-SysInfo-Hdwarever",
                    "1.3.6.1.4.1.21703.7000.3.1.4");

                /// <summary>
                /// Software version is leaf 3 of the sysinfo group, one below the hardware version
                /// just above it, yet it takes the next higher column, 5.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "SysInfo Software Version")]
                public static readonly SnmpMetric SystemSysInfoSfwarever = new SnmpMetric("System-SysInfo-Sfwarever",
                    "1.3.6.1.4.1.21703.7000.3.1.3");

                /// <summary>
                /// Module version is leaf 2 of the sysinfo group and is bound to column 6. Like the
                /// other sysinfo entries, it is declared as a String with no mapper.
                /// </summary>
                [BindDelimitedColumn(6)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Module Version")]
                public static readonly SnmpMetric SystemSysInfoModulever = new SnmpMetric("System-SysInfo-Modulever",
                    "1.3.6.1.4.1.21703.7000.3.1.2");

                /// <summary>
                /// Product name is leaf 1, the lowest sysinfo leaf, but it comes after the three
                /// version entries in column 7.
                /// </summary>
                [BindDelimitedColumn(7)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "SysInfo Product Name")]
                public static readonly SnmpMetric SystemSysInfoProductname = new SnmpMetric("System-SysInfo-Productname",
                    "1.3.6.1.4.1.21703.7000.3.1.1");

                /// <summary>
                /// Image version is leaf 5 and closes the sysinfo run at column 8. Column 9 begins
                /// the LAN entries.
                /// </summary>
                [BindDelimitedColumn(8)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "SysInfo Image Version")]
                public static readonly SnmpMetric SystemSysInfoImagever = new SnmpMetric("System-SysInfo-Imagever",
                    "1.3.6.1.4.1.21703.7000.3.1.5");

                /// <summary>
                /// The two LAN entries read leaves 6 and 7 of row .4.1.2.1, so the address and
                /// netmask sit next to each other in both OID and column order (9 and 10).
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Lan IP Address")]
                public static readonly SnmpMetric NetworkLanIpaddr = new SnmpMetric("Network-Lan-Ipaddr",
                    "1.3.6.1.4.1.21703.7000.4.1.2.1.6");

                /// <summary>
                /// The netmask is a String like the address. Every address-like entry in this class
                /// that declares a MetricType declares String, including the PPP and carrier IP
                /// entries further down.
                /// </summary>
                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Lan Netmask")]
                public static readonly SnmpMetric NetworkLanNetmask = new SnmpMetric("Network-Lan-Netmask",
                    "1.3.6.1.4.1.21703.7000.4.1.2.1.7");

                /// <summary>
                /// NTP client entries use row .2.4.2.1 under the prefix, with the server host name
                /// at leaf 2 (column 11) and the port at leaf 3 (column 12).
                /// </summary>
                [BindDelimitedColumn(11)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "NTP Server Host Name")]
                public static readonly SnmpMetric NtpclientServerHostname = new SnmpMetric("Ntpclient-Server-Hostname",
                    "1.3.6.1.4.1.21703.7000.2.4.2.1.2");

                /// <summary>
                /// The port is declared as a String. So is every other port entry in this class:
                /// the interface, keep-alive, serial and GPS ports all use String rather than a
                /// numeric type.
                /// </summary>
                [BindDelimitedColumn(12)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "NTP Server Port")]
                public static readonly SnmpMetric NtpclientServerPort = new SnmpMetric("Ntpclient-Server-Port",
                    "1.3.6.1.4.1.21703.7000.2.4.2.1.3");

                /// <summary>
                /// Radio 0 settings occupy leaves 2 to 8 of row .3.3.2.1 and are bound in order to
                /// columns 13 to 19, so column equals leaf plus 11. All seven are Enumerations, and
                /// each names a different mapper type.
                /// </summary>
                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanToggleMapper))]
                [MetricUISetup(DisplayName = "Radio Disabled")]
                public static readonly SnmpMetric WirelessRadio0Disabled = new SnmpMetric("Wireless-Radio-0-Disabled",
                    "1.3.6.1.4.1.21703.7000.3.3.2.1.2");

                /// <summary>
                /// Hardware mode is leaf 3 of the radio row, which gives column 14. TriCodeMapper
                /// is named by no other entry in this class.
                /// </summary>
                [BindDelimitedColumn(14)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TriCodeMapper))]
                [MetricUISetup(DisplayName = "Radio HW Mode")]
                public static readonly SnmpMetric WirelessRadio0HwMode = new SnmpMetric("Wireless-Radio-0-Hwmode",
                    "1.3.6.1.4.1.21703.7000.3.3.2.1.3");

                /// <summary>
                /// HT mode is leaf 4, which gives column 15. HtModeMapper is likewise named only
                /// here.
                /// </summary>
                [BindDelimitedColumn(15)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(HtModeMapper))]
                [MetricUISetup(DisplayName = "Radio HT Mode")]
                public static readonly SnmpMetric WirelessRadio0HtMode = new SnmpMetric("Wireless-Radio-0-Htmode",
                    "1.3.6.1.4.1.21703.7000.3.3.2.1.4");

                /// <summary>
                /// Bandwidth mode is leaf 5, which gives column 16. LockValueMapper appears nowhere
                /// else in this class.
                /// </summary>
                [BindDelimitedColumn(16)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(LockValueMapper))]
                [MetricUISetup(DisplayName = "Radio BW mode")]
                public static readonly SnmpMetric WirelessRadio0BwMode = new SnmpMetric("Wireless-Radio-0-bwmode",
                    "1.3.6.1.4.1.21703.7000.3.3.2.1.5");

                /// <summary>
                /// Channel is leaf 6 (column 17). It is declared an Enumeration with
                /// RegionCodeMapper2 rather than a String, unlike the numeric-looking keep-alive
                /// and serial entries, which are plain Strings.
                /// </summary>
                [BindDelimitedColumn(17)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RegionCodeMapper2))]
                [MetricUISetup(DisplayName = "Radio Channel")]
                public static readonly SnmpMetric WirelessRadio0Channel = new SnmpMetric("Wireless-Radio-0-Channel",
                    "1.3.6.1.4.1.21703.7000.3.3.2.1.6");

                /// <summary>
                /// Tx power is leaf 7 (column 18) and is the only entry that names
                /// ManyEntryOidMapper.
                /// </summary>
                [BindDelimitedColumn(18)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ManyEntryOidMapper))]
                [MetricUISetup(DisplayName = "Radio Tx Power")]
                public static readonly SnmpMetric WirelessRadio0TxPower = new SnmpMetric("Wireless-Radio-0-TxPower",
                    "1.3.6.1.4.1.21703.7000.3.3.2.1.7");

                /// <summary>
                /// Tx aggregation, leaf 8, ends the radio row at column 19. BooleanValueMapper is
                /// the mapper named most often in this class: 22 entries use it, while Radio
                /// Disabled above uses BooleanToggleMapper instead.
                /// </summary>
                [BindDelimitedColumn(19)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Radio Tx Aggr")]
                public static readonly SnmpMetric WirelessRadio0Txaggr = new SnmpMetric("Wireless-Radio-0-Txaggr",
                    "1.3.6.1.4.1.21703.7000.3.3.2.1.8");

                /// <summary>
                /// Four interface blocks, Iface0 to Iface3, share one layout: .3.4.2.N.leaf, where
                /// N is the interface number plus one and leaves 2 to 15 are the same fourteen
                /// settings. For example, Iface0 SSID is .3.4.2.1.2 and Iface3 SSID is .3.4.2.4.2.
                /// </summary>
                [BindDelimitedColumn(20)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface0 SSID")]
                public static readonly SnmpMetric WirelessWiFiIface0Ssid = new SnmpMetric("Wireless-WiFi-Iface-0-Ssid",
                    "1.3.6.1.4.1.21703.7000.3.4.2.1.2");

                /// <summary>
                /// Network is leaf 3. The Iface0 entries take columns 20 to 33, fourteen columns
                /// for the fourteen leaves, in leaf order.
                /// </summary>
                [BindDelimitedColumn(21)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface0 Network")]
                public static readonly SnmpMetric WirelessWiFiIface0Network = new SnmpMetric("Wireless-WiFi-Iface-0-Network",
                    "1.3.6.1.4.1.21703.7000.3.4.2.1.3");

                /// <summary>
                /// Mode is leaf 4, which gives column 22. The Mode entries of all four interface
                /// blocks name this same PowerLevelCodeMapper, so a change to one block's mapper
                /// would leave the blocks inconsistent.
                /// </summary>
                [BindDelimitedColumn(22)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PowerLevelCodeMapper))]
                [MetricUISetup(DisplayName = "Iface0 Mode")]
                public static readonly SnmpMetric WirelessWiFiIface0Mode = new SnmpMetric("Wireless-WiFi-Iface-0-Mode",
                    "1.3.6.1.4.1.21703.7000.3.4.2.1.4");

                /// <summary>
                /// Rate B is leaf 5, which gives column 23. TimerValueMapper is named by the Rate B
                /// entry of each of the four interface blocks and by no other entry.
                /// </summary>
                [BindDelimitedColumn(23)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TimerValueMapper))]
                [MetricUISetup(DisplayName = "Iface0 Rate B")]
                public static readonly SnmpMetric WirelessWiFiIface0RateB = new SnmpMetric("Wireless-WiFi-Iface-0-RateB",
                    "1.3.6.1.4.1.21703.7000.3.4.2.1.5");

                /// <summary>
                /// Rate BG is leaf 6, which gives column 24. SettingCodeMapper is named by the Rate
                /// BG entry of each of the four interface blocks and by no other entry.
                /// </summary>
                [BindDelimitedColumn(24)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SettingCodeMapper))]
                [MetricUISetup(DisplayName = "Iface0 Rate BG")]
                public static readonly SnmpMetric WirelessWiFiIface0RateBg = new SnmpMetric("Wireless-WiFi-Iface-0-RateBg",
                    "1.3.6.1.4.1.21703.7000.3.4.2.1.6");

                /// <summary>
                /// Rate NG is leaf 7, which gives column 25. RateNgMapper is named by the Rate NG
                /// entry of each of the four interface blocks and by no other entry.
                /// </summary>
                [BindDelimitedColumn(25)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RateNgMapper))]
                [MetricUISetup(DisplayName = "Iface0 Rate NG")]
                public static readonly SnmpMetric WirelessWiFiIface0RateNg = new SnmpMetric("Wireless-WiFi-Iface-0-RateNg",
                    "1.3.6.1.4.1.21703.7000.3.4.2.1.7");

                /// <summary>
                /// Leaves 8 to 11 (WDS, ESSID broadcast, isolate and WMM) are Enumerations through
                /// BooleanValueMapper in all four interface blocks. WDS is leaf 8, which gives
                /// column 26.
                /// </summary>
                [BindDelimitedColumn(26)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface0 WDS")]
                public static readonly SnmpMetric WirelessWiFiIface0Wds = new SnmpMetric("Wireless-WiFi-Iface-0-Wds",
                    "1.3.6.1.4.1.21703.7000.3.4.2.1.8");

                /// <summary>
                /// Within Iface0, column equals leaf plus 18. ESSID broadcast is leaf 9, so it
                /// lands in column 27; leaf 2 gives column 20 and leaf 15 gives column 33.
                /// </summary>
                [BindDelimitedColumn(27)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface0 ESSID Broadcast")]
                public static readonly SnmpMetric WirelessWiFiIface0ESSIDBroadcast = new SnmpMetric(
                    "Wireless-WiFi-Iface-0-ESSIDBroadcast",
                    "1.3.6.1.4.1.21703.7000.3.4.2.1.9");

                /// <summary>
                /// Isolate is leaf 10, which gives column 28 by the same leaf plus 18 rule for
                /// Iface0.
                /// </summary>
                [BindDelimitedColumn(28)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface0 Isolate")]
                public static readonly SnmpMetric WirelessWiFiIface0Isolate = new SnmpMetric(
                    "Wireless-WiFi-Iface-0-Isolate",
                    "1.3.6.1.4.1.21703.7000.3.4.2.1.10");

                /// <summary>
                /// WMM is leaf 11 in column 29 and is the last of the four BooleanValueMapper
                /// leaves in this block.
                /// </summary>
                [BindDelimitedColumn(29)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface0 WMM")]
                public static readonly SnmpMetric WirelessWiFiIface0Wmm = new SnmpMetric("Wireless-WiFi-Iface-0-Wmm",
                    "1.3.6.1.4.1.21703.7000.3.4.2.1.11");

                /// <summary>
                /// Encryption is leaf 12, which gives column 30. GainMapper is named by the
                /// Encryption entries of all four interfaces and by no other entry.
                /// </summary>
                [BindDelimitedColumn(30)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(GainMapper))]
                [MetricUISetup(DisplayName = "Iface0 Encryption")]
                public static readonly SnmpMetric WirelessWiFiIface0Encryption = new SnmpMetric(
                    "Wireless-WiFi-Iface-0-Encryption",
                    "1.3.6.1.4.1.21703.7000.3.4.2.1.12");

                /// <summary>
                /// Server, port and identity (leaves 13 to 15) are String entries. Server is leaf
                /// 13, which gives column 31.
                /// </summary>
                [BindDelimitedColumn(31)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface0 Server")]
                public static readonly SnmpMetric WirelessWiFiIface0Server = new SnmpMetric("Wireless-WiFi-Iface-0-Server",
                    "1.3.6.1.4.1.21703.7000.3.4.2.1.13");

                /// <summary>
                /// Port is leaf 14, which gives column 32. It is a String like every other port
                /// entry here.
                /// </summary>
                [BindDelimitedColumn(32)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface0 Port")]
                public static readonly SnmpMetric WirelessWiFiIface0Port = new SnmpMetric("Wireless-WiFi-Iface-0-Port",
                    "1.3.6.1.4.1.21703.7000.3.4.2.1.14");

                /// <summary>
                /// Identity is leaf 15, which gives column 33, the last Iface0 column. Iface1
                /// starts at column 34.
                /// </summary>
                [BindDelimitedColumn(33)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface0 Identity")]
                public static readonly SnmpMetric WirelessWiFiIface0Identity = new SnmpMetric("Wireless-WiFi-Iface-0-Identity",
                    "1.3.6.1.4.1.21703.7000.3.4.2.1.15");

                /// <summary>
                /// Iface1 repeats the Iface0 layout in row .3.4.2.2 with column equal to leaf plus
                /// 32. SSID is leaf 2, so it lands in column 34, and identity is leaf 15, so it
                /// lands in column 47.
                /// </summary>
                [BindDelimitedColumn(34)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface1 SSID")]
                public static readonly SnmpMetric WirelessWiFiIface1Ssid = new SnmpMetric("Wireless-WiFi-Iface-1-Ssid",
                    "1.3.6.1.4.1.21703.7000.3.4.2.2.2");

                /// <summary>
                /// Iface1 keeps the same type and mapper for each leaf as Iface0, so only the row
                /// number in the OID, the column and the names differ. Network is leaf 3, which
                /// gives column 35.
                /// </summary>
                [BindDelimitedColumn(35)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface1 Network")]
                public static readonly SnmpMetric WirelessWiFiIface1Network = new SnmpMetric("Wireless-WiFi-Iface-1-Network",
                    "1.3.6.1.4.1.21703.7000.3.4.2.2.3");

                /// <summary>
                /// Mode is leaf 4, which gives column 36, again through PowerLevelCodeMapper.
                /// </summary>
                [BindDelimitedColumn(36)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PowerLevelCodeMapper))]
                [MetricUISetup(DisplayName = "Iface1 Mode")]
                public static readonly SnmpMetric WirelessWiFiIface1Mode = new SnmpMetric("Wireless-WiFi-Iface-1-Mode",
                    "1.3.6.1.4.1.21703.7000.3.4.2.2.4");

                /// <summary>
                /// Rate B is leaf 5, and 5 plus 32 gives column 37.
                /// </summary>
                [BindDelimitedColumn(37)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TimerValueMapper))]
                [MetricUISetup(DisplayName = "Iface1 Rate B")]
                public static readonly SnmpMetric WirelessWiFiIface1RateB = new SnmpMetric("Wireless-WiFi-Iface-1-RateB",
                    "1.3.6.1.4.1.21703.7000.3.4.2.2.5");

                /// <summary>
                /// Rate BG is leaf 6, and 6 plus 32 gives column 38.
                /// </summary>
                [BindDelimitedColumn(38)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SettingCodeMapper))]
                [MetricUISetup(DisplayName = "Iface1 Rate BG")]
                public static readonly SnmpMetric WirelessWiFiIface1RateBg = new SnmpMetric("Wireless-WiFi-Iface-1-RateBg",
                    "1.3.6.1.4.1.21703.7000.3.4.2.2.6");

                /// <summary>
                /// Rate NG is leaf 7, and 7 plus 32 gives column 39.
                /// </summary>
                [BindDelimitedColumn(39)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RateNgMapper))]
                [MetricUISetup(DisplayName = "Iface1 Rate NG")]
                public static readonly SnmpMetric WirelessWiFiIface1RateNg = new SnmpMetric("Wireless-WiFi-Iface-1-RateNg",
                    "1.3.6.1.4.1.21703.7000.3.4.2.2.7");

                /// <summary>
                /// WDS is leaf 8 (column 40) and opens the four BooleanValueMapper leaves of
                /// Iface1.
                /// </summary>
                [BindDelimitedColumn(40)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface1 WDS")]
                public static readonly SnmpMetric WirelessWiFiIface1Wds = new SnmpMetric("Wireless-WiFi-Iface-1-Wds",
                    "1.3.6.1.4.1.21703.7000.3.4.2.2.8");

                /// <summary>
                /// ESSID broadcast is leaf 9, which gives column 41.
                /// </summary>
                [BindDelimitedColumn(41)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface1 ESSID Broadcast")]
                public static readonly SnmpMetric WirelessWiFiIface1ESSIDBroadcast = new SnmpMetric(
                    "Wireless-WiFi-Iface-1-ESSIDBroadcast",
                    "1.3.6.1.4.1.21703.7000.3.4.2.2.9");

                /// <summary>
                /// Isolate is leaf 10, which gives column 42.
                /// </summary>
                [BindDelimitedColumn(42)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface1 Isolate")]
                public static readonly SnmpMetric WirelessWiFiIface1Isolate = new SnmpMetric(
                    "Wireless-WiFi-Iface-1-Isolate",
                    "1.3.6.1.4.1.21703.7000.3.4.2.2.10");

                /// <summary>
                /// WMM is leaf 11, which gives column 43, the last boolean leaf for Iface1.
                /// </summary>
                [BindDelimitedColumn(43)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface1 WMM")]
                public static readonly SnmpMetric WirelessWiFiIface1Wmm = new SnmpMetric("Wireless-WiFi-Iface-1-Wmm",
                    "1.3.6.1.4.1.21703.7000.3.4.2.2.11");

                /// <summary>
                /// Encryption is leaf 12, which gives column 44, through GainMapper as in the other
                /// interfaces.
                /// </summary>
                [BindDelimitedColumn(44)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(GainMapper))]
                [MetricUISetup(DisplayName = "Iface1 Encryption")]
                public static readonly SnmpMetric WirelessWiFiIface1Encryption = new SnmpMetric(
                    "Wireless-WiFi-Iface-1-Encryption",
                    "1.3.6.1.4.1.21703.7000.3.4.2.2.12");

                /// <summary>
                /// Server is leaf 13, which gives column 45.
                /// </summary>
                [BindDelimitedColumn(45)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface1 Server")]
                public static readonly SnmpMetric WirelessWiFiIface1Server = new SnmpMetric("Wireless-WiFi-Iface-1-Server",
                    "1.3.6.1.4.1.21703.7000.3.4.2.2.13");

                /// <summary>
                /// Port is leaf 14, which gives column 46.
                /// </summary>
                [BindDelimitedColumn(46)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface1 Port")]
                public static readonly SnmpMetric WirelessWiFiIface1Port = new SnmpMetric("Wireless-WiFi-Iface-1-Port",
                    "1.3.6.1.4.1.21703.7000.3.4.2.2.14");

                /// <summary>
                /// Identity is leaf 15, which gives column 47, the last Iface1 column.
                /// </summary>
                [BindDelimitedColumn(47)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface1 Identity")]
                public static readonly SnmpMetric WirelessWiFiIface1Identity = new SnmpMetric("Wireless-WiFi-Iface-1-Identity",
                    "1.3.6.1.4.1.21703.7000.3.4.2.2.15");

                /// <summary>
                /// Iface2 uses row .3.4.2.3 with column equal to leaf plus 46. SSID is leaf 2, so
                /// it lands in column 48, and identity is leaf 15, so it lands in column 61.
                /// </summary>
                [BindDelimitedColumn(48)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface2 SSID")]
                public static readonly SnmpMetric WirelessWiFiIface2Ssid = new SnmpMetric("Wireless-WiFi-Iface-2-Ssid",
                    "1.3.6.1.4.1.21703.7000.3.4.2.3.2");

                /// <summary>
                /// Network is leaf 3, which gives column 49.
                /// </summary>
                [BindDelimitedColumn(49)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface2 Network")]
                public static readonly SnmpMetric WirelessWiFiIface2Network = new SnmpMetric("Wireless-WiFi-Iface-2-Network",
                    "1.3.6.1.4.1.21703.7000.3.4.2.3.3");

                /// <summary>
                /// Mode is leaf 4, which gives column 50, through PowerLevelCodeMapper as in the
                /// other blocks.
                /// </summary>
                [BindDelimitedColumn(50)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PowerLevelCodeMapper))]
                [MetricUISetup(DisplayName = "Iface2 Mode")]
                public static readonly SnmpMetric WirelessWiFiIface2Mode = new SnmpMetric("Wireless-WiFi-Iface-2-Mode",
                    "1.3.6.1.4.1.21703.7000.3.4.2.3.4");

                /// <summary>
                /// Rate B is leaf 5, which gives column 51.
                /// </summary>
                [BindDelimitedColumn(51)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TimerValueMapper))]
                [MetricUISetup(DisplayName = "Iface2 Rate B")]
                public static readonly SnmpMetric WirelessWiFiIface2RateB = new SnmpMetric("Wireless-WiFi-Iface-2-RateB",
                    "1.3.6.1.4.1.21703.7000.3.4.2.3.5");

                /// <summary>
                /// Rate BG is leaf 6, which gives column 52.
                /// </summary>
                [BindDelimitedColumn(52)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SettingCodeMapper))]
                [MetricUISetup(DisplayName = "Iface2 Rate BG")]
                public static readonly SnmpMetric WirelessWiFiIface2RateBg = new SnmpMetric("Wireless-WiFi-Iface-2-RateBg",
                    "1.3.6.1.4.1.21703.7000.3.4.2.3.6");

                /// <summary>
                /// Rate NG is leaf 7, which gives column 53.
                /// </summary>
                [BindDelimitedColumn(53)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RateNgMapper))]
                [MetricUISetup(DisplayName = "Iface2 Rate NG")]
                public static readonly SnmpMetric WirelessWiFiIface2RateNg = new SnmpMetric("Wireless-WiFi-Iface-2-RateNg",
                    "1.3.6.1.4.1.21703.7000.3.4.2.3.7");

                /// <summary>
                /// WDS is leaf 8, which gives column 54, the first of the Iface2 boolean leaves.
                /// </summary>
                [BindDelimitedColumn(54)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface2 WDS")]
                public static readonly SnmpMetric WirelessWiFiIface2Wds = new SnmpMetric("Wireless-WiFi-Iface-2-Wds",
                    "1.3.6.1.4.1.21703.7000.3.4.2.3.8");

                /// <summary>
                /// ESSID broadcast is leaf 9, which gives column 55.
                /// </summary>
                [BindDelimitedColumn(55)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface2 ESSID Broadcast")]
                public static readonly SnmpMetric WirelessWiFiIface2ESSIDBroadcast = new SnmpMetric(
                    "Wireless-WiFi-Iface-2-ESSIDBroadcast",
                    "1.3.6.1.4.1.21703.7000.3.4.2.3.9");

                /// <summary>
                /// Isolate is leaf 10, which gives column 56.
                /// </summary>
                [BindDelimitedColumn(56)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface2 Isolate")]
                public static readonly SnmpMetric WirelessWiFiIface2Isolate = new SnmpMetric(
                    "Wireless-WiFi-Iface-2-Isolate",
                    "1.3.6.1.4.1.21703.7000.3.4.2.3.10");

                /// <summary>
                /// WMM is leaf 11, which gives column 57.
                /// </summary>
                [BindDelimitedColumn(57)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface2 WMM")]
                public static readonly SnmpMetric WirelessWiFiIface2Wmm = new SnmpMetric("Wireless-WiFi-Iface-2-Wmm",
                    "1.3.6.1.4.1.21703.7000.3.4.2.3.11");

                /// <summary>
                /// Encryption is leaf 12, which gives column 58, through GainMapper.
                /// </summary>
                [BindDelimitedColumn(58)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(GainMapper))]
                [MetricUISetup(DisplayName = "Iface2 Encryption")]
                public static readonly SnmpMetric WirelessWiFiIface2Encryption = new SnmpMetric(
                    "Wireless-WiFi-Iface-2-Encryption",
                    "1.3.6.1.4.1.21703.7000.3.4.2.3.12");

                /// <summary>
                /// Server is leaf 13, which gives column 59.
                /// </summary>
                [BindDelimitedColumn(59)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface2 Server")]
                public static readonly SnmpMetric WirelessWiFiIface2Server = new SnmpMetric("Wireless-WiFi-Iface-2-Server",
                    "1.3.6.1.4.1.21703.7000.3.4.2.3.13");

                /// <summary>
                /// Port is leaf 14, which gives column 60.
                /// </summary>
                [BindDelimitedColumn(60)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface2 Port")]
                public static readonly SnmpMetric WirelessWiFiIface2Port = new SnmpMetric("Wireless-WiFi-Iface-2-Port",
                    "1.3.6.1.4.1.21703.7000.3.4.2.3.14");

                /// <summary>
                /// Identity is leaf 15, which gives column 61, the last Iface2 column.
                /// </summary>
                [BindDelimitedColumn(61)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface2 Identity")]
                public static readonly SnmpMetric WirelessWiFiIface2Identity = new SnmpMetric("Wireless-WiFi-Iface-2-Identity",
                    "1.3.6.1.4.1.21703.7000.3.4.2.3.15");

                /// <summary>
                /// Iface3 uses row .3.4.2.4. Its SSID, network and mode take columns 62 to 64,
                /// which is leaf plus 60.
                /// </summary>
                [BindDelimitedColumn(62)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface3 SSID")]
                public static readonly SnmpMetric WirelessWiFiIface3Ssid = new SnmpMetric("Wireless-WiFi-Iface-3-Ssid",
                    "1.3.6.1.4.1.21703.7000.3.4.2.4.2");

                /// <summary>
                /// Network is leaf 3, which gives column 63.
                /// </summary>
                [BindDelimitedColumn(63)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface3 Network")]
                public static readonly SnmpMetric WirelessWiFiIface3Network = new SnmpMetric("Wireless-WiFi-Iface-3-Network",
                    "1.3.6.1.4.1.21703.7000.3.4.2.4.3");

                /// <summary>
                /// Mode is leaf 4, which gives column 64.
                /// </summary>
                [BindDelimitedColumn(64)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PowerLevelCodeMapper))]
                [MetricUISetup(DisplayName = "Iface3 Mode")]
                public static readonly SnmpMetric WirelessWiFiIface3Mode = new SnmpMetric("Wireless-WiFi-Iface-3-Mode",
                    "1.3.6.1.4.1.21703.7000.3.4.2.4.4");

                /// <summary>
                /// Column 155 is the highest column bound in Configuration and lies outside the 62
                /// to 74 run of the other Iface3 entries. The next Iface3 entry resumes at column
                /// 65.
                /// </summary>
                [BindDelimitedColumn(155)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TimerValueMapper))]
                [MetricUISetup(DisplayName = "Iface3 Rate B")]
                public static readonly SnmpMetric WirelessWiFiIface3RateB = new SnmpMetric("Wireless-WiFi-Iface-3-RateB",
                    "1.3.6.1.4.1.21703.7000.3.4.2.4.5");

                /// <summary>
                /// From Rate BG to identity, the Iface3 columns equal leaf plus 59. Rate BG is leaf
                /// 6, which gives column 65, and identity is leaf 15, which gives column 74.
                /// </summary>
                [BindDelimitedColumn(65)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SettingCodeMapper))]
                [MetricUISetup(DisplayName = "Iface3 Rate BG")]
                public static readonly SnmpMetric WirelessWiFiIface3RateBg = new SnmpMetric("Wireless-WiFi-Iface-3-RateBg",
                    "1.3.6.1.4.1.21703.7000.3.4.2.4.6");

                /// <summary>
                /// Rate NG is leaf 7, which gives column 66.
                /// </summary>
                [BindDelimitedColumn(66)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RateNgMapper))]
                [MetricUISetup(DisplayName = "Iface3 Rate NG")]
                public static readonly SnmpMetric WirelessWiFiIface3RateNg = new SnmpMetric("Wireless-WiFi-Iface-3-RateNg",
                    "1.3.6.1.4.1.21703.7000.3.4.2.4.7");

                /// <summary>
                /// WDS is leaf 8, which gives column 67.
                /// </summary>
                [BindDelimitedColumn(67)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface3 WDS")]
                public static readonly SnmpMetric WirelessWiFiIface3Wds = new SnmpMetric("Wireless-WiFi-Iface-3-Wds",
                    "1.3.6.1.4.1.21703.7000.3.4.2.4.8");

                /// <summary>
                /// ESSID broadcast is leaf 9, which gives column 68.
                /// </summary>
                [BindDelimitedColumn(68)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface3 ESSID Broadcast")]
                public static readonly SnmpMetric WirelessWiFiIface3ESSIDBroadcast = new SnmpMetric(
                    "Wireless-WiFi-Iface-3-ESSIDBroadcast",
                    "1.3.6.1.4.1.21703.7000.3.4.2.4.9");

                /// <summary>
                /// Isolate is leaf 10, which gives column 69.
                /// </summary>
                [BindDelimitedColumn(69)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface3 Isolate")]
                public static readonly SnmpMetric WirelessWiFiIface3Isolate = new SnmpMetric(
                    "Wireless-WiFi-Iface-3-Isolate",
                    "1.3.6.1.4.1.21703.7000.3.4.2.4.10");

                /// <summary>
                /// WMM is leaf 11, which gives column 70.
                /// </summary>
                [BindDelimitedColumn(70)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Iface3 WMM")]
                public static readonly SnmpMetric WirelessWiFiIface3Wmm = new SnmpMetric("Wireless-WiFi-Iface-3-Wmm",
                    "1.3.6.1.4.1.21703.7000.3.4.2.4.11");

                /// <summary>
                /// Encryption is leaf 12, which gives column 71, through GainMapper.
                /// </summary>
                [BindDelimitedColumn(71)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(GainMapper))]
                [MetricUISetup(DisplayName = "Iface3 Encryption")]
                public static readonly SnmpMetric WirelessWiFiIface3Encryption = new SnmpMetric(
                    "Wireless-WiFi-Iface-3-Encryption",
                    "1.3.6.1.4.1.21703.7000.3.4.2.4.12");

                /// <summary>
                /// Server is leaf 13, which gives column 72.
                /// </summary>
                [BindDelimitedColumn(72)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface3 Server")]
                public static readonly SnmpMetric WirelessWiFiIface3Server = new SnmpMetric("Wireless-WiFi-Iface-3-Server",
                    "1.3.6.1.4.1.21703.7000.3.4.2.4.13");

                /// <summary>
                /// Port is leaf 14, which gives column 73.
                /// </summary>
                [BindDelimitedColumn(73)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface3 Port")]
                public static readonly SnmpMetric WirelessWiFiIface3Port = new SnmpMetric("Wireless-WiFi-Iface-3-Port",
                    "1.3.6.1.4.1.21703.7000.3.4.2.4.14");

                /// <summary>
                /// Identity is leaf 15, which gives column 74, the last interface column. Column 75
                /// starts the carrier entries.
                /// </summary>
                [BindDelimitedColumn(74)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Iface3 Identity")]
                public static readonly SnmpMetric WirelessWiFiIface3Identity = new SnmpMetric("Wireless-WiFi-Iface-3-Identity",
                    "1.3.6.1.4.1.21703.7000.3.4.2.4.15");

                /// <summary>
                /// Two carrier connections use rows .3.6.3.1 and .3.6.3.2 with the same leaves, in
                /// this declaration order: 4, 5, 6, 7, 18, 12, 26 and 16. Connect1 binds them to
                /// columns 75 to 82 and Connect2 to columns 83 to 90. The tech mode at leaf 4 names
                /// BaudCodeMapper.
                /// </summary>
                [BindDelimitedColumn(75)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BaudCodeMapper))]
                [MetricUISetup(DisplayName = "Conn1 Tech Mode")]
                public static readonly SnmpMetric CarrierConnect1TechMode = new SnmpMetric("Carrier-Connect1-Tech-Mode",
                    "1.3.6.1.4.1.21703.7000.3.6.3.1.4");

                /// <summary>
                /// APN is leaf 5, a plain String in column 76.
                /// </summary>
                [BindDelimitedColumn(76)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Conn1 Apn")]
                public static readonly SnmpMetric CarrierConnect1Apn = new SnmpMetric("Carrier-Connect1-Apn",
                    "1.3.6.1.4.1.21703.7000.3.6.3.1.5");

                /// <summary>
                /// Authentication is leaf 6 in column 77. ShortStatusMapper2 is named by the
                /// Authentication entries of both connections and by no other entry.
                /// </summary>
                [BindDelimitedColumn(77)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ShortStatusMapper2))]
                [MetricUISetup(DisplayName = "Conn1 Authentication")]
                public static readonly SnmpMetric CarrierConnect1Authentication = new SnmpMetric(
                    "Carrier-Connect1-Authentication",
                    "1.3.6.1.4.1.21703.7000.3.6.3.1.6");

                /// <summary>
                /// Username is leaf 7, a String in column 78.
                /// </summary>
                [BindDelimitedColumn(78)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Conn1 Username")]
                public static readonly SnmpMetric CarrierConnect1Username = new SnmpMetric("Carrier-Connect1-Username",
                    "1.3.6.1.4.1.21703.7000.3.6.3.1.7");

                /// <summary>
                /// SIM card PIN is leaf 18, declared as a String like the username, and is bound to
                /// column 79 although its leaf comes well after the three tech-mode leaves that
                /// follow.
                /// </summary>
                [BindDelimitedColumn(79)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Conn1 Sim Card Pin")]
                public static readonly SnmpMetric CarrierConnect1SimCardPin = new SnmpMetric("Carrier-Connect1-Sim-Card-Pin",
                    "1.3.6.1.4.1.21703.7000.3.6.3.1.18");

                /// <summary>
                /// Three model-specific tech-mode leaves follow. Leaves 12 and 16 name
                /// FourEntryUnitMapper, while leaf 26 names ConfigStatusMapper, and Connect2
                /// repeats the same split.
                /// </summary>
                [BindDelimitedColumn(80)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FourEntryUnitMapper))]
                [MetricUISetup(DisplayName = "Conn1 Tech Mode LE910")]
                public static readonly SnmpMetric CarrierConnect1TechModeLE910 = new SnmpMetric("Carrier-Connect1-Tech-Mode-LE910",
                    "1.3.6.1.4.1.21703.7000.3.6.3.1.12");

                /// <summary>
                /// ME3630 tech mode is leaf 26 in column 81. ConfigStatusMapper is named only by
                /// this entry and its Connect2 twin.
                /// </summary>
                [BindDelimitedColumn(81)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ConfigStatusMapper))]
                [MetricUISetup(DisplayName = "Conn1 Tech Mode ME3630")]
                public static readonly SnmpMetric CarrierConnect1TechModeME3630 = new SnmpMetric(
                    "Carrier-Connect1-Tech-Mode-ME3630",
                    "1.3.6.1.4.1.21703.7000.3.6.3.1.26");

                /// <summary>
                /// L850 tech mode is leaf 16 in column 82. It shares FourEntryUnitMapper with the
                /// LE910 entry two columns earlier.
                /// </summary>
                [BindDelimitedColumn(82)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FourEntryUnitMapper))]
                [MetricUISetup(DisplayName = "Conn1 Tech Mode L850")]
                public static readonly SnmpMetric CarrierConnect1TechModeL850 = new SnmpMetric("Carrier-Connect1-Tech-Mode-L850",
                    "1.3.6.1.4.1.21703.7000.3.6.3.1.16");

                /// <summary>
                /// Connect2 uses the same leaves in row .3.6.3.2, and each of its columns is
                /// Connect1's column plus 8. Tech mode is leaf 4, which gives column 83, and it
                /// names BaudCodeMapper as Connect1's does.
                /// </summary>
                [BindDelimitedColumn(83)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BaudCodeMapper))]
                [MetricUISetup(DisplayName = "Conn2 Tech Mode")]
                public static readonly SnmpMetric CarrierConnect2TechMode = new SnmpMetric("Carrier-Connect2-Tech-Mode",
                    "1.3.6.1.4.1.21703.7000.3.6.3.2.4");

                /// <summary>
                /// APN is leaf 5, which gives column 84, matching Connect1's column 76 plus 8.
                /// </summary>
                [BindDelimitedColumn(84)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Conn2 Apn")]
                public static readonly SnmpMetric CarrierConnect2Apn = new SnmpMetric("Carrier-Connect2-Apn",
                    "1.3.6.1.4.1.21703.7000.3.6.3.2.5");

                /// <summary>
                /// Authentication is leaf 6, which gives column 85, through ShortStatusMapper2.
                /// </summary>
                [BindDelimitedColumn(85)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ShortStatusMapper2))]
                [MetricUISetup(DisplayName = "Conn2 Authentication")]
                public static readonly SnmpMetric CarrierConnect2Authentication = new SnmpMetric(
                    "Carrier-Connect2-Authentication",
                    "1.3.6.1.4.1.21703.7000.3.6.3.2.6");

                /// <summary>
                /// Username is leaf 7, which gives column 86.
                /// </summary>
                [BindDelimitedColumn(86)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Conn2 Username")]
                public static readonly SnmpMetric CarrierConnect2Username = new SnmpMetric("Carrier-Connect2-Username",
                    "1.3.6.1.4.1.21703.7000.3.6.3.2.7");

                /// <summary>
                /// SIM card PIN is leaf 18, which gives column 87.
                /// </summary>
                [BindDelimitedColumn(87)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Conn2 Sim Card Pin")]
                public static readonly SnmpMetric CarrierConnect2SimCardPin = new SnmpMetric("Carrier-Connect2-Sim-Card-Pin",
                    "1.3.6.1.4.1.21703.7000.3.6.3.2.18");

                /// <summary>
                /// LE910 tech mode is leaf 12, which gives column 88, through FourEntryUnitMapper.
                /// </summary>
                [BindDelimitedColumn(88)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FourEntryUnitMapper))]
                [MetricUISetup(DisplayName = "Conn2 Tech Mode LE910")]
                public static readonly SnmpMetric CarrierConnect2TechModeLE910 = new SnmpMetric("Carrier-Connect2-Tech-Mode-LE910",
                    "1.3.6.1.4.1.21703.7000.3.6.3.2.12");

                /// <summary>
                /// ME3630 tech mode is leaf 26, which gives column 89, through ConfigStatusMapper.
                /// </summary>
                [BindDelimitedColumn(89)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ConfigStatusMapper))]
                [MetricUISetup(DisplayName = "Conn2 Tech Mode ME3630")]
                public static readonly SnmpMetric CarrierConnect2TechModeME3630 = new SnmpMetric(
                    "Carrier-Connect2-Tech-Mode-ME3630",
                    "1.3.6.1.4.1.21703.7000.3.6.3.2.26");

                /// <summary>
                /// L850 tech mode is leaf 16, which gives column 90, the last carrier column.
                /// </summary>
                [BindDelimitedColumn(90)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FourEntryUnitMapper))]
                [MetricUISetup(DisplayName = "Conn2 Tech Mode L850")]
                public static readonly SnmpMetric CarrierConnect2TechModeL850 = new SnmpMetric("Carrier-Connect2-Tech-Mode-L850",
                    "1.3.6.1.4.1.21703.7000.3.6.3.2.16");

                /// <summary>
                /// Keep-alive entries read leaves 2 to 7 of row .3.7.1.1 in columns 91 to 96, so
                /// column equals leaf plus 89. Only the first two are Enumerations.
                /// </summary>
                [BindDelimitedColumn(91)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Keep Alive Enable")]
                public static readonly SnmpMetric KeepAliveGeneralEnable = new SnmpMetric("Keep-Alive-General-Enable",
                    "1.3.6.1.4.1.21703.7000.3.7.1.1.2");

                /// <summary>
                /// Type is leaf 3 (column 92). ModeCodeMapper2 is named by no other entry.
                /// </summary>
                [BindDelimitedColumn(92)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModeCodeMapper2))]
                [MetricUISetup(DisplayName = "Keep Alive Type")]
                public static readonly SnmpMetric KeepAliveGeneralType = new SnmpMetric("Keep-Alive-General-Type",
                    "1.3.6.1.4.1.21703.7000.3.7.1.1.3");

                /// <summary>
                /// Host name is leaf 4, which gives column 93.
                /// </summary>
                [BindDelimitedColumn(93)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Keep Alive Host Name")]
                public static readonly SnmpMetric KeepAliveGeneralHostName = new SnmpMetric("Keep-Alive-General-HostName",
                    "1.3.6.1.4.1.21703.7000.3.7.1.1.4");

                /// <summary>
                /// Port is leaf 5, which gives column 94, declared as a String.
                /// </summary>
                [BindDelimitedColumn(94)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Keep Alive Port")]
                public static readonly SnmpMetric KeepAliveGeneralPort = new SnmpMetric("Keep-Alive-General-Port",
                    "1.3.6.1.4.1.21703.7000.3.7.1.1.5");

                /// <summary>
                /// Interval is leaf 6 (column 95). It is declared as a String, so no numeric or
                /// TimeSpan type is declared for it.
                /// </summary>
                [BindDelimitedColumn(95)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Keep Alive Interval")]
                public static readonly SnmpMetric KeepAliveGeneralKeepAliveInterval = new SnmpMetric(
                    "Keep-Alive-General-KeepAliveInterval",
                    "1.3.6.1.4.1.21703.7000.3.7.1.1.6");

                /// <summary>
                /// Tries is leaf 7 (column 96) and closes the keep-alive group.
                /// </summary>
                [BindDelimitedColumn(96)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Keep Alive Tries")]
                public static readonly SnmpMetric KeepAliveGeneralTries = new SnmpMetric("Keep-Alive-General-Tries",
                    "1.3.6.1.4.1.21703.7000.3.7.1.1.7");

                /// <summary>
                /// The four DDNS entries read leaves 2 to 5 of row .3.8.1.2 in columns 97 to 100.
                /// Update is an Enumeration through BooleanValueMapper.
                /// </summary>
                [BindDelimitedColumn(97)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "DDynDNS Update")]
                public static readonly SnmpMetric UpdateddDdnsUpdate = new SnmpMetric("Updated-ddDDNS-Update",
                    "1.3.6.1.4.1.21703.7000.3.8.1.2.2");

                /// <summary>
                /// Service is leaf 3 (column 98). LongCodeMapper is named only here.
                /// </summary>
                [BindDelimitedColumn(98)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(LongCodeMapper))]
                [MetricUISetup(DisplayName = "DDynDNS Service")]
                public static readonly SnmpMetric UpdateddDdnsService = new SnmpMetric("Updated-ddDDNS-Service",
                    "1.3.6.1.4.1.21703.7000.3.8.1.2.3");

                /// <summary>
                /// Username is leaf 4, which gives column 99.
                /// </summary>
                [BindDelimitedColumn(99)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "DDynDNS Username")]
                public static readonly SnmpMetric UpdateddDdnsUsername = new SnmpMetric("Updated-ddDDNS-Username",
                    "1.3.6.1.4.1.21703.7000.3.8.1.2.4");

                /// <summary>
                /// Host is leaf 5 (column 100). Its metric name ends in Hostname while the field
                /// name ends in Host, so a search by one name will not find the other.
                /// </summary>
                [BindDelimitedColumn(100)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "DDynDNS Host")]
                public static readonly SnmpMetric UpdateddDdnsHost = new SnmpMetric("Updated-ddDDNS-Hostname",
                    "1.3.6.1.4.1.21703.7000.3.8.1.2.5");

                /// <summary>
                /// Serial COM2 settings live in row .3.11.3.10.1 at leaf 1 and leaves 3 to 47,
                /// bound to columns 101 to 146. Port status is leaf 1 and names BinaryCodeMapper,
                /// which no other entry uses.
                /// </summary>
                [BindDelimitedColumn(101)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BinaryCodeMapper))]
                [MetricUISetup(DisplayName = "Port Status")]
                public static readonly SnmpMetric SerialCom2COM2PortStatus = new SnmpMetric("Serial-Com-2-COM2-PortStatus",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.1");

                /// <summary>
                /// From data baud rate onward, column equals leaf plus 99. Leaf 3 lands in column
                /// 102 and the last leaf, 47, lands in column 146. MemoryValueMapper is named only
                /// here.
                /// </summary>
                [BindDelimitedColumn(102)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(MemoryValueMapper))]
                [MetricUISetup(DisplayName = "Data Baud Rate")]
                public static readonly SnmpMetric SerialCom2COM2DataBaudRate = new SnmpMetric(
                    "Serial-Com-2-COM2-DataBaudRate",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.3");

                /// <summary>
                /// Data format is leaf 4, which gives column 103. FlagCodeMapper is named only
                /// here.
                /// </summary>
                [BindDelimitedColumn(103)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FlagCodeMapper))]
                [MetricUISetup(DisplayName = "Data Format")]
                public static readonly SnmpMetric SerialCom2COM2DataFormat = new SnmpMetric("Serial-Com-2-COM2-DataFormat",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.4");

                /// <summary>
                /// Data mode is leaf 5, which gives column 104. DataModeMapper is named only here.
                /// </summary>
                [BindDelimitedColumn(104)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DataModeMapper))]
                [MetricUISetup(DisplayName = "Data Mode")]
                public static readonly SnmpMetric SerialCom2COM2DataMode = new SnmpMetric("Serial-Com-2-COM2-DataMode",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.5");

                /// <summary>
                /// Character timeout is leaf 6, which gives column 105, declared as a String.
                /// </summary>
                [BindDelimitedColumn(105)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Character Timeout")]
                public static readonly SnmpMetric SerialCom2COM2CharacterTimeout = new SnmpMetric(
                    "Serial-Com-2-COM2-CharacterTimeout",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.6");

                /// <summary>
                /// Max packet length is leaf 7, which gives column 106, declared as a String.
                /// </summary>
                [BindDelimitedColumn(106)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Max Packet Len")]
                public static readonly SnmpMetric SerialCom2COM2MaxPacketLen = new SnmpMetric("Serial-Com-2-COM2-MaxPacketLen",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.7");

                /// <summary>
                /// No-connect data intake is leaf 8, which gives column 107, through
                /// BooleanValueMapper.
                /// </summary>
                [BindDelimitedColumn(107)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "No Connect Data Intake")]
                public static readonly SnmpMetric SerialCom2COM2NoConnectDataIntake = new SnmpMetric(
                    "Serial-Com-2-COM2-NoConnectDataIntake",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.8");

                /// <summary>
                /// Modbus mode is leaf 9, which gives column 108, also through BooleanValueMapper.
                /// </summary>
                [BindDelimitedColumn(108)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "Modbus Mode")]
                public static readonly SnmpMetric SerialCom2COM2ModbusMode = new SnmpMetric("Serial-Com-2-COM2-ModbusMode",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.9");

                /// <summary>
                /// IP protocol is leaf 10, which gives column 109. ProtocolMapper is named only
                /// here.
                /// </summary>
                [BindDelimitedColumn(109)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ProtocolMapper))]
                [MetricUISetup(DisplayName = "IP Protocol")]
                public static readonly SnmpMetric SerialCom2COM2IPProtocol = new SnmpMetric("Serial-Com-2-COM2-IPProtocol",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.10");

                /// <summary>
                /// The TClient entries are leaves 11 to 13, which give columns 110 to 112, and all
                /// three are Strings.
                /// </summary>
                [BindDelimitedColumn(110)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "TClient Server Address")]
                public static readonly SnmpMetric SerialCom2COM2TClientServerAddr = new SnmpMetric(
                    "Serial-Com-2-COM2-TClient-ServerAddr",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.11");

                /// <summary>
                /// TClient server port is leaf 12, which gives column 111.
                /// </summary>
                [BindDelimitedColumn(111)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "TClient Server Port")]
                public static readonly SnmpMetric SerialCom2COM2TClientServerPort = new SnmpMetric(
                    "Serial-Com-2-COM2-TClient-ServerPort",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.12");

                /// <summary>
                /// TClient timeout is leaf 13, which gives column 112.
                /// </summary>
                [BindDelimitedColumn(112)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "TClient Timeout")]
                public static readonly SnmpMetric SerialCom2COM2TClientTimeout = new SnmpMetric("Serial-Com-2-COM2-TClient-Timeout",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.13");

                /// <summary>
                /// The TServer entries are leaves 14 to 17, which give columns 113 to 116. Listen
                /// port is leaf 14.
                /// </summary>
                [BindDelimitedColumn(113)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "TServer Listen Port")]
                public static readonly SnmpMetric SerialCom2COM2TServerListenPort = new SnmpMetric(
                    "Serial-Com-2-COM2-TServer-ListenPort",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.14");

                /// <summary>
                /// TServer timeout is leaf 15, which gives column 114.
                /// </summary>
                [BindDelimitedColumn(114)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "TServer Timeout")]
                public static readonly SnmpMetric SerialCom2COM2TServerTimeout = new SnmpMetric("Serial-Com-2-COM2-TServer-Timeout",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.15");

                /// <summary>
                /// TServer polling timeout is leaf 16, which gives column 115.
                /// </summary>
                [BindDelimitedColumn(115)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "TServer Polling Timeout")]
                public static readonly SnmpMetric SerialCom2COM2TServerPollingTimeout = new SnmpMetric(
                    "Serial-Com-2-COM2-TServer-Polling-Timeout",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.16");

                /// <summary>
                /// TServer polling mode is leaf 17 (column 116) and is the only Enumeration in the
                /// TServer group. LevelCodeMapper is named only here.
                /// </summary>
                [BindDelimitedColumn(116)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(LevelCodeMapper))]
                [MetricUISetup(DisplayName = "TServer Polling Mode")]
                public static readonly SnmpMetric SerialCom2COM2TServerPollingMode = new SnmpMetric(
                    "Serial-Com-2-COM2-TServer-Polling-Mode",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.17");

                /// <summary>
                /// The UPtoP entries are leaves 18 to 21, which give columns 117 to 120, all
                /// Strings. Remote address is leaf 18.
                /// </summary>
                [BindDelimitedColumn(117)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "UPtoP Remote Address")]
                public static readonly SnmpMetric SerialCom2COM2UPtoPRemoteAddr = new SnmpMetric(
                    "Serial-Com-2-COM2-UPtoP-RemoteAddress",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.18");

                /// <summary>
                /// UPtoP remote port is leaf 19, which gives column 118.
                /// </summary>
                [BindDelimitedColumn(118)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "UPtoP Remote Port")]
                public static readonly SnmpMetric SerialCom2COM2UPtoPRemotePort = new SnmpMetric(
                    "Serial-Com-2-COM2-UPtoP-RemotePort",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.19");

                /// <summary>
                /// UPtoP listen port is leaf 20, which gives column 119.
                /// </summary>
                [BindDelimitedColumn(119)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "UPtoP Listen Port")]
                public static readonly SnmpMetric SerialCom2COM2UPtoPListenPort = new SnmpMetric(
                    "Serial-Com-2-COM2-UPtoP-ListenPort",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.20");

                /// <summary>
                /// UPtoP timeout is leaf 21, which gives column 120.
                /// </summary>
                [BindDelimitedColumn(120)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "UPtoP Timeout")]
                public static readonly SnmpMetric SerialCom2COM2UPtoPTimeout = new SnmpMetric("Serial-Com-2-COM2-UPtoP-Timeout",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.21");

                /// <summary>
                /// The UMP entries are leaves 22 to 26, which give columns 121 to 125, all Strings.
                /// Multicast address is leaf 22.
                /// </summary>
                [BindDelimitedColumn(121)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "UMP Multicast Address")]
                public static readonly SnmpMetric SerialCom2COM2UMPMulticastAddr = new SnmpMetric(
                    "Serial-Com-2-COM2-UMP-MulticastAddr",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.22");

                /// <summary>
                /// UMP multicast port is leaf 23, which gives column 122.
                /// </summary>
                [BindDelimitedColumn(122)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "UMP Multicast Port")]
                public static readonly SnmpMetric SerialCom2COM2UMPMulticastPort = new SnmpMetric(
                    "Serial-Com-2-COM2-UMP-MulticastPort",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.23");

                /// <summary>
                /// UMP listen port is leaf 24, which gives column 123.
                /// </summary>
                [BindDelimitedColumn(123)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "UMP Listen Port")]
                public static readonly SnmpMetric SerialCom2COM2UMPListenPort = new SnmpMetric("Serial-Com-2-COM2-UMP-ListenPort",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.24");

                /// <summary>
                /// UMP TTL is leaf 25 (column 124), declared as a String rather than a number.
                /// </summary>
                [BindDelimitedColumn(124)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "UMP TTL")]
                public static readonly SnmpMetric SerialCom2COM2UMPTTL = new SnmpMetric("Serial-Com-2-COM2-UMP-TTL",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.25");

                /// <summary>
                /// UMP multicast interface is leaf 26, which gives column 125.
                /// </summary>
                [BindDelimitedColumn(125)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "UMP Multicast Iface")]
                public static readonly SnmpMetric SerialCom2COM2UMPMulticastIface = new SnmpMetric(
                    "Serial-Com-2-COM2-UMP-Multicast-Iface",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.26");

                /// <summary>
                /// The UMM entries are leaves 27 to 31, which give columns 126 to 130, all Strings.
                /// Remote address is leaf 27.
                /// </summary>
                [BindDelimitedColumn(126)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "UMM Remote Address")]
                public static readonly SnmpMetric SerialCom2COM2UMMRemoteAddr = new SnmpMetric(
                    "Serial-Com-2-COM2-UMM-RemoteAddress",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.27");

                /// <summary>
                /// UMM remote port is leaf 28, which gives column 127.
                /// </summary>
                [BindDelimitedColumn(127)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "UMM Remote Port")]
                public static readonly SnmpMetric SerialCom2COM2UMMRemotePort = new SnmpMetric(
                    "Serial-Com-2-COM2-UMM-RemotePort",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.28");

                /// <summary>
                /// UMM multicast address is leaf 29, which gives column 128.
                /// </summary>
                [BindDelimitedColumn(128)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "UMM Multicast Address")]
                public static readonly SnmpMetric SerialCom2COM2UMMMulticastAddr = new SnmpMetric(
                    "Serial-Com-2-COM2-UMM-MulticastAddr",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.29");

                /// <summary>
                /// UMM multicast port is leaf 30, which gives column 129.
                /// </summary>
                [BindDelimitedColumn(129)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "UMM Multicast Port")]
                public static readonly SnmpMetric SerialCom2COM2UMMMulticastPort = new SnmpMetric(
                    "Serial-Com-2-COM2-UMM-MulticastPort",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.30");

                /// <summary>
                /// UMM multicast interface is leaf 31, which gives column 130.
                /// </summary>
                [BindDelimitedColumn(130)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "UMM Multicast Iface")]
                public static readonly SnmpMetric SerialCom2COM2UMMMulticastIface = new SnmpMetric(
                    "Serial-Com-2-COM2-UMM-Multicast-Iface",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.31");

                /// <summary>
                /// The PPP entries are leaves 32 to 40, which give columns 131 to 139. Mode is leaf
                /// 32. PppModeMapper is named only here.
                /// </summary>
                [BindDelimitedColumn(131)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PppModeMapper))]
                [MetricUISetup(DisplayName = "PPP Mode")]
                public static readonly SnmpMetric SerialCom2COM2PPPMode = new SnmpMetric("Serial-Com-2-COM2-PPP-Mode",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.32");

                /// <summary>
                /// PPP CCP is leaf 33 (column 132). It names BooleanToggleMapper, which only this
                /// entry and Radio Disabled use.
                /// </summary>
                [BindDelimitedColumn(132)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanToggleMapper))]
                [MetricUISetup(DisplayName = "PPP CCP")]
                public static readonly SnmpMetric SerialCom2COM2PPPCCP = new SnmpMetric("Serial-Com-2-COM2-PPP-CCP",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.33");

                /// <summary>
                /// PPP expected string is leaf 34, which gives column 133.
                /// </summary>
                [BindDelimitedColumn(133)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "PPP Expected STR")]
                public static readonly SnmpMetric SerialCom2COM2PPPExpectedSTR = new SnmpMetric("Serial-Com-2-COM2-PPP-ExpectedSTR",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.34");

                /// <summary>
                /// PPP response string is leaf 35, which gives column 134.
                /// </summary>
                [BindDelimitedColumn(134)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "PPP Response STR")]
                public static readonly SnmpMetric SerialСom2COM2PPPResponseSTR = new SnmpMetric("Serial-Сom-2-COM2-PPP-ResponseSTR",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.35");

                /// <summary>
                /// PPP LCP echo failure count is leaf 36 (column 135), declared as a String.
                /// </summary>
                [BindDelimitedColumn(135)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "PPP LCP Echo Fail Num")]
                public static readonly SnmpMetric SerialCom2COM2PPPLCPEchoFailNum = new SnmpMetric(
                    "Serial-Com-2-COM2-PPP-LCPEchoFailNum",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.36");

                /// <summary>
                /// PPP LCP echo interval is leaf 37, which gives column 136.
                /// </summary>
                [BindDelimitedColumn(136)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "PPP LCP Echo Interval")]
                public static readonly SnmpMetric SerialCom2COM2PPPLCPEchoInterval = new SnmpMetric(
                    "Serial-Com-2-COM2-PPP-LCPEchoInterval",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.37");

                /// <summary>
                /// PPP local IP is leaf 38, which gives column 137.
                /// </summary>
                [BindDelimitedColumn(137)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "PPP Local IP")]
                public static readonly SnmpMetric SerialCom2COM2PPPLocalIP = new SnmpMetric("Serial-Com-2-COM2-PPP-LocalIP",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.38");

                /// <summary>
                /// PPP host IP is leaf 39, which gives column 138.
                /// </summary>
                [BindDelimitedColumn(138)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "PPP Host IP")]
                public static readonly SnmpMetric SerialCom2COM2PPPHostIP = new SnmpMetric("Serial-Com-2-COM2-PPP-HostIP",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.39");

                /// <summary>
                /// PPP idle timeout is leaf 40 (column 139) and closes the PPP group.
                /// </summary>
                [BindDelimitedColumn(139)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "PPP Idle Timeout")]
                public static readonly SnmpMetric SerialCom2COM2PPPIdleTimeout = new SnmpMetric(
                    "Serial-Com-2-COM2-PPP-IdleTimeout",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.40");

                /// <summary>
                /// The SMTP entries are leaves 41 to 47, which give columns 140 to 146. Mail
                /// subject is leaf 41.
                /// </summary>
                [BindDelimitedColumn(140)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "SMTP Mail Subject")]
                public static readonly SnmpMetric SerialCom2COM2SMTPMailSubject = new SnmpMetric(
                    "Serial-Com-2-COM2-SMTP-MailSubject",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.41");

                /// <summary>
                /// SMTP server is leaf 42, which gives column 141.
                /// </summary>
                [BindDelimitedColumn(141)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "SMTP Server")]
                public static readonly SnmpMetric SerialCom2COM2SMTPServer = new SnmpMetric("Serial-Com-2-COM2-SMTP-Server",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.42");

                /// <summary>
                /// SMTP username is leaf 43, which gives column 142.
                /// </summary>
                [BindDelimitedColumn(142)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "SMTP Username")]
                public static readonly SnmpMetric SerialCom2COM2SMTPUsername = new SnmpMetric("Serial-Com-2-COM2-SMTP-Username",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.43");

                /// <summary>
                /// SMTP recipient is leaf 44, which gives column 143.
                /// </summary>
                [BindDelimitedColumn(143)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "SMTP Recipient")]
                public static readonly SnmpMetric SerialCom2COM2SMTPRecipient = new SnmpMetric("Serial-Com-2-COM2-SMTP-Recipient",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.44");

                /// <summary>
                /// SMTP buffer is leaf 45 (column 144), declared as a String.
                /// </summary>
                [BindDelimitedColumn(144)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "SMTP Buffer")]
                public static readonly SnmpMetric SerialCom2COM2SMTPBuffer = new SnmpMetric("Serial-Com-2-COM2-SMTP-Buffer",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.45");

                /// <summary>
                /// SMTP timeout is leaf 46, which gives column 145.
                /// </summary>
                [BindDelimitedColumn(145)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "SMTP Timeout")]
                public static readonly SnmpMetric SerialCom2COM2SMTPTimeout = new SnmpMetric("Serial-Com-2-COM2-SMTP-Timeout",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.46");

                /// <summary>
                /// SMTP transfer mode is leaf 47 (column 146), the last serial entry and the only
                /// SMTP Enumeration. ThreeEntryRoleMapper is named only here.
                /// </summary>
                [BindDelimitedColumn(146)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ThreeEntryRoleMapper))]
                [MetricUISetup(DisplayName = "SMTP Transfer Mode")]
                public static readonly SnmpMetric SerialCom2COM2SMTPTransferMode = new SnmpMetric(
                    "Serial-Com-2-COM2-SMTP-TransferMode",
                    "1.3.6.1.4.1.21703.7000.3.11.3.10.1.47");

                /// <summary>
                /// I/O entries use .3.14.1.P.leaf, where P is the port number 1 or 2, leaf 2 is the
                /// mode and leaf 3 the output control. So mode 1 is .3.14.1.1.2 and output control
                /// 2 is .3.14.1.2.3. Both mode entries name ChannelSpacingCodeMapper.
                /// </summary>
                [BindDelimitedColumn(147)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ChannelSpacingCodeMapper))]
                [MetricUISetup(DisplayName = "I/O Mode 1")]
                public static readonly SnmpMetric IoPortsIoMode1 = new SnmpMetric("IO-Ports-I_O-Mode-1",
                    "1.3.6.1.4.1.21703.7000.3.14.1.1.2");

                /// <summary>
                /// Mode 2 is leaf 2 of port row 2, which gives column 148.
                /// </summary>
                [BindDelimitedColumn(148)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ChannelSpacingCodeMapper))]
                [MetricUISetup(DisplayName = "I/O Mode 2")]
                public static readonly SnmpMetric IoPortsIoMode2 = new SnmpMetric("IO-Ports-I_O-Mode-2",
                    "1.3.6.1.4.1.21703.7000.3.14.1.2.2");

                /// <summary>
                /// Output control 1 is leaf 3 of port row 1, which gives column 149. Both output
                /// controls name VoxValueMapper and no other entry does.
                /// </summary>
                [BindDelimitedColumn(149)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(VoxValueMapper))]
                [MetricUISetup(DisplayName = "I/O Output Ctrl 1")]
                public static readonly SnmpMetric IoPortsIoOutputCtrl1 = new SnmpMetric("IO-Ports-I_O-Output-Ctrl-1",
                    "1.3.6.1.4.1.21703.7000.3.14.1.1.3");

                /// <summary>
                /// Output control 2 is leaf 3 of port row 2, which gives column 150.
                /// </summary>
                [BindDelimitedColumn(150)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(VoxValueMapper))]
                [MetricUISetup(DisplayName = "I/O Output Ctrl 2")]
                public static readonly SnmpMetric IoPortsIoOutputCtrl2 = new SnmpMetric("IO-Ports-I_O-Output-Ctrl-2",
                    "1.3.6.1.4.1.21703.7000.3.14.1.2.3");

                /// <summary>
                /// GPS entries read leaves 2 to 5 of row .3.17.1.1 in columns 151 to 154, so column
                /// equals leaf plus 149. Status goes through BooleanValueMapper.
                /// </summary>
                [BindDelimitedColumn(151)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
                [MetricUISetup(DisplayName = "GPS Status")]
                public static readonly SnmpMetric GpsdGpsdConfStatus = new SnmpMetric("Gpsd-Gpsd-conf-Status",
                    "1.3.6.1.4.1.21703.7000.3.17.1.1.2");

                /// <summary>
                /// GPS mode is leaf 3 (column 152). TwoEntryStateMapper is shared with the LE910
                /// variant below and named nowhere else.
                /// </summary>
                [BindDelimitedColumn(152)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TwoEntryStateMapper))]
                [MetricUISetup(DisplayName = "GPS Mode")]
                public static readonly SnmpMetric GpsdGpsdConfGpsMode = new SnmpMetric("Gpsd-Gpsd-conf_GpsMode",
                    "1.3.6.1.4.1.21703.7000.3.17.1.1.3");

                /// <summary>
                /// GPS mode for LE910 is leaf 4, which gives column 153.
                /// </summary>
                [BindDelimitedColumn(153)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TwoEntryStateMapper))]
                [MetricUISetup(DisplayName = "GPS Mode LE910")]
                public static readonly SnmpMetric GpsdGpsdConfGpsModeLE910 = new SnmpMetric("Gpsd-Gpsd-conf_GpsMode-LE910",
                    "1.3.6.1.4.1.21703.7000.3.17.1.1.4");

                /// <summary>
                /// GPS TCP port is leaf 5 (column 154), declared as a String like the other ports.
                /// </summary>
                [BindDelimitedColumn(154)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "GPS TCP Port")]
                public static readonly SnmpMetric GpsdGpsdConfGpsdTcpPort = new SnmpMetric("Gpsd-Gpsd-conf_Gpsd-Tcp-Port",
                    "1.3.6.1.4.1.21703.7000.3.17.1.1.5");
            }

            /// <summary>
            /// Performance metrics.
            /// </summary>
            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                /// <summary>
                /// Each page declares its own LastPoll field with the same metric name, LastPoll.
                /// Because each field is created by a separate new, the three are distinct objects.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric PerformanceLastPoll = new FunctionMetric("LastPoll", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// LAN counters read leaves 1 to 5 of .4.2.1.2 into columns 1 to 5. Every
                /// Performance entry except LastPoll, Ethernet state and the interface table is
                /// typed String, byte and packet counters included.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Lan Received Bytes")]
                public static readonly SnmpMetric LanTmpstatusReceivedbytes = new SnmpMetric("Lan-TmpStatus-Receivedbytes",
                    "1.3.6.1.4.1.21703.7000.4.2.1.2.1");

                /// <summary>
                /// LAN received packets is leaf 2, which gives column 2.
                /// </summary>
                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Lan Received Packets")]
                public static readonly SnmpMetric LanTmpStatusReceivedPackets = new SnmpMetric("Lan-TmpStatus-Receivedpackets",
                    "1.3.6.1.4.1.21703.7000.4.2.1.2.2");

                /// <summary>
                /// LAN transmitted bytes is leaf 3, which gives column 3.
                /// </summary>
                [BindDelimitedColumn(3)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Lan Transmitted Bytes")]
                public static readonly SnmpMetric LanTmpStatusTransmittedBytes = new SnmpMetric("Lan-TmpStatus-Transmittedbytes",
                    "1.3.6.1.4.1.21703.7000.4.2.1.2.3");

                /// <summary>
                /// LAN transmitted packets is leaf 4, which gives column 4.
                /// </summary>
                [BindDelimitedColumn(4)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Lan Transmitted Packets")]
                public static readonly SnmpMetric LanTmpStatusTransmittedPackets = new SnmpMetric(
                    "Lan-TmpStatus-Transmittedpackets",
                    "1.3.6.1.4.1.21703.7000.4.2.1.2.4");

                /// <summary>
                /// Ethernet state is leaf 5 (column 5) and is the only Enumeration on the
                /// Performance page. TimeoutMapper is named only here.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TimeoutMapper))]
                [MetricUISetup(DisplayName = "Lan Ethernet State")]
                public static readonly SnmpMetric LanTmpStatusEthernetState = new SnmpMetric("Lan-TmpStatus-EthernetState",
                    "1.3.6.1.4.1.21703.7000.4.2.1.2.5");

                /// <summary>
                /// Wireless status entries read leaves 2 to 7 of row .3.3.3.2 into columns 6 to 11,
                /// so column equals leaf plus 4. SNR is leaf 2.
                /// </summary>
                [BindDelimitedColumn(6)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "SNR")]
                public static readonly SnmpMetric WirelessTmpStatusSnr = new SnmpMetric("Wireless-TmpStatus-Snr",
                    "1.3.6.1.4.1.21703.7000.3.3.3.2.2");

                /// <summary>
                /// RSSI is leaf 3, which gives column 7. The carrier RSSI further down has the same
                /// display name but a different OID.
                /// </summary>
                [BindDelimitedColumn(7)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "RSSI")]
                public static readonly SnmpMetric WirelessTmpStatusRssi = new SnmpMetric("Wireless-TmpStatus-Rssi",
                    "1.3.6.1.4.1.21703.7000.3.3.3.2.3");

                /// <summary>
                /// Wireless Tx bytes is leaf 4, which gives column 8.
                /// </summary>
                [BindDelimitedColumn(8)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Tx Bytes")]
                public static readonly SnmpMetric WirelessTmpStatusTxBytes = new SnmpMetric("Wireless-TmpStatus-TxBytes",
                    "1.3.6.1.4.1.21703.7000.3.3.3.2.4");

                /// <summary>
                /// Wireless Tx packets is leaf 5, which gives column 9.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Tx Packets")]
                public static readonly SnmpMetric WirelessTmpStatusTxPackets = new SnmpMetric("Wireless-TmpStatus-TxPackets",
                    "1.3.6.1.4.1.21703.7000.3.3.3.2.5");

                /// <summary>
                /// Wireless Rx bytes is leaf 6, which gives column 10.
                /// </summary>
                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Rx Bytes")]
                public static readonly SnmpMetric WirelessTmpStatusRxBytes = new SnmpMetric("Wireless-TmpStatus-RxBytes",
                    "1.3.6.1.4.1.21703.7000.3.3.3.2.6");

                /// <summary>
                /// Wireless Rx packets is leaf 7 (column 11) and closes the wireless status group.
                /// </summary>
                [BindDelimitedColumn(11)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Rx Packets")]
                public static readonly SnmpMetric WirelessTmpStatusRxPackets = new SnmpMetric("Wireless-TmpStatus-RxPackets",
                    "1.3.6.1.4.1.21703.7000.3.3.3.2.7");

                /// <summary>
                /// Carrier status entries read row .3.6.4.1 into columns 12 to 35. Column equals
                /// leaf plus 10 only up to IpAddr, because after that the leaves skip values while
                /// the columns run on without gaps.
                /// </summary>
                [BindDelimitedColumn(12)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Received Bytes")]
                public static readonly SnmpMetric CarrierTmpStatusReceivedBytes = new SnmpMetric("Carrier-TmpStatus-ReceivedBytes",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.2");

                /// <summary>
                /// Carrier received packets is leaf 3, which gives column 13. The serial counters
                /// below reuse this display name.
                /// </summary>
                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Received Packets")]
                public static readonly SnmpMetric CarrierTmpStatusReceivedPackets = new SnmpMetric(
                    "Carrier-TmpStatus-ReceivedPackets",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.3");

                /// <summary>
                /// Carrier transmitted bytes is leaf 4, which gives column 14.
                /// </summary>
                [BindDelimitedColumn(14)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Transmitted Bytes")]
                public static readonly SnmpMetric CarrierTmpStatusTransmittedBytes = new SnmpMetric(
                    "Carrier-TmpStatus-TransmittedBytes",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.4");

                /// <summary>
                /// Carrier transmitted packets is leaf 5, which gives column 15.
                /// </summary>
                [BindDelimitedColumn(15)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Transmitted Packets")]
                public static readonly SnmpMetric CarrierTmpStatusTransmittedPackets = new SnmpMetric(
                    "Carrier-TmpStatus-TransmittedPackets",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.5");

                /// <summary>
                /// Carrier RSSI is leaf 6, which gives column 16.
                /// </summary>
                [BindDelimitedColumn(16)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "RSSI")]
                public static readonly SnmpMetric CarrierTmpStatusRssi = new SnmpMetric("Carrier-TmpStatus-Rssi",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.6");

                /// <summary>
                /// Temperature is leaf 7 (column 17), declared as a String.
                /// </summary>
                [BindDelimitedColumn(17)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Temp")]
                public static readonly SnmpMetric CarrierTmpStatusTemp = new SnmpMetric("Carrier-TmpStatus-Temp",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.7");

                /// <summary>
                /// IP address is leaf 8, which gives column 18. After this the leaf jumps to 10
                /// while the column only steps to 19.
                /// </summary>
                [BindDelimitedColumn(18)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "IP Address")]
                public static readonly SnmpMetric CarrierTmpStatusIpAddr = new SnmpMetric("Carrier-TmpStatus-IpAddr",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.8");

                /// <summary>
                /// Tech is leaf 10, which gives column 19.
                /// </summary>
                [BindDelimitedColumn(19)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Tech")]
                public static readonly SnmpMetric CarrierTmpStatusTech = new SnmpMetric("Carrier-TmpStatus-Tech",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.10");

                /// <summary>
                /// Connect status is leaf 11 (column 20), declared as a String with no mapper.
                /// </summary>
                [BindDelimitedColumn(20)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Connect Status")]
                public static readonly SnmpMetric CarrierTmpStatusConnectStatus = new SnmpMetric(
                    "Carrier-TmpStatus-ConnectStatus",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.11");

                /// <summary>
                /// Connect duration is leaf 13 (column 21), declared as a String, not a TimeSpan.
                /// </summary>
                [BindDelimitedColumn(21)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Connect Duration")]
                public static readonly SnmpMetric CarrierTmpStatusConnectDuration = new SnmpMetric(
                    "Carrier-TmpStatus-ConnectDuration",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.13");

                /// <summary>
                /// IMEI is leaf 14, which gives column 22.
                /// </summary>
                [BindDelimitedColumn(22)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "IMEI")]
                public static readonly SnmpMetric CarrierTmpStatusImei = new SnmpMetric("Carrier-TmpStatus-Imei",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.14");

                /// <summary>
                /// SIM 1 ID is leaf 15 of row .3.6.4.1 (column 23). SIM 2 ID further down reads the
                /// same leaf in row .3.6.4.2.
                /// </summary>
                [BindDelimitedColumn(23)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "SIM #1 ID")]
                public static readonly SnmpMetric СarrierTmpStatusSimId = new SnmpMetric("Carrier-TmpStatus-SimId",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.15");

                /// <summary>
                /// Network is leaf 17, which gives column 24.
                /// </summary>
                [BindDelimitedColumn(24)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Network")]
                public static readonly SnmpMetric CarrierTmpStatusNetwork = new SnmpMetric("Carrier-TmpStatus-Network",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.17");

                /// <summary>
                /// IMSI is leaf 18, which gives column 25.
                /// </summary>
                [BindDelimitedColumn(25)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "IMSI")]
                public static readonly SnmpMetric CarrierTmpStatusImsi = new SnmpMetric("Carrier-TmpStatus-Imsi",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.18");

                /// <summary>
                /// RSRQ is leaf 20, which gives column 26.
                /// </summary>
                [BindDelimitedColumn(26)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "RSRQ")]
                public static readonly SnmpMetric CarrierTmpStatusRsrq = new SnmpMetric("Carrier-TmpStatus-Rsrq",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.20");

                /// <summary>
                /// RSRP is leaf 21, which gives column 27.
                /// </summary>
                [BindDelimitedColumn(27)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "RSRP")]
                public static readonly SnmpMetric CarrierTmpStatusRsrp = new SnmpMetric("Carrier-TmpStatus-Rsrp",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.21");

                /// <summary>
                /// LAC is leaf 23, which gives column 28.
                /// </summary>
                [BindDelimitedColumn(28)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Lac")]
                public static readonly SnmpMetric СarrierTmpStatusLac = new SnmpMetric("Carrier-TmpStatus-Lac",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.23");

                /// <summary>
                /// Cell ID is leaf 24, which gives column 29.
                /// </summary>
                [BindDelimitedColumn(29)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "CellId")]
                public static readonly SnmpMetric CarrierTmpStatusCellid = new SnmpMetric("Carrier-TmpStatus-Cellid",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.24");

                /// <summary>
                /// ECIO is leaf 25, which gives column 30.
                /// </summary>
                [BindDelimitedColumn(30)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "ECIO")]
                public static readonly SnmpMetric CarrierTmpStatusEcio = new SnmpMetric("Carrier-TmpStatus-Ecio",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.25");

                /// <summary>
                /// Modem is leaf 26, which gives column 31.
                /// </summary>
                [BindDelimitedColumn(31)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Modem")]
                public static readonly SnmpMetric CarrierTmpStatusModem = new SnmpMetric("Carrier-TmpStatus-Modem",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.26");

                /// <summary>
                /// ECNO is leaf 27, which gives column 32.
                /// </summary>
                [BindDelimitedColumn(32)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "ECNO")]
                public static readonly SnmpMetric CarrierTmpStatusEcno = new SnmpMetric("Carrier-TmpStatus-Ecno",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.27");

                /// <summary>
                /// SINR is leaf 28, which gives column 33.
                /// </summary>
                [BindDelimitedColumn(33)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "SINR")]
                public static readonly SnmpMetric CarrierTmpStatusSinr = new SnmpMetric("Carrier-TmpStatus-Sinr",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.28");

                /// <summary>
                /// RSCP is leaf 29, which gives column 34.
                /// </summary>
                [BindDelimitedColumn(34)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "RSCP")]
                public static readonly SnmpMetric СarrierTmpStatusRscp = new SnmpMetric("Carrier-TmpStatus-Rscp",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.29");

                /// <summary>
                /// Active SIM is leaf 30 (column 35), the last entry from row .3.6.4.1.
                /// </summary>
                [BindDelimitedColumn(35)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Active SIM")]
                public static readonly SnmpMetric СarrierTmpStatusActiveSIM = new SnmpMetric("Carrier-TmpStatus-ActiveSIM",
                    "1.3.6.1.4.1.21703.7000.3.6.4.1.30");

                /// <summary>
                /// SIM 2 ID reads leaf 15 of the second carrier status row, .3.6.4.2, and is the
                /// only Performance entry from that row. Its metric name uses TmpStatus2.
                /// </summary>
                [MetricType(MetricValueType.String)]
                [BindDelimitedColumn(36)]
                [MetricUISetup(DisplayName = "SIM #2 ID")]
                public static readonly SnmpMetric CarrierTmpStatusSim2Id = new SnmpMetric("Carrier-TmpStatus2-SimId",
                    "1.3.6.1.4.1.21703.7000.3.6.4.2.15");

                /// <summary>
                /// Serial COM2 counters read leaves 1 to 4 of .3.11.4.10.1.2 into columns 37 to 40,
                /// with display names that repeat those of the carrier counters.
                /// </summary>
                [BindDelimitedColumn(37)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Received Bytes")]
                public static readonly SnmpMetric SerialTmpstatusCom2ReceivedBytes = new SnmpMetric(
                    "Serial-TmpStatus-Com2-ReceivedBytes",
                    "1.3.6.1.4.1.21703.7000.3.11.4.10.1.2.1");

                /// <summary>
                /// Serial received packets is leaf 2, which gives column 38.
                /// </summary>
                [BindDelimitedColumn(38)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Received Packets")]
                public static readonly SnmpMetric SerialTmpStatusCom2ReceivedPackets = new SnmpMetric(
                    "Serial-TmpStatus-Com2-ReceivedPackets",
                    "1.3.6.1.4.1.21703.7000.3.11.4.10.1.2.2");

                /// <summary>
                /// Serial transmitted bytes is leaf 3, which gives column 39.
                /// </summary>
                [MetricType(MetricValueType.String)]
                [BindDelimitedColumn(39)]
                [MetricUISetup(DisplayName = "Transmitted Bytes")]
                public static readonly SnmpMetric SerialTmpStatusCom2TransmittedBytes = new SnmpMetric(
                    "Serial-TmpStatus-Com2-TransmittedBytes",
                    "1.3.6.1.4.1.21703.7000.3.11.4.10.1.2.3");

                /// <summary>
                /// Serial transmitted packets is leaf 4 (column 40), the last serial counter.
                /// </summary>
                [BindDelimitedColumn(40)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "Transmitted Packets")]
                public static readonly SnmpMetric SerialTmpStatusCom2TransmittedPackets = new SnmpMetric(
                    "Serial-TmpStatus-Com2-TransmittedPackets",
                    "1.3.6.1.4.1.21703.7000.3.11.4.10.1.2.4");

                /// <summary>
                /// In the I/O meter OIDs the port number follows .3.14.2. Volts 1 is .3.14.2.1.2.1
                /// and volts 2 is .3.14.2.2.2.1.
                /// </summary>
                [MetricType(MetricValueType.String)]
                [BindDelimitedColumn(41)]
                [MetricUISetup(DisplayName = "I/O Volts 1")]
                public static readonly SnmpMetric IoPortsMeterIoVolts1 = new SnmpMetric("IO-Ports-Meter-I_O-Volts-1",
                    "1.3.6.1.4.1.21703.7000.3.14.2.1.2.1");

                /// <summary>
                /// Volts 2 differs from volts 1 only in the port component, 2 instead of 1, and is
                /// bound to column 42.
                /// </summary>
                [MetricType(MetricValueType.String)]
                [BindDelimitedColumn(42)]
                [MetricUISetup(DisplayName = "I/O Volts 2")]
                public static readonly SnmpMetric IoPortsMeterIoVolts2 = new SnmpMetric("IO-Ports-Meter-I_O-Volts-2",
                    "1.3.6.1.4.1.21703.7000.3.14.2.2.2.1");

                /// <summary>
                /// I/O status uses the same pattern under .3.14.3: status 1 is .3.14.3.1.2.1 and
                /// status 2 is .3.14.3.2.2.1. Both are declared as Strings.
                /// </summary>
                [MetricType(MetricValueType.String)]
                [BindDelimitedColumn(43)]
                [MetricUISetup(DisplayName = "I/O Status 1")]
                public static readonly SnmpMetric IoPortsStatusStatus1 = new SnmpMetric("IO_Ports-Status-Status-1",
                    "1.3.6.1.4.1.21703.7000.3.14.3.1.2.1");

                /// <summary>
                /// Status 2 differs from status 1 only in the port component and is bound to column
                /// 44.
                /// </summary>
                [MetricType(MetricValueType.String)]
                [BindDelimitedColumn(44)]
                [MetricUISetup(DisplayName = "I/O Status 2")]
                public static readonly SnmpMetric IoPortsStatusStatus2 = new SnmpMetric("IO_Ports-Status-Status-2",
                    "1.3.6.1.4.1.21703.7000.3.14.3.2.2.1");

                /// <summary>
                /// GPS position reads leaves 1 and 2 of .3.17.2.1 into columns 45 and 46, both
                /// declared as Strings rather than numbers.
                /// </summary>
                [BindDelimitedColumn(45)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "GPS Latitude")]
                public static readonly SnmpMetric GpsdTmpStatusLatitude = new SnmpMetric("Gpsd-TmpStatus-Latitude",
                    "1.3.6.1.4.1.21703.7000.3.17.2.1.1");

                /// <summary>
                /// Longitude is leaf 2, which gives column 46.
                /// </summary>
                [BindDelimitedColumn(46)]
                [MetricType(MetricValueType.String)]
                [MetricUISetup(DisplayName = "GPS Longitude")]
                public static readonly SnmpMetric GpsDTmpStatusLongitude = new SnmpMetric("Gpsd-TmpStatus-Longitude",
                    "1.3.6.1.4.1.21703.7000.3.17.2.1.2");

                /// <summary>
                /// The interface table is an SnmpTableMetric typed by the InterfacesTable row type
                /// and carries no MetricType. Its base OID, 1.3.6.1.2.1.2.2, is the standard MIB-II
                /// ifTable, outside the tag prefix. The effect of the boolean third argument is
                /// defined by SnmpTableMetric.
                /// </summary>
                [BindDelimitedColumn(50)]
                public static readonly SnmpTableMetric<InterfacesTable> Interfaces = new SnmpTableMetric<InterfacesTable>(
                    "Interface",
                    "1.3.6.1.2.1.2.2",
                    false);
            }

            /// <summary>
            /// Summary metrics.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                /// <summary>
                /// This is the Summary page's own LastPoll, built the same way as the other two
                /// pages' LastPoll fields.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric SummaryLastPoll = new FunctionMetric("LastPoll", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Summary reads the standard MIB-II system group. This entry is sysName,
                /// 1.3.6.1.2.1.1.5. The entries other than uptime and LastPoll declare only a
                /// column, with no MetricType or display name.
                /// </summary>
                [BindDelimitedColumn(1)]
                public static readonly SnmpMetric SystemName = new SnmpMetric("Name", "1.3.6.1.2.1.1.5");

                /// <summary>
                /// This entry is sysDescr, 1.3.6.1.2.1.1.1, bound to column 2.
                /// </summary>
                [BindDelimitedColumn(2)]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric("Description", "1.3.6.1.2.1.1.1");

                /// <summary>
                /// This entry is sysLocation, 1.3.6.1.2.1.1.6, bound to column 3.
                /// </summary>
                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric("Location", "1.3.6.1.2.1.1.6");

                /// <summary>
                /// This entry is sysContact, 1.3.6.1.2.1.1.4, bound to column 4.
                /// </summary>
                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric SystemContact = new SnmpMetric("Contact", "1.3.6.1.2.1.1.4");

                /// <summary>
                /// sysUpTime, 1.3.6.1.2.1.1.3, is counted in TimeTicks, hundredths of a second, so
                /// 360000 ticks is one hour. Here it is typed TimeSpan with meaning Uptime and has
                /// no mapper.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.TimeSpan)]
                [MetricMeaning(MetricValueMeaning.Uptime)]
                public static readonly SnmpMetric SysUpTimeInstance = new SnmpMetric("Uptime", "1.3.6.1.2.1.1.3");

                /// <summary>
                /// The IP address is a FunctionMetric of kind IpAddress. Like LastPoll, it takes no
                /// OID.
                /// </summary>
                [BindDelimitedColumn(6)]
                public static readonly FunctionMetric SystemIpAddress = new FunctionMetric("IpAddress", FunctionMetric.FunctionType.IpAddress);
            }
        }
        #endregion
    }
}
