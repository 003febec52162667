/*
 * Describes one SNMP device type entirely as data: a class marked with a Tag and a DeviceSetup
 * naming the vendor and one model string, with no logic of its own beyond what SnmpDevice
 * supplies. Its metrics are static readonly fields in three nested static classes, Summary,
 * Performance and Configuration, and each class is marked with a UIPage through MetricUISetup.
 * Every field carries a BindDelimitedColumn index that is unique within its own class. Each class
 * starts at index 0 with a Timestamp FunctionMetric. Every metric key comes from a
 * StringTable.ToOid call, and each PreviousValueMetric takes the metric it follows as a
 * constructor argument.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using System;
using System.Collections.Generic;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// The Tag argument is a dotted string written literally, while every metric key below is
    /// produced through StringTable.ToOid instead.
    /// </summary>
    [Tag("1.3.6.1.4.1.20542.9.17")]
    [DeviceSetup("Sierra Wireless",
        new string[] { "Sierra-LS300" })]
    public class SierraLS300Device : SnmpDevice
    {
        // The parameterless constructor adds nothing to base construction, because all metric
        // definitions are static and are not built per instance.
        public SierraLS300Device()
        {
        }

        // Metrics holds no members except the three page classes. Because every metric field is
        // static, one set of metric objects is shared by all SierraLS300Device instances rather
        // than held per device.
        public static class Metrics
        {
            /// <summary>
            /// Column numbers restart in each page class, so the same index can appear on two
            /// pages. For example, 12 is CellBatteryVoltage in Performance and CellPhoneNumber in
            /// Configuration.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                /// <summary>
                /// Index 0 on this page holds a Timestamp FunctionMetric typed as DateTime and
                /// marked PollTimestamp. Performance and Configuration repeat the same three
                /// attributes at their own index 0, each with a different ToOid key.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric SummaryLastPoll =
                    new FunctionMetric(StringTable.ToOid(199458206), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// DeviceModel and SystemDescription pass the same second ToOid argument,
                /// 199458284, while their first arguments differ.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricUISetup(DisplayName = "Model")]
                [MetricMeaning(MetricValueMeaning.DeviceModel)]
                public static readonly SnmpMetric DeviceModel = new SnmpMetric(StringTable.ToOid(199415405), StringTable.ToOid(199458284));

                /// <summary>
                /// This page skips indexes 2 and 6, so its columns do not form a dense range. A new
                /// metric here needs a number not yet taken on this page to keep the indexes
                /// unique, not simply the next position in the list.
                /// </summary>
                [BindDelimitedColumn(3)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemName = new SnmpMetric(StringTable.ToOid(199458260), StringTable.ToOid(199458247));

                [BindDelimitedColumn(4)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric(StringTable.ToOid(199458095), StringTable.ToOid(199458074));

                /// <summary>
                /// SystemUptime is the only field in this class that names a ValueMapperType,
                /// UptimeMapper, alongside its TimeSpan value type.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricMeaning(MetricValueMeaning.Uptime)]
                [MetricType(MetricValueType.TimeSpan, ValueMapperType = typeof(UptimeMapper))]
                public static readonly SnmpMetric SystemUptime = new SnmpMetric(StringTable.ToOid(199417437), StringTable.ToOid(199458050));

                [BindDelimitedColumn(7)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric(StringTable.ToOid(199458180), StringTable.ToOid(199458284));

                [BindDelimitedColumn(8)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemContact = new SnmpMetric(StringTable.ToOid(199458154), StringTable.ToOid(199458134));

                /// <summary>
                /// The constructors differ in what they take. FunctionMetric and CustomMetric take
                /// one ToOid key, SnmpMetric takes two, and PreviousValueMetric takes one key plus
                /// another metric field.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.IpAddress)]
                public static readonly FunctionMetric IPAddress =
                    new FunctionMetric(StringTable.ToOid(199437047), FunctionMetric.FunctionType.IpAddress);
            }

            
            /// <summary>
            /// The Performance page pairs several counters with previous-value metrics. Each pair
            /// sits in two adjacent columns, with the source first and the previous value right
            /// after it.
            /// </summary>
            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric PerformanceLastPoll =
                    new FunctionMetric(StringTable.ToOid(199454974), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// CellRSSI is the only field marked with the RSSI meaning, and it is both Numeric
                /// and given a display name.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricUISetup(DisplayName = "RSSI")]
                [MetricMeaning(MetricValueMeaning.RSSI)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric CellRSSI = new SnmpMetric(StringTable.ToOid(199409213), StringTable.ToOid(199409197));

                /// <summary>
                /// Columns 2 through 9 are unused on this page, so the cell metrics continue at 10
                /// after RSSI at 1. Column 11 is skipped as well.
                /// </summary>
                [BindDelimitedColumn(10)]
                [MetricUISetup(DisplayName = "Network State")]
                public static readonly SnmpMetric CellNetworkState = new SnmpMetric(StringTable.ToOid(199409163), StringTable.ToOid(199409267));

                [BindDelimitedColumn(12)]
                [MetricUISetup(DisplayName = "Battery Voltage")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric CellBatteryVoltage = new SnmpMetric(StringTable.ToOid(199409225), StringTable.ToOid(199408050));
                /// <summary>
                /// CellBoardTemperature lists MetricType before MetricUISetup. The other fields
                /// here list them the other way round, but attribute order does not change what the
                /// attributes declare.
                /// </summary>
                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "Board Temperature")]
                public static readonly SnmpMetric CellBoardTemperature = new SnmpMetric(StringTable.ToOid(199408008), StringTable.ToOid(199408111));

                /// <summary>
                /// CellECIOPower is a CustomMetric with a single key and no MetricType, so it is
                /// not declared Numeric like the counters around it.
                /// </summary>
                [BindDelimitedColumn(14)]
                [MetricUISetup(DisplayName = "ECIO Power Level")]
                public static readonly CustomMetric CellECIOPower = new CustomMetric(StringTable.ToOid(199408069));
                [BindDelimitedColumn(15)]
                [MetricUISetup(DisplayName = "PRL Update Status")]
                public static readonly SnmpMetric CellPRLUpdateStatus = new SnmpMetric(StringTable.ToOid(199407913), StringTable.ToOid(199407884));

                /// <summary>
                /// CellBytesSent must stay above CellBytesSentPrev. C# runs static field
                /// initializers in textual order, so if the previous-value field came first it
                /// would receive null instead of this metric.
                /// </summary>
                [BindDelimitedColumn(16)]
                [MetricUISetup(DisplayName = "Bytes Sent")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric CellBytesSent = new SnmpMetric(StringTable.ToOid(199407978), StringTable.ToOid(199407952));

                /// <summary>
                /// The Prev field gets the CellBytesSent object itself as an argument. Its pairs
                /// fill columns 16/17, 18/19, 21/22, 23/24, 25/26 and 27/28.
                /// </summary>
                [BindDelimitedColumn(17)]
                [MetricUISetup(DisplayName = "Bytes Sent Prev.")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly PreviousValueMetric CellBytesSentPrev =
                    new PreviousValueMetric(StringTable.ToOid(199407790), CellBytesSent);

                /// <summary>
                /// The same ordering rule applies here: CellBytesReceived is initialized before
                /// CellBytesReceivedPrev, which refers to it.
                /// </summary>
                [BindDelimitedColumn(18)]
                [MetricUISetup(DisplayName = "Bytes Received")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric CellBytesReceived = new SnmpMetric(StringTable.ToOid(199407759), StringTable.ToOid(199407857));

                [BindDelimitedColumn(19)]
                [MetricUISetup(DisplayName = "Bytes Recv. Prev.")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly PreviousValueMetric CellBytesReceivedPrev =
                    new PreviousValueMetric(StringTable.ToOid(199407823), CellBytesReceived);

                /// <summary>
                /// ErrorRate sits between the two counter groups at column 20 and, unlike its
                /// neighbours, carries no MetricType or display name.
                /// </summary>
                [BindDelimitedColumn(20)]
                public static readonly SnmpMetric ErrorRate = new SnmpMetric(StringTable.ToOid(199407656), StringTable.ToOid(199407643));

                /// <summary>
                /// PacketsSent is declared above PacketsSentPrev so that the reference passed to
                /// the Prev field is already set when that field initializes.
                /// </summary>
                [BindDelimitedColumn(21)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric PacketsSent = new SnmpMetric(StringTable.ToOid(199407729), StringTable.ToOid(199407714));

                [BindDelimitedColumn(22)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly PreviousValueMetric PacketsSentPrev =
                    new PreviousValueMetric(StringTable.ToOid(199408568), PacketsSent);

                [BindDelimitedColumn(23)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric PacketsReceived = new SnmpMetric(StringTable.ToOid(199408540), StringTable.ToOid(199408517));

                [BindDelimitedColumn(24)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly PreviousValueMetric PacketsReceivedPrev =
                    new PreviousValueMetric(StringTable.ToOid(199408611), PacketsReceived);

                /// <summary>
                /// BytesSent and BytesReceived are separate from CellBytesSent and
                /// CellBytesReceived, with their own ToOid keys and their own Prev partners in
                /// columns 25 to 28.
                /// </summary>
                [BindDelimitedColumn(25)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric BytesSent = new SnmpMetric(StringTable.ToOid(199408579), StringTable.ToOid(199408434));

                [BindDelimitedColumn(26)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly PreviousValueMetric BytesSentPrev =
                    new PreviousValueMetric(StringTable.ToOid(199408392), BytesSent);

                [BindDelimitedColumn(27)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric BytesReceived = new SnmpMetric(StringTable.ToOid(199408498), StringTable.ToOid(199408473));

                [BindDelimitedColumn(28)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly PreviousValueMetric BytesReceivedPrev =
                    new PreviousValueMetric(StringTable.ToOid(199408311), BytesReceived);
            }
            
            /// <summary>
            /// The Configuration page leaves gaps at 1 to 6, 8 to 11, 25 and 34 to 39. Its highest
            /// column is 40, taken by the only table metric.
            /// </summary>
            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric ConfigurationLastPoll =
                    new FunctionMetric(StringTable.ToOid(199454166), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// DeviceName carries only a column index, with no display name or type attribute,
                /// unlike most fields on this page.
                /// </summary>
                [BindDelimitedColumn(7)]
                public static readonly SnmpMetric DeviceName = new SnmpMetric(StringTable.ToOid(199412846), StringTable.ToOid(199406383));

                [BindDelimitedColumn(12)]
                [MetricUISetup(DisplayName = "Phone Number")]
                public static readonly SnmpMetric CellPhoneNumber = new SnmpMetric(StringTable.ToOid(199406340), StringTable.ToOid(199406445));

                [BindDelimitedColumn(13)]
                [MetricUISetup(DisplayName = "Network Channel")]
                public static readonly SnmpMetric CellNetworkChannel = new SnmpMetric(StringTable.ToOid(199406408), StringTable.ToOid(199406258));

                [BindDelimitedColumn(14)]
                [MetricUISetup(DisplayName = "Network Service Type")]
                public static readonly SnmpMetric CellNetworkServiceType = new SnmpMetric(StringTable.ToOid(199406216), StringTable.ToOid(199406318));

                /// <summary>
                /// Neither CellIpAddress nor CellWANIpAddress is marked with MetricType IpAddress.
                /// On this page only CellKeepAliveIpAddress carries that type.
                /// </summary>
                [BindDelimitedColumn(15)]
                [MetricUISetup(DisplayName = "Cell IP Address")]
                public static readonly SnmpMetric CellIpAddress = new SnmpMetric(StringTable.ToOid(199452381), StringTable.ToOid(199406276));

                [BindDelimitedColumn(16)]
                [MetricUISetup(DisplayName = "WAN IP Address")]
                public static readonly SnmpMetric CellWANIpAddress = new SnmpMetric(StringTable.ToOid(199406114), StringTable.ToOid(199406084));

                /// <summary>
                /// CellNetworkVendor is the second CustomMetric and the only one on this page, so
                /// it is built from a single key like CellECIOPower.
                /// </summary>
                [BindDelimitedColumn(17)]
                [MetricUISetup(DisplayName = "Network Vendor")]
                public static readonly CustomMetric CellNetworkVendor = new CustomMetric(StringTable.ToOid(199406178));

                [BindDelimitedColumn(18)]
                [MetricUISetup(DisplayName = "Electronic ID (ESN)")]
                public static readonly SnmpMetric CellESN = new SnmpMetric(StringTable.ToOid(199406149), StringTable.ToOid(199409066));

                [BindDelimitedColumn(19)]
                [MetricUISetup(DisplayName = "Preferred Roaming List")]
                public static readonly SnmpMetric PreferredRoamingList = new SnmpMetric(StringTable.ToOid(199409025), StringTable.ToOid(199409120));

                [BindDelimitedColumn(20)]
                [MetricUISetup(DisplayName = "SID")]
                public static readonly SnmpMetric SID = new SnmpMetric(StringTable.ToOid(199408958), StringTable.ToOid(199408943));

                [BindDelimitedColumn(21)]
                [MetricUISetup(DisplayName = "NID")]
                public static readonly SnmpMetric NID = new SnmpMetric(StringTable.ToOid(199408901), StringTable.ToOid(199409018));

                [BindDelimitedColumn(22)]
                [MetricUISetup(DisplayName = "Pseudo-Noise Offset")]
                public static readonly SnmpMetric CellPseudoNoiseOffset = new SnmpMetric(StringTable.ToOid(199408976), StringTable.ToOid(199408817));

                [BindDelimitedColumn(23)]
                [MetricUISetup(DisplayName = "Base Class")]
                public static readonly SnmpMetric CellBaseClass = new SnmpMetric(StringTable.ToOid(199408783), StringTable.ToOid(199408885));

                [BindDelimitedColumn(24)]
                [MetricUISetup(DisplayName = "ICCID")]
                public static readonly SnmpMetric ICCID = new SnmpMetric(StringTable.ToOid(199408851), StringTable.ToOid(199408834));

                /// <summary>
                /// Column 25 is skipped between ICCID at 24 and CellId at 26.
                /// </summary>
                [BindDelimitedColumn(26)]
                [MetricUISetup(DisplayName = "Cell ID")]
                public static readonly SnmpMetric CellId = new SnmpMetric(StringTable.ToOid(199408664), StringTable.ToOid(199408654));

                [BindDelimitedColumn(27)]
                [MetricUISetup(DisplayName = "LAC")]
                public static readonly SnmpMetric LAC = new SnmpMetric(StringTable.ToOid(199408740), StringTable.ToOid(199408725));

                [BindDelimitedColumn(28)]
                [MetricUISetup(DisplayName = "IMSI")]
                public static readonly SnmpMetric IMSI = new SnmpMetric(StringTable.ToOid(199409587), StringTable.ToOid(199409571));

                [BindDelimitedColumn(29)]
                [MetricUISetup(DisplayName = "DNS Server #1")]
                public static readonly SnmpMetric CellDNSServer1 = new SnmpMetric(StringTable.ToOid(199409657), StringTable.ToOid(199409633));

                [BindDelimitedColumn(30)]
                [MetricUISetup(DisplayName = "DNS Server #2")]
                public static readonly SnmpMetric CellDNSServer2 = new SnmpMetric(StringTable.ToOid(199409470), StringTable.ToOid(199409446));

                [BindDelimitedColumn(31)]
                [MetricUISetup(DisplayName = "Keep Alive")]
                public static readonly SnmpMetric CellKeepAlive = new SnmpMetric(StringTable.ToOid(199409535), StringTable.ToOid(199409514));

                [BindDelimitedColumn(32)]
                [MetricUISetup(DisplayName = "ALEOS SW Version")]
                public static readonly SnmpMetric ALEOSSWVersion = new SnmpMetric(StringTable.ToOid(199409475), StringTable.ToOid(199409320));

                /// <summary>
                /// CellKeepAliveIpAddress is the only field in Configuration, apart from the
                /// index-0 timestamp, that declares a MetricType.
                /// </summary>
                [BindDelimitedColumn(33)]
                [MetricUISetup(DisplayName = "Keep Alive IP Address")]
                [MetricType(MetricValueType.IpAddress)]
                public static readonly SnmpMetric CellKeepAliveIpAddress = new SnmpMetric(StringTable.ToOid(199409284), StringTable.ToOid(199409380));

                /// <summary>
                /// Interfaces is the only table metric and is typed by InterfacesTable. It takes
                /// two ToOid keys plus a boolean argument, here false, and sits alone at column 40.
                /// </summary>
                [BindDelimitedColumn(40)]
                public static readonly SnmpTableMetric<InterfacesTable> Interfaces =
                    new SnmpTableMetric<InterfacesTable>(StringTable.ToOid(199436956), StringTable.ToOid(199436943), false);
            }
        }
    }
}
