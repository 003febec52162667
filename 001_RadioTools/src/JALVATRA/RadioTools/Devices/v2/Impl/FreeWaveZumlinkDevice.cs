/*
 * Declares the metric catalogue for one SNMP device type: an SnmpDevice subclass with no behavior
 * of its own, plus three nested static classes that group static readonly metric objects for the
 * configuration, performance and summary UI pages. Each metric pairs keys resolved through
 * StringTable.ToOid with attributes that give its delimited column index, value type, constraint,
 * display units or meaning. Attributes do nothing by themselves, so these settings take effect
 * only through code that reads the fields by reflection. Each page opens with a timestamp
 * FunctionMetric in column 0 that is marked as the poll timestamp. No state is shared beyond the
 * static fields, which are set once when each nested class is initialized.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Services;
using System;


namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// Takes all runtime behavior from SnmpDevice; the class body adds only an empty constructor
    /// and the nested Metrics catalogue. To change how the device is talked to, look at the base
    /// class; to change which values are read or written and how they are typed, edit the fields
    /// below.
    /// </summary>
    public class FreeWaveZumlinkDevice : SnmpDevice
    {
        /// <summary>
        /// Empty, so constructing an instance runs only the SnmpDevice base constructor. The metric
        /// objects are static and are not created or copied per instance.
        /// </summary>
        public FreeWaveZumlinkDevice() { }

        /// <summary>
        /// Holds no fields of its own and only groups the three page classes. Each nested class is
        /// static and has field initializers, so its metric objects are created when that class is
        /// initialized. That happens separately for each group and does not depend on any device
        /// instance.
        /// </summary>
        public static class Metrics
        {
            /// <summary>
            /// Configuration columns run 0 to 17, 20 to 25, 30 to 37, 40 and 41, 45 to 61, 70 to
            /// 81, and 90. No field in this class binds the gaps (18, 19, 26 to 29, 38, 39, 42 to
            /// 44, 62 to 69, 82 to 89), so a new field can take one of them without shifting any
            /// existing index.
            /// </summary>
            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                /// <summary>
                /// Column 0 is not an SNMP read. It is a FunctionMetric of type Timestamp, tagged
                /// with the PollTimestamp meaning, the same arrangement used at column 0 of the
                /// performance and summary pages. It takes a single key instead of the pair that
                /// SnmpMetric takes.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric ConfigurationLastPoll
                    = new FunctionMetric(StringTable.ToOid(199454166), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Configuration SnmpMetric entries take two StringTable.ToOid keys and an explicit
                /// SnmpValueType. This one is Integer32 on the wire but is declared an Enumeration
                /// whose values go through MixedCodeMapper. MetricConstraint is given with no
                /// bounds, as on the other enumerations, unlike the numeric entries that set
                /// MinValue and MaxValue.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricConstraint]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(MixedCodeMapper))]
                public static readonly SnmpMetric RadioMode
                    = new SnmpMetric(
                        StringTable.ToOid(199486593),
                        StringTable.ToOid(199420853),
                        SnmpValueType.Integer32);

                /// <summary>
                /// The bounds are 0 and 3, while RadioRepeaterSlot below starts at 1. A repeater
                /// count of 0 falls within these bounds, but a slot number of 0 falls below the
                /// next field's MinValue.
                /// </summary>
                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 0, MaxValue = 3)]
                public static readonly SnmpMetric RadioMaxRepeaters
                    = new SnmpMetric(
                        StringTable.ToOid(199420823),
                        StringTable.ToOid(199420921),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(3)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 1, MaxValue = 3)]
                public static readonly SnmpMetric RadioRepeaterSlot
                    = new SnmpMetric(
                        StringTable.ToOid(199420891),
                        StringTable.ToOid(199420733),
                        SnmpValueType.Integer32);

                /// <summary>
                /// The attribute names only the mapper type, UnitCodeMapper2. This declaration
                /// holds no list of accepted values; they are defined wherever that type is.
                /// </summary>
                [BindDelimitedColumn(4)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(UnitCodeMapper2))]
                [MetricConstraint]
                public static readonly SnmpMetric RFDataRate
                    = new SnmpMetric(
                        StringTable.ToOid(199420703),
                        StringTable.ToOid(199420680),
                        SnmpValueType.Integer32);

                /// <summary>
                /// The "dBm" label is set on MetricUISetup, separate from MetricConstraint.
                /// Changing the label leaves the 0 to 30 bounds on the raw Integer32 value
                /// unchanged.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 0, MaxValue = 30)]
                [MetricUISetup(DisplayUnits = "dBm")]
                public static readonly SnmpMetric TxPower
                    = new SnmpMetric(
                        StringTable.ToOid(199413288),
                        StringTable.ToOid(199420778),
                        SnmpValueType.Integer32);

                /// <summary>
                /// NetworkID and NodeID both start at 0 but have different upper bounds, 4095 and
                /// 65535. A value such as 5000 therefore lies within the NodeID bounds but above
                /// this field's MaxValue.
                /// </summary>
                [BindDelimitedColumn(6)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 0, MaxValue = 4095)]
                public static readonly SnmpMetric NetworkID
                    = new SnmpMetric(
                        StringTable.ToOid(199420740),
                        StringTable.ToOid(199420599),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(7)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 0, MaxValue = 65535)]
                public static readonly SnmpMetric NodeID
                    = new SnmpMetric(
                        StringTable.ToOid(199420561),
                        StringTable.ToOid(199420551),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(8)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ScanValueMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric FrequencyKey
                    = new SnmpMetric(
                        StringTable.ToOid(199420641),
                        StringTable.ToOid(199420621),
                        SnmpValueType.Integer32);

                /// <summary>
                /// This is the only Numeric entry in the file that also names a ValueMapperType,
                /// here HexFloatMapper. The wire type is Integer32 and the display units are "MHz",
                /// and nothing in this file converts between them.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(HexFloatMapper))]
                [MetricConstraint]
                [MetricUISetup(DisplayUnits="MHz")]
                public static readonly SnmpMetric Frequency
                    = new SnmpMetric(
                        StringTable.ToOid(199417843),
                        StringTable.ToOid(199420463),
                        SnmpValueType.Integer32);

                /// <summary>
                /// MaxLength 128 is the only length bound in the file. Other string-like entries
                /// carry either a bare MetricConstraint or none at all.
                /// </summary>
                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.String)]
                [MetricConstraint(MaxLength=128)]
                public static readonly SnmpMetric FrequencyMasks
                    = new SnmpMetric(
                        StringTable.ToOid(199420425),
                        StringTable.ToOid(199420535),
                        SnmpValueType.OctetString);

                [BindDelimitedColumn(11)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ShortStatusMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric HopMode
                    = new SnmpMetric(
                        StringTable.ToOid(199420496),
                        StringTable.ToOid(199420481),
                        SnmpValueType.Integer32);

                /// <summary>
                /// BeaconInterval and BeaconBurstCount pass Gauge32, the only Gauge32 values in the
                /// file. Copying a neighboring Integer32 declaration as a template for either one
                /// would change its wire type.
                /// </summary>
                [BindDelimitedColumn(12)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ErrorCodeMapper3))]
                [MetricConstraint]
                public static readonly SnmpMetric BeaconInterval
                    = new SnmpMetric(
                        StringTable.ToOid(199423394),
                        StringTable.ToOid(199423368),
                        SnmpValueType.Gauge32);


                /// <summary>
                /// Gauge32 is unsigned in SNMP, so the type already excludes negative values.
                /// MinValue 1 also leaves out 0, which gives the range 1 to 7.
                /// </summary>
                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue= 1, MaxValue= 7)]
                public static readonly SnmpMetric BeaconBurstCount
                    = new SnmpMetric(
                        StringTable.ToOid(199423461),
                        StringTable.ToOid(199423436),
                        SnmpValueType.Gauge32);

                [BindDelimitedColumn(14)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TxStateMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric EncryptionMode
                    = new SnmpMetric(
                        StringTable.ToOid(199423273),
                        StringTable.ToOid(199423255),
                        SnmpValueType.Integer32);


                [BindDelimitedColumn(15)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SeventeenEntryNameMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric EncryptionKey
                    = new SnmpMetric(
                        StringTable.ToOid(199423345),
                        StringTable.ToOid(199423324),
                        SnmpValueType.Integer32);


                /// <summary>
                /// Declared as a Numeric with bounds 0 and 1, not as an Enumeration through
                /// IsOnOrOff like the enabled flags further down. It is therefore a two-value
                /// number here rather than a mapped value.
                /// </summary>
                [BindDelimitedColumn(16)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 0, MaxValue = 1)]
                public static readonly SnmpMetric InaBypass
                    = new SnmpMetric(
                        StringTable.ToOid(199423166),
                        StringTable.ToOid(199423145),
                        SnmpValueType.Integer32);


                /// <summary>
                /// The bounds are 5 and 120 with the "miles" label. For example, 3 falls below
                /// MinValue and 150 rises above MaxValue.
                /// </summary>
                [BindDelimitedColumn(17)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 5, MaxValue = 120)]
                [MetricUISetup(DisplayUnits = "miles")]
                public static readonly SnmpMetric MaxLinkDistance
                    = new SnmpMetric(
                        StringTable.ToOid(199423114),
                        StringTable.ToOid(199423218),
                        SnmpValueType.Integer32);
                    

                  /// <summary>
                  /// Columns jump from 17 to 20 here. AggregateEnabled, CompressionEnabled,
                  /// NetmaskFilterEnabled and STPEnabled all map an Integer32 through IsOnOrOff, so
                  /// changing that mapper affects all four.
                  /// </summary>
                  [BindDelimitedColumn(20)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(IsOnOrOff))]
                [MetricConstraint]
                public static readonly SnmpMetric AggregateEnabled
                    = new SnmpMetric(
                        StringTable.ToOid(199423183),
                        StringTable.ToOid(199423031),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(21)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(IsOnOrOff))]
                [MetricConstraint]
                public static readonly SnmpMetric CompressionEnabled
                    = new SnmpMetric(
                        StringTable.ToOid(199422993),
                        StringTable.ToOid(199423099),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(22)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ToneCodeMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric FECRate
                    = new SnmpMetric(
                        StringTable.ToOid(199423061),
                        StringTable.ToOid(199423050),
                        SnmpValueType.Integer32);


                /// <summary>
                /// The bounds are 30 and 86400, so a value of 0 lies outside them.
                /// OTAMaxFragmentSize below has the bounds 64 and 1000.
                /// </summary>
                [BindDelimitedColumn(23)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue=30, MaxValue=86400)]
                public static readonly SnmpMetric MacTableEntryAgeTimeout
                    = new SnmpMetric(
                        StringTable.ToOid(199423908),
                        StringTable.ToOid(199423886),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(24)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue=64, MaxValue=1000)]
                public static readonly SnmpMetric OTAMaxFragmentSize
                    = new SnmpMetric(
                        StringTable.ToOid(199423979),
                        StringTable.ToOid(199423951),
                        SnmpValueType.Integer32);

                /// <summary>
                /// MinValue is -5, the only negative bound declared in the file. Counting both
                /// ends, the range covers 66 integers from -5 to 60.
                /// </summary>
                [BindDelimitedColumn(25)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = -5, MaxValue = 60)]             
                public static readonly SnmpMetric SignalMarginThresh
                    = new SnmpMetric(
                        StringTable.ToOid(199423785),
                        StringTable.ToOid(199423762),
                        SnmpValueType.Integer32);

                /// <summary>
                /// Columns resume at 30 for the network block. Gateway, IPAddress, Netmask and
                /// TerminalServerIpAddress each pair SnmpValueType.IPAddress with
                /// MetricValueType.IpAddress and a bare MetricConstraint.
                /// </summary>
                [BindDelimitedColumn(30)]
                [MetricType(MetricValueType.IpAddress)]
                [MetricConstraint]
                public static readonly SnmpMetric Gateway
                    = new SnmpMetric(
                        StringTable.ToOid(199423855),
                        StringTable.ToOid(199423837),
                        SnmpValueType.IPAddress);

                /// <summary>
                /// MetricConstraint comes first here, but attribute order does not change which
                /// attributes reflection reports as present, so this entry is set up like Gateway.
                /// The name IPAddress is reused in Metrics.Summary for a FunctionMetric; the two
                /// are separate fields in different nested classes.
                /// </summary>
                [MetricConstraint]
                [BindDelimitedColumn(31)]
                [MetricType(MetricValueType.IpAddress)]
                public static readonly SnmpMetric IPAddress
                    = new SnmpMetric(
                        StringTable.ToOid(199486669),
                        StringTable.ToOid(199423678),
                        SnmpValueType.IPAddress);

                /// <summary>
                /// Apart from the timestamp and the Interfaces table, this is the only
                /// configuration entry with no MetricConstraint. It is typed String over an
                /// OctetString.
                /// </summary>
                [BindDelimitedColumn(32)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric MacAddress
                    = new SnmpMetric(
                        StringTable.ToOid(199486691),
                        StringTable.ToOid(199423643),
                        SnmpValueType.OctetString);

                /// <summary>
                /// The bounds are 100 and 1994, so a value of 1500 lies inside them and 2000 lies
                /// outside.
                /// </summary>
                [BindDelimitedColumn(33)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 100, MaxValue=1994)]
                public static readonly SnmpMetric Mtu
                    = new SnmpMetric(
                        StringTable.ToOid(199411516),
                        StringTable.ToOid(199423732),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(34)]
                [MetricType(MetricValueType.IpAddress)]
                [MetricConstraint]
                public static readonly SnmpMetric Netmask
                    = new SnmpMetric(
                        StringTable.ToOid(199423696),
                        StringTable.ToOid(199423686),
                        SnmpValueType.IPAddress);

                [BindDelimitedColumn(35)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(IsOnOrOff))]
                [MetricConstraint]
                public static readonly SnmpMetric NetmaskFilterEnabled
                    = new SnmpMetric(
                        StringTable.ToOid(199423523),
                        StringTable.ToOid(199423494),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(36)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(IsOnOrOff))]
                [MetricConstraint]
                public static readonly SnmpMetric STPEnabled
                    = new SnmpMetric(
                        StringTable.ToOid(199423586),
                        StringTable.ToOid(199423564),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(37)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue=1, MaxValue=1000)]
                public static readonly SnmpMetric TxQueueLength
                    = new SnmpMetric(
                        StringTable.ToOid(199422377),
                        StringTable.ToOid(199422359),
                        SnmpValueType.Integer32);


                [MetricConstraint]
                [BindDelimitedColumn(40)]
                [MetricType(MetricValueType.IpAddress)]
                public static readonly SnmpMetric TerminalServerIpAddress
                    = new SnmpMetric(
                        StringTable.ToOid(199422451),
                        StringTable.ToOid(199422431),
                        SnmpValueType.IPAddress);

                [BindDelimitedColumn(41)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(EightEntryStateMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric TerminalServerRelayMapping
                    = new SnmpMetric(
                        StringTable.ToOid(199422264),
                        StringTable.ToOid(199422241),
                        SnmpValueType.Integer32);

                /// <summary>
                /// SnmpProCommName and SnmpPrwCommName are the only configuration fields besides
                /// Interfaces that declare no MetricType. Each carries an OctetString and a bare
                /// MetricConstraint.
                /// </summary>
                [BindDelimitedColumn(45)]
                [MetricConstraint]
                public static readonly SnmpMetric SnmpProCommName
                    = new SnmpMetric(
                        StringTable.ToOid(199422210),
                        StringTable.ToOid(199422309),
                        SnmpValueType.OctetString);

                [BindDelimitedColumn(46)]
                [MetricConstraint]
                public static readonly SnmpMetric SnmpPrwCommName
                    = new SnmpMetric(
                        StringTable.ToOid(199422278),
                        StringTable.ToOid(199422121),
                        SnmpValueType.OctetString);

                /// <summary>
                /// SnmpV1Enabled, SnmpV2Enabled and SnmpV3Enabled map through ModeCodeMapper3, not
                /// the IsOnOrOff mapper used by the other enabled flags. Their integers therefore
                /// pass through a different mapper type.
                /// </summary>
                [BindDelimitedColumn(47)]
                [MetricConstraint]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModeCodeMapper3))]
                public static readonly SnmpMetric SnmpV1Enabled
                    = new SnmpMetric(
                        StringTable.ToOid(199422090),
                        StringTable.ToOid(199422193),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(48)]
                [MetricConstraint]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModeCodeMapper3))]
                public static readonly SnmpMetric SnmpV2Enabled
                    = new SnmpMetric(
                        StringTable.ToOid(199422162),
                        StringTable.ToOid(199422009),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(49)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModeCodeMapper3))]
                [MetricConstraint]
                public static readonly SnmpMetric SnmpV3Enabled
                    = new SnmpMetric(
                        StringTable.ToOid(199421978),
                        StringTable.ToOid(199421953),
                        SnmpValueType.Integer32);


                /// <summary>
                /// Com1 fields occupy columns 50 to 61 and COM2 fields 70 to 81. Each COM2 column
                /// is its Com1 counterpart plus 20: baud rate goes from 50 to 70, and duplex from
                /// 54 to 74. Each pair passes the same first StringTable key and differs only in
                /// the second.
                /// </summary>
                [BindDelimitedColumn(50)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BaudCodeMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric Com1BaudRate
                    = new SnmpMetric(
                        StringTable.ToOid(199416122),
                        StringTable.ToOid(199422050),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(52)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(IdentityCodeMapper2))]
                [MetricConstraint]
                public static readonly SnmpMetric Com1DataBits
                    = new SnmpMetric(
                        StringTable.ToOid(199422972),
                        StringTable.ToOid(199422957),
                        SnmpValueType.Integer32);

                /// <summary>
                /// Column 54 is declared before columns 53 and 51, so the source order of the Com1
                /// fields does not follow their columns. Only the BindDelimitedColumn numbers tell
                /// the columns apart.
                /// </summary>
                [BindDelimitedColumn(54)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TwoEntryUnitMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric Com1Duplex
                    = new SnmpMetric(
                        StringTable.ToOid(199422732),
                        StringTable.ToOid(199422723),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(53)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 0, MaxValue = 5000)]
                public static readonly SnmpMetric Com1DelayBeforeSendMs
                    = new SnmpMetric(
                        StringTable.ToOid(199422926),
                        StringTable.ToOid(199422771),
                        SnmpValueType.Integer32);

                /// <summary>
                /// Bound to column 51 although it is declared after columns 53 and 54. Its upper
                /// bound is 1000, while the delay-before-send field allows up to 5000.
                /// </summary>
                [BindDelimitedColumn(51)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 0, MaxValue = 1000)]
                public static readonly SnmpMetric Com1BreakBeforeSendUs
                    = new SnmpMetric(
                        StringTable.ToOid(199422911),
                        StringTable.ToOid(199422880),
                        SnmpValueType.Integer32);

                /// <summary>
                /// COM2FlowControl uses the same PowerLevelMapper type, and both Handler fields use
                /// RegionCodeMapper. A change to either mapper type therefore applies to both
                /// ports.
                /// </summary>
                [BindDelimitedColumn(55)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PowerLevelMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric Com1FlowControl
                    = new SnmpMetric(
                        StringTable.ToOid(199422812),
                        StringTable.ToOid(199422793),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(56)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RegionCodeMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric Com1Handler
                    = new SnmpMetric(
                        StringTable.ToOid(199422634),
                        StringTable.ToOid(199422616),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(57)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SquelchValueMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric Com1Mode
                    = new SnmpMetric(
                        StringTable.ToOid(199414737),
                        StringTable.ToOid(199422709),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(58)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ShortCodeMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric Com1Parity
                    = new SnmpMetric(
                        StringTable.ToOid(199422678),
                        StringTable.ToOid(199422661),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(59)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(StopBits))]
                [MetricConstraint]
                public static readonly SnmpMetric Com1StopBits
                    = new SnmpMetric(
                        StringTable.ToOid(199422502),
                        StringTable.ToOid(199422487),
                        SnmpValueType.Integer32);

                /// <summary>
                /// The port bounds 0 to 65535 match NodeID. The timeout at column 61 uses 0 to
                /// 3600.
                /// </summary>
                [BindDelimitedColumn(60)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 0, MaxValue = 65535)]
                public static readonly SnmpMetric Com1TerminalServerPort
                    = new SnmpMetric(
                        StringTable.ToOid(199422576),
                        StringTable.ToOid(199422566),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(61)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue=0, MaxValue=3600)]
                public static readonly SnmpMetric Com1TerminalServerTimeout
                    = new SnmpMetric(
                        StringTable.ToOid(199422530),
                        StringTable.ToOid(199425453),
                        SnmpValueType.Integer32);

                /// <summary>
                /// The COM2 block repeats the Com1 block with the same first keys, mapper types and
                /// bounds, with each column shifted by 20. Keeping the two ports consistent means
                /// editing both blocks.
                /// </summary>
                [BindDelimitedColumn(70)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BaudCodeMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric COM2BaudRate
                    = new SnmpMetric(
                        StringTable.ToOid(199416122),
                        StringTable.ToOid(199425417),
                        SnmpValueType.Integer32);

                /// <summary>
                /// Declared in column order at 71, unlike its Com1 counterpart, which sits out of
                /// order in the block above.
                /// </summary>
                [BindDelimitedColumn(71)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 0, MaxValue = 1000)]
                public static readonly SnmpMetric COM2BreakBeforeSendUs
                    = new SnmpMetric(
                        StringTable.ToOid(199422911),
                        StringTable.ToOid(199425514),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(72)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(IdentityCodeMapper2))]
                [MetricConstraint]
                public static readonly SnmpMetric COM2DataBits
                    = new SnmpMetric(
                        StringTable.ToOid(199422972),
                        StringTable.ToOid(199425478),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(73)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 0, MaxValue = 5000)]
                public static readonly SnmpMetric COM2DelayBeforeSendMs
                    = new SnmpMetric(
                        StringTable.ToOid(199422926),
                        StringTable.ToOid(199425315),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(74)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TwoEntryUnitMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric COM2Duplex
                    = new SnmpMetric(
                        StringTable.ToOid(199422732),
                        StringTable.ToOid(199425404),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(75)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(PowerLevelMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric COM2FlowControl
                    = new SnmpMetric(
                        StringTable.ToOid(199422812),
                        StringTable.ToOid(199425369),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(76)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(RegionCodeMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric COM2Handler
                    = new SnmpMetric(
                        StringTable.ToOid(199422634),
                        StringTable.ToOid(199425210),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(77)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SquelchValueMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric COM2Mode
                    = new SnmpMetric(
                        StringTable.ToOid(199414737),
                        StringTable.ToOid(199425175),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(78)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ShortCodeMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric COM2Parity
                    = new SnmpMetric(
                        StringTable.ToOid(199422678),
                        StringTable.ToOid(199425264),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(79)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(StopBits))]
                [MetricConstraint]
                public static readonly SnmpMetric COM2StopBits
                    = new SnmpMetric(
                        StringTable.ToOid(199422502),
                        StringTable.ToOid(199425229),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(80)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 0, MaxValue = 65535)]
                public static readonly SnmpMetric COM2TerminalServerPort
                    = new SnmpMetric(
                        StringTable.ToOid(199422576),
                        StringTable.ToOid(199425070),
                        SnmpValueType.Integer32);

                [BindDelimitedColumn(81)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 0, MaxValue = 3600)]
                public static readonly SnmpMetric COM2TerminalServerTimeout
                    = new SnmpMetric(
                        StringTable.ToOid(199422530),
                        StringTable.ToOid(199425034),
                        SnmpValueType.Integer32);

                /// <summary>
                /// Column 90 is the highest index on this page. The table metric is typed by
                /// InterfacesTable and declares no MetricType or constraint. All three table
                /// metrics in the file pass false as the last argument.
                /// </summary>
                [BindDelimitedColumn(90)]
                public static readonly SnmpTableMetric<InterfacesTable> Interfaces
                    = new SnmpTableMetric<InterfacesTable>(
                        StringTable.ToOid(199436956),
                        StringTable.ToOid(199436943),
                        false
                    );
            }

            /// <summary>
            /// SnmpMetric entries on this page use the two-argument constructor with no
            /// SnmpValueType, and none carry a MetricConstraint. Columns used are 0 to 12, 30 to
            /// 36, 40 to 42, 45 to 47, 60 and 70.
            /// </summary>
            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                /// <summary>
                /// Follows the same timestamp pattern as column 0 of the configuration page, with
                /// its own key.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric PerformanceLastPoll
                    = new FunctionMetric(StringTable.ToOid(199454974), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// SignalLevel and SignalMargin are the only fields on this page that declare a
                /// MetricType; NoiseLevel and VSWR that follow declare none.
                /// </summary>
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(1)]
                public static readonly SnmpMetric SignalLevel
                    = new SnmpMetric(
                        StringTable.ToOid(199425126),
                        StringTable.ToOid(199425107));

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(2)]
                public static readonly SnmpMetric SignalMargin
                    = new SnmpMetric(
                        StringTable.ToOid(199425964),
                        StringTable.ToOid(199425944));
                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric NoiseLevel
                    = new SnmpMetric(
                        StringTable.ToOid(199426037),
                        StringTable.ToOid(199426023));

                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric VSWR
                    = new SnmpMetric(
                        StringTable.ToOid(199419099),
                        StringTable.ToOid(199425987));
                /// <summary>
                /// Columns 5 to 7 hold the receive counters and success rate, and 8 to 10 hold the
                /// matching transmit set.
                /// </summary>
                [BindDelimitedColumn(5)]
                public static readonly SnmpMetric RxBytes
                    = new SnmpMetric(
                        StringTable.ToOid(199425823),
                        StringTable.ToOid(199425804));

                [BindDelimitedColumn(6)]
                public static readonly SnmpMetric RxPackets
                    = new SnmpMetric(
                        StringTable.ToOid(199425897),
                        StringTable.ToOid(199425880));
                /// <summary>
                /// Within this class, only RxSuccess, TxSucess and PercentUsed set "%". The label
                /// is a MetricUISetup value and no range is declared, so nothing here limits the
                /// value to 0 through 100.
                /// </summary>
                [BindDelimitedColumn(7)]
                [MetricUISetup(DisplayUnits="%")]
                public static readonly SnmpMetric RxSuccess
                    = new SnmpMetric(
                        StringTable.ToOid(199425717),
                        StringTable.ToOid(199425700));

                [BindDelimitedColumn(8)]
                public static readonly SnmpMetric TxBytes
                    = new SnmpMetric(
                        StringTable.ToOid(199425664),
                        StringTable.ToOid(199425777));
                [BindDelimitedColumn(9)]
                public static readonly SnmpMetric TxPackets
                    = new SnmpMetric(
                        StringTable.ToOid(199425746),
                        StringTable.ToOid(199425597));
                [BindDelimitedColumn(10)]
                [MetricUISetup(DisplayUnits="%")]
                public static readonly SnmpMetric TxSucess
                    = new SnmpMetric(
                        StringTable.ToOid(199425566),
                        StringTable.ToOid(199425545));

                [BindDelimitedColumn(11)]
                public static readonly SnmpMetric TxAvailability
                    = new SnmpMetric(
                        StringTable.ToOid(199425637),
                        StringTable.ToOid(199425597));
                [BindDelimitedColumn(12)]
                public static readonly SnmpMetric FrequencyMarkErrors
                    = new SnmpMetric(
                        StringTable.ToOid(199425619),
                        StringTable.ToOid(199424440));

                /// <summary>
                /// Memory and disk values are separate scalars in columns 30 to 36. They sit
                /// alongside the Storage table bound at column 60.
                /// </summary>
                [BindDelimitedColumn(30)]
                public static readonly SnmpMetric TotalMemory
                    = new SnmpMetric(
                        StringTable.ToOid(199424410),
                        StringTable.ToOid(199424391));
                [BindDelimitedColumn(31)]
                public static readonly SnmpMetric FreeMemory
                    = new SnmpMetric(
                        StringTable.ToOid(199424490),
                        StringTable.ToOid(199420175));
                [BindDelimitedColumn(32)]
                public static readonly SnmpMetric FileSystem
                    = new SnmpMetric(
                        StringTable.ToOid(199424468),
                        StringTable.ToOid(199424455));
                [BindDelimitedColumn(33)]
                public static readonly SnmpMetric DiskTotal
                    = new SnmpMetric(
                        StringTable.ToOid(199424292),
                        StringTable.ToOid(199424279));
                [BindDelimitedColumn(34)]
                public static readonly SnmpMetric DiskAvailable
                    = new SnmpMetric(
                        StringTable.ToOid(199424372),
                        StringTable.ToOid(199424355));
                [BindDelimitedColumn(35)]
                public static readonly SnmpMetric DiskUsed
                    = new SnmpMetric(
                        StringTable.ToOid(199424320),
                        StringTable.ToOid(199424176));
                [BindDelimitedColumn(36)]
                [MetricUISetup(DisplayUnits="%")]
                public static readonly SnmpMetric PercentUsed
                    = new SnmpMetric(
                        StringTable.ToOid(199424145),
                        StringTable.ToOid(199424130));

                /// <summary>
                /// Port counters use columns 40 to 42 for COM1 and 45 to 47 for COM2, an offset of
                /// 5 between ports. The configuration page uses an offset of 20 instead.
                /// </summary>
                [BindDelimitedColumn(40)]
                public static readonly SnmpMetric COM1ConnectionDrops
                    = new SnmpMetric(
                        StringTable.ToOid(199424227),
                        StringTable.ToOid(199424199));
                [BindDelimitedColumn(41)]
                public static readonly SnmpMetric COM1RxBytes
                    = new SnmpMetric(
                        StringTable.ToOid(199424035),
                        StringTable.ToOid(199424015));
                [BindDelimitedColumn(42)]
                public static readonly SnmpMetric COM1TxBytes
                    = new SnmpMetric(
                        StringTable.ToOid(199424107),
                        StringTable.ToOid(199424087));
                [BindDelimitedColumn(45)]
                public static readonly SnmpMetric COM2ConnectionDrops
                    = new SnmpMetric(
                        StringTable.ToOid(199424947),
                        StringTable.ToOid(199424919));
                [BindDelimitedColumn(46)]
                public static readonly SnmpMetric COM2RxBytes
                    = new SnmpMetric(
                        StringTable.ToOid(199425011),
                        StringTable.ToOid(199424991));
                [BindDelimitedColumn(47)]
                public static readonly SnmpMetric COM2TxBytes
                    = new SnmpMetric(
                        StringTable.ToOid(199424827),
                        StringTable.ToOid(199424807));
                /// <summary>
                /// Storage and Processor are table metrics typed by HrStorageTable and
                /// HrProcessorTable. Like Interfaces, each takes two keys and false.
                /// </summary>
                [BindDelimitedColumn(60)]
                public static readonly SnmpTableMetric<HrStorageTable> Storage
                    = new SnmpTableMetric<HrStorageTable>(
                        StringTable.ToOid(199452445),
                        StringTable.ToOid(199424771),
                        false
                    );

                [BindDelimitedColumn(70)]
                public static readonly SnmpTableMetric<HrProcessorTable> Processor
                    = new SnmpTableMetric<HrProcessorTable>(
                        StringTable.ToOid(199424868),
                        StringTable.ToOid(199424852),
                        false
                    );
            }

            /// <summary>
            /// Columns 0 to 6 and 9 to 13 are used; 7 and 8 are not bound by any field in this
            /// class. This page carries the file's MetricMeaning tags for DeviceModel, SerialNumber
            /// and FirmwareVersion, alongside its poll timestamp.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                [BindDelimitedColumn(0)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                public static readonly FunctionMetric SummaryLastPoll
                    = new FunctionMetric(StringTable.ToOid(199458206), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Carries no attribute beyond its column, so it has no declared type, meaning or
                /// constraint.
                /// </summary>
                [BindDelimitedColumn(1)]
                public static readonly SnmpMetric DeviceID
                    = new SnmpMetric(
                        StringTable.ToOid(199424697),
                        StringTable.ToOid(199424686));
                /// <summary>
                /// The DeviceModel meaning tag marks this field as the model value among the
                /// summary fields, independent of the field's name.
                /// </summary>
                [BindDelimitedColumn(2)]
                [MetricMeaning(MetricValueMeaning.DeviceModel)]
                public static readonly SnmpMetric DeviceModel
                    = new SnmpMetric(
                        StringTable.ToOid(199415405),
                        StringTable.ToOid(199424651));

                /// <summary>
                /// DeviceName, SystemName, SystemLocation and SystemContact are the only fields on
                /// this page with a MetricConstraint, and each has no bounds.
                /// </summary>
                [BindDelimitedColumn(3)]
                [MetricConstraint]
                public static readonly SnmpMetric DeviceName
                    = new SnmpMetric(
                        StringTable.ToOid(199417422),
                        StringTable.ToOid(199424741));

                [BindDelimitedColumn(4)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemName
                    = new SnmpMetric(
                        StringTable.ToOid(199458260),
                        StringTable.ToOid(199458247));

                [BindDelimitedColumn(5)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemLocation
                    = new SnmpMetric(
                        StringTable.ToOid(199458095),
                        StringTable.ToOid(199458074));

                [BindDelimitedColumn(6)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemContact
                    = new SnmpMetric(
                        StringTable.ToOid(199458154),
                        StringTable.ToOid(199458134));

                /// <summary>
                /// Unlike Metrics.Configuration.IPAddress, which is an SnmpMetric with the
                /// IPAddress wire type, this field is a FunctionMetric of FunctionType.IpAddress
                /// with a single key. Because both share the name IPAddress, references must go
                /// through the enclosing nested class.
                /// </summary>
                [MetricType(MetricValueType.IpAddress)]
                [BindDelimitedColumn(9)]
                public static readonly FunctionMetric IPAddress
                    = new FunctionMetric(StringTable.ToOid(199437047), FunctionMetric.FunctionType.IpAddress);

                /// <summary>
                /// Only DeviceSerial carries the SerialNumber meaning; RadioSerial at column 11 has
                /// no meaning tag.
                /// </summary>
                [BindDelimitedColumn(10)]
                [MetricMeaning(MetricValueMeaning.SerialNumber)]
                public static readonly SnmpMetric DeviceSerial
                    = new SnmpMetric(
                        StringTable.ToOid(199424711),
                        StringTable.ToOid(199424552));

                [BindDelimitedColumn(11)]
                public static readonly SnmpMetric RadioSerial
                    = new SnmpMetric(
                        StringTable.ToOid(199424522),
                        StringTable.ToOid(199424620));

                /// <summary>
                /// Only DeviceFirmwareVersion carries the FirmwareVersion meaning;
                /// RadioFirmwareVersion at column 13 is untagged.
                /// </summary>
                [BindDelimitedColumn(12)]
                [MetricMeaning(MetricValueMeaning.FirmwareVersion)]
                public static readonly SnmpMetric DeviceFirmwareVersion
                    = new SnmpMetric(
                        StringTable.ToOid(199424590),
                        StringTable.ToOid(199394742));
                [BindDelimitedColumn(13)]
                public static readonly SnmpMetric RadioFirmwareVersion
                    = new SnmpMetric(
                        StringTable.ToOid(199394707),
                        StringTable.ToOid(199394808));

            }
        }
    }
}
