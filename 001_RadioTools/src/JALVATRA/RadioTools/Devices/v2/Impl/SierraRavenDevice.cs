/*
 * Describes one SNMP device type entirely through declarations. The class adds no behaviour to
 * SnmpDevice, and each metric is a static readonly field whose constructor arguments and
 * attributes make up its whole definition. Fields are grouped into nested static classes, one per
 * UIPage value (Summary, Configuration, Performance), and each group opens with a Timestamp
 * FunctionMetric bound to column 0. PreviousValueMetric fields take another field of the same
 * class as an argument, so field order inside Performance matters during static initialization.
 */
using System;
using System.Net;

using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// Attaches the dotted identifier string to this type through Tag; the string is used exactly
    /// as written.
    /// </summary>
    [Tag("1.3.6.1.4.1.20542.10.13")]
    public class SierraRavenDevice : SnmpDevice
    {
        /// <summary>
        /// Parameterless constructor that only chains to the SnmpDevice base constructor. The
        /// device-specific definitions sit in the static Metrics classes, so this class adds no
        /// per-instance state.
        /// </summary>
        public SierraRavenDevice() : base(){ }

        /// <summary>
        /// Container only: Metrics declares no fields itself, and every metric lives in one of its
        /// nested page classes.
        /// </summary>
        public static class Metrics
        {
            /// <summary>
            /// The page is chosen by the class-level MetricUISetup; field-level MetricUISetup
            /// usages in this file set only DisplayName.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                /// <summary>
                /// Built as a Timestamp FunctionMetric rather than an SnmpMetric, so it takes one
                /// identifier plus a function kind instead of a second identifier.
                /// </summary>
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [BindDelimitedColumn(0)]
                public static readonly FunctionMetric SummaryLastPoll =
                    new FunctionMetric(StringTable.ToOid(199458206), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Column indexes are set explicitly rather than by declaration order. This group
                /// binds 0, 1, 3, 4, 5, 7, 8 and 9, so columns 2 and 6 have no field here.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricMeaning(MetricValueMeaning.DeviceModel)]
                [MetricUISetup(DisplayName = "Model")]
                public static readonly SnmpMetric DeviceModel =
                    new SnmpMetric(StringTable.ToOid(199415405), StringTable.ToOid(199458284));

                /// <summary>
                /// MetricConstraint is applied, with no arguments, to SystemName, SystemLocation,
                /// SystemDescription and SystemContact, and to no other field.
                /// </summary>
                [BindDelimitedColumn(3)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemName =
                    new SnmpMetric(StringTable.ToOid(199458260), StringTable.ToOid(199458247));

                [BindDelimitedColumn(4)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemLocation =
                    new SnmpMetric(StringTable.ToOid(199458095), StringTable.ToOid(199458074));

                /// <summary>
                /// The value type is TimeSpan, and converting the raw reading is delegated to the
                /// UptimeMapper named in the attribute rather than decided by the field's own type.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.TimeSpan, ValueMapperType = typeof(UptimeMapper))]
                [MetricMeaning(MetricValueMeaning.Uptime)]
                public static readonly SnmpMetric SystemUptime =
                    new SnmpMetric(StringTable.ToOid(199417437), StringTable.ToOid(199458050));

                [BindDelimitedColumn(7)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemDescription =
                    new SnmpMetric(StringTable.ToOid(199458180), StringTable.ToOid(199458284));

                [BindDelimitedColumn(8)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemContact =
                    new SnmpMetric(StringTable.ToOid(199458154), StringTable.ToOid(199458134));

                /// <summary>
                /// Like the poll timestamps this is a FunctionMetric, here with
                /// FunctionType.IpAddress, so it is built from one identifier plus the function
                /// kind.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.IpAddress)]
                public static readonly FunctionMetric IPAddress =
                    new FunctionMetric(StringTable.ToOid(199437047), FunctionMetric.FunctionType.IpAddress);
            }

            /// <summary>
            /// Configuration binds column 0, then column 7, then every column from 12 through 31
            /// without a gap, then Interfaces at 40. Columns 1 to 6, 8 to 11 and 32 to 39 stay
            /// unbound.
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
                /// DeviceName sets neither MetricType nor DisplayName, so its only attribute is the
                /// column binding.
                /// </summary>
                [BindDelimitedColumn(7)]
                public static readonly SnmpMetric DeviceName = new SnmpMetric(
                    StringTable.ToOid(199412846),
                    StringTable.ToOid(199406383));

                [BindDelimitedColumn(12)]
                [MetricUISetup(DisplayName="Phone Number")]
                public static readonly SnmpMetric CellPhoneNumber = new SnmpMetric(
                    StringTable.ToOid(199408277),
                    StringTable.ToOid(199408381));

                [BindDelimitedColumn(13)]
                [MetricUISetup(DisplayName = "Network Channel")]
                public static readonly SnmpMetric CellNetworkChannel = new SnmpMetric(
                    StringTable.ToOid(199408355),
                    StringTable.ToOid(199408324));

                [BindDelimitedColumn(14)]
                [MetricUISetup(DisplayName="Network Service Type")]
                public static readonly SnmpMetric CellNetworkServiceType = new SnmpMetric(
                    StringTable.ToOid(199408170),
                    StringTable.ToOid(199408139));

                [BindDelimitedColumn(15)]
                [MetricUISetup(DisplayName="Cell IP Address")]
                public static readonly SnmpMetric CellIpAddress = new SnmpMetric(
                    StringTable.ToOid(199452381),
                    StringTable.ToOid(199408232));

                [BindDelimitedColumn(16)]
                [MetricUISetup(DisplayName="Network Vendor")]
                public static readonly SnmpMetric CellNetworkVendor = new SnmpMetric(
                    StringTable.ToOid(199408206),
                    StringTable.ToOid(199378352));

                /// <summary>
                /// From here down to PowerMode the attribute and the declaration share one line;
                /// this is layout only, and the attribute still applies to the field.
                /// </summary>
                [BindDelimitedColumn(17)] public static readonly SnmpMetric CellESN = new SnmpMetric(
                    StringTable.ToOid(199378321),
                    StringTable.ToOid(199378427));

                [BindDelimitedColumn(18)] public static readonly SnmpMetric CellId = new SnmpMetric(
                    StringTable.ToOid(199408664),
                    StringTable.ToOid(199378393));

                [BindDelimitedColumn(19)] public static readonly SnmpMetric SoftwareVersion = new SnmpMetric(
                    StringTable.ToOid(199484164),
                    StringTable.ToOid(199378239));

                [BindDelimitedColumn(20)] public static readonly SnmpMetric HardwareVersion = new SnmpMetric(
                    StringTable.ToOid(199394554),
                    StringTable.ToOid(199378205));

                [BindDelimitedColumn(21)] public static readonly SnmpMetric ModemSWVersion = new SnmpMetric(
                    StringTable.ToOid(199378179),
                    StringTable.ToOid(199378280));

                [BindDelimitedColumn(22)] public static readonly SnmpMetric ModemHWVersion = new SnmpMetric(
                    StringTable.ToOid(199378254),
                    StringTable.ToOid(199378103));

                /// <summary>
                /// One of three Configuration fields typed as Enumeration. Each names its own
                /// mapper: DuplexCodeMapper here, OffsetValueMapper for RequestPAP and
                /// UnitCodeMapper for SerialPortFlow. Swapping one mapper type changes only that
                /// field's conversion.
                /// </summary>
                [BindDelimitedColumn(23)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DuplexCodeMapper))]
                public static readonly SnmpMetric OTAProgramming = new SnmpMetric(
                    StringTable.ToOid(199378069),
                   StringTable.ToOid(199378051));

                [BindDelimitedColumn(24)] public static readonly SnmpMetric DevicePortNumber = new SnmpMetric(
                    StringTable.ToOid(199378145),
                    StringTable.ToOid(199378121));

                /// <summary>
                /// The trailing space after the attribute has no effect; the following MetricType
                /// attribute still applies to RequestPAP.
                /// </summary>
                [BindDelimitedColumn(25)] 
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(OffsetValueMapper))]
                public static readonly SnmpMetric RequestPAP = new SnmpMetric(
                    StringTable.ToOid(199377967),
                    StringTable.ToOid(199377945));

                [BindDelimitedColumn(26)] public static readonly SnmpMetric DestinationAddress = new SnmpMetric(
                    StringTable.ToOid(199378047),
                    StringTable.ToOid(199378017));

                [BindDelimitedColumn(27)] public static readonly SnmpMetric DestinationPort = new SnmpMetric(
                    StringTable.ToOid(199377991),
                    StringTable.ToOid(199378860));

                [BindDelimitedColumn(28)] public static readonly SnmpMetric SerialPortSettings = new SnmpMetric(
                    StringTable.ToOid(199378834),
                    StringTable.ToOid(199378932));

                /// <summary>
                /// Enumeration again, with UnitCodeMapper as the converter for this field's raw
                /// value.
                /// </summary>
                [BindDelimitedColumn(29)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(UnitCodeMapper))]
                public static readonly SnmpMetric SerialPortFlow = new SnmpMetric(
                    StringTable.ToOid(199378906),
                    StringTable.ToOid(199378880));

                [BindDelimitedColumn(30)] public static readonly SnmpMetric HostMode = new SnmpMetric(
                    StringTable.ToOid(199378721),
                    StringTable.ToOid(199378705));

                [BindDelimitedColumn(31)] public static readonly SnmpMetric PowerMode = new SnmpMetric(
                    StringTable.ToOid(199378807),
                    StringTable.ToOid(199378790));

                
                /// <summary>
                /// The only table metric in the file. SnmpTableMetric is parameterized by
                /// InterfacesTable and receives two identifiers plus a false third argument, which
                /// SnmpTableMetric itself defines the meaning of.
                /// </summary>
                [BindDelimitedColumn(40)]
                public static readonly SnmpTableMetric<InterfacesTable> Interfaces = new
                    SnmpTableMetric<InterfacesTable>(StringTable.ToOid(199436956), StringTable.ToOid(199436943), false);

            }


            /// <summary>
            /// Performance binds columns 0, 1 and 3 through 9; column 2 has no field here.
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
                /// Only CellRSSI carries MetricValueMeaning.RSSI; the other fields in this group
                /// set MetricType, a DisplayName, or both.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.Numeric)]
                [MetricMeaning(MetricValueMeaning.RSSI)]
                [MetricUISetup(DisplayName = "RSSI")]
                public static readonly SnmpMetric CellRSSI = new SnmpMetric(
                    StringTable.ToOid(199409213),
                    StringTable.ToOid(199378756));

                /// <summary>
                /// CellNetworkState sets no MetricType, unlike the numeric readings around it.
                /// </summary>
                [BindDelimitedColumn(3)]
                [MetricUISetup(DisplayName="Network State")]
                public static readonly SnmpMetric CellNetworkState = new SnmpMetric(
                    StringTable.ToOid(199409163),
                    StringTable.ToOid(199378602));

                [BindDelimitedColumn(4)]
                [MetricUISetup(DisplayName="Battery Voltage")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric CellBatteryVoltage = new SnmpMetric(
                    StringTable.ToOid(199409225),
                    StringTable.ToOid(199378568));

                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "Board Temperature")]
                public static readonly SnmpMetric CellBoardTemperature = new SnmpMetric(
                    StringTable.ToOid(199408008),
                    StringTable.ToOid(199378665));

                /// <summary>
                /// BytesSent and BytesReceived are plain numeric SnmpMetric readings. Their
                /// previous-value companions in columns 7 and 9 wrap these same instances rather
                /// than new ones.
                /// </summary>
                [BindDelimitedColumn(6)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric BytesSent =
                    new SnmpMetric(StringTable.ToOid(199408579), StringTable.ToOid(199378638));

                /// <summary>
                /// PreviousValueMetric receives the BytesSent field object itself. C# runs static
                /// field initializers in textual order, so BytesSent must stay declared above this
                /// field, or it would still be null when passed here.
                /// </summary>
                [BindDelimitedColumn(7)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly PreviousValueMetric BytesSentPrev =
                    new PreviousValueMetric(StringTable.ToOid(199408392), BytesSent);

                [BindDelimitedColumn(8)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric BytesReceived =
                    new SnmpMetric(StringTable.ToOid(199408498), StringTable.ToOid(199378476));

                /// <summary>
                /// Same pairing as BytesSentPrev: BytesReceived in column 8 is declared first so
                /// its instance exists here, and its previous-value companion takes the next
                /// column, 9.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly PreviousValueMetric BytesReceivedPrev =
                    new PreviousValueMetric(StringTable.ToOid(199408311), BytesReceived);
            }
        }
    }
}
