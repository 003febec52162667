/*
 * Declares the metric catalogue for one SNMP-polled device type as attribute-decorated static
 * readonly fields in three nested classes: Configuration, Performance and Summary. Each class is
 * tied to a UIPage through MetricUISetup. The device class adds nothing but this catalogue, so all
 * behaviour comes from SnmpDevice, and the fields hold only data. Within each group,
 * BindDelimitedColumn gives every field a column index. MetricType, with an optional
 * ValueMapperType, says how the raw value is typed, and MetricMeaning marks special values such as
 * the poll timestamp, serial number, RSSI, model and uptime. Every group starts at column 0 with a
 * timestamp FunctionMetric.
 */
using System;
using System.Net;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Common;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// Tags the device class with an OID string under the SNMP private-enterprises arc
    /// (1.3.6.1.4.1); the tag is a string literal here, unlike the field identifiers below, which
    /// all come from StringTable.ToOid lookups.
    /// </summary>
    [Tag(".1.3.6.1.4.1.4130.2.1.8")]
    public class TD220MAXDevice : SnmpDevice
    {
        /// <summary>
        /// Holds only static readonly fields inside its nested classes, so there is no mutable
        /// state to share. The runtime runs each nested class's field initializers, in declaration
        /// order, no later than the first access to one of its fields, and that is when the
        /// StringTable.ToOid calls for that group happen.
        /// </summary>
        public static class Metrics
        {
            /// <summary>
            /// Every field in this class appears on the Configuration page. Column indexes run from
            /// 0 to 23 with no gaps, so a new field should take 24 to keep each index used once.
            /// </summary>
            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                /// <summary>
                /// LastPoll is a FunctionMetric of type Timestamp, not an SnmpMetric. It takes a
                /// single StringTable.ToOid result and no SnmpValueType, and
                /// MetricValueMeaning.PollTimestamp marks it as this page's poll time.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric LastPoll =
                new FunctionMetric(StringTable.ToOid(199399956), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// SNMPMode is read as Integer32 and typed as an Enumeration, with
                /// FilterValueMapper given as its ValueMapperType. Swapping the mapper changes only
                /// the attribute; the polled identifiers and the value type stay the same.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(FilterValueMapper))]
                public static readonly SnmpMetric SNMPMode = 
                new SnmpMetric(StringTable.ToOid(199398532), StringTable.ToOid(199382885), SnmpValueType.Integer32);

                /// <summary>
                /// SerialNumber has no MetricType attribute and is read as Integer32. It is the
                /// only field here tagged with MetricValueMeaning.SerialNumber.
                /// </summary>
                [BindDelimitedColumn(2)]
                [MetricMeaning(MetricValueMeaning.SerialNumber)]
                public static readonly SnmpMetric SerialNumber = 
                new SnmpMetric(StringTable.ToOid(199484269), StringTable.ToOid(199382854), SnmpValueType.Integer32);

                /// <summary>
                /// OutputPower carries a second MetricUISetup, this one at field level, whose only
                /// setting is DisplayUnits. It is the only field in the file that sets display
                /// units; every other numeric field is shown without a unit.
                /// </summary>
                [BindDelimitedColumn(3)]
                [MetricUISetup(DisplayUnits="Watts")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric OutputPower = 
                new SnmpMetric(StringTable.ToOid(199454673), StringTable.ToOid(199382691), SnmpValueType.Integer32);

                /// <summary>
                /// The port fields in this group (P2PEventPort, P2PGeneralPort, SftpReceivePort,
                /// SftpTransmitPort, SftpLogServerPort) are all Integer32 values typed as Numeric.
                /// </summary>
                [BindDelimitedColumn(4)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric P2PEventPort = 
                new SnmpMetric(StringTable.ToOid(199377316), StringTable.ToOid(199382783), SnmpValueType.Integer32);

                /// <summary>
                /// Each field built with SnmpValueType.IPAddress is also tagged
                /// MetricValueType.IpAddress: P2PDomainAddress, SftpTransmitAddress and
                /// SftpLogServer. A new address field should set both so that the wire type and the
                /// displayed type agree.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.IpAddress)]
                public static readonly SnmpMetric P2PDomainAddress = 
                new SnmpMetric(StringTable.ToOid(199377391), StringTable.ToOid(199382747), SnmpValueType.IPAddress);

                [BindDelimitedColumn(6)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric P2PGeneralPort = 
                new SnmpMetric(StringTable.ToOid(199377202), StringTable.ToOid(199382583), SnmpValueType.Integer32);

                /// <summary>
                /// TxFreq and RxFreq are plain Integer32 numerics with no display units, so their
                /// values are shown as read.
                /// </summary>
                [BindDelimitedColumn(7)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric TxFreq = 
                new SnmpMetric(StringTable.ToOid(199454079), StringTable.ToOid(199382547), SnmpValueType.Integer32);

                [BindDelimitedColumn(8)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric RxFreq = 
                new SnmpMetric(StringTable.ToOid(199453738), StringTable.ToOid(199382639), SnmpValueType.Integer32);

                /// <summary>
                /// TxSlots is typed as an Enumeration, with ErrorCodeMapper as its ValueMapperType,
                /// even though it is read as Integer32 like its numeric neighbours.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(ErrorCodeMapper))]
                public static readonly SnmpMetric TxSlots = 
                new SnmpMetric(StringTable.ToOid(199377071), StringTable.ToOid(199382603), SnmpValueType.Integer32);

                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric TxKeyTimeout = 
                new SnmpMetric(StringTable.ToOid(199377144), StringTable.ToOid(199381415), SnmpValueType.Integer32);

                [BindDelimitedColumn(11)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SftpRadioID = 
                new SnmpMetric(StringTable.ToOid(199377091), StringTable.ToOid(199381379), SnmpValueType.Integer32);

                [BindDelimitedColumn(12)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SftpReceivePort = 
                new SnmpMetric(StringTable.ToOid(199376907), StringTable.ToOid(199381471), SnmpValueType.Integer32);

                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.IpAddress)]
                public static readonly SnmpMetric SftpTransmitAddress = 
                new SnmpMetric(StringTable.ToOid(199376975), StringTable.ToOid(199381307), SnmpValueType.IPAddress);

                [BindDelimitedColumn(14)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SftpTransmitPort = 
                new SnmpMetric(StringTable.ToOid(199377807), StringTable.ToOid(199381271), SnmpValueType.Integer32);

                [BindDelimitedColumn(15)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SftpSlotDelay = 
                new SnmpMetric(StringTable.ToOid(199377874), StringTable.ToOid(199381363), SnmpValueType.Integer32);

                [BindDelimitedColumn(16)]
                [MetricType(MetricValueType.IpAddress)]
                public static readonly SnmpMetric SftpLogServer = 
                new SnmpMetric(StringTable.ToOid(199377684), StringTable.ToOid(199381327), SnmpValueType.IPAddress);

                [BindDelimitedColumn(17)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SftpLogServerPort = 
                new SnmpMetric(StringTable.ToOid(199377758), StringTable.ToOid(199381163), SnmpValueType.Integer32);

                /// <summary>
                /// TimingSource is an Integer32 enumeration that uses ThreeEntryStateMapper as its
                /// ValueMapperType. It is one of four enumerations on this page, each naming a
                /// different mapper.
                /// </summary>
                [BindDelimitedColumn(18)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(ThreeEntryStateMapper))]
                public static readonly SnmpMetric TimingSource = 
                new SnmpMetric(StringTable.ToOid(199377567), StringTable.ToOid(199381127), SnmpValueType.Integer32);

                [BindDelimitedColumn(19)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SyncSignalTimeout = 
                new SnmpMetric(StringTable.ToOid(199377639), StringTable.ToOid(199381219), SnmpValueType.Integer32);

                /// <summary>
                /// SentOTABeacon uses SentOtaBeaconMapper; no other field in the file names this
                /// mapper.
                /// </summary>
                [BindDelimitedColumn(20)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(SentOtaBeaconMapper))]
                public static readonly SnmpMetric SentOTABeacon = 
                new SnmpMetric(StringTable.ToOid(199377445), StringTable.ToOid(199381055), SnmpValueType.Integer32);

                /// <summary>
                /// RPGImage1FW and RPGImage2FW are read as OctetString and carry no MetricType
                /// attribute, unlike RPGActiveImage below, which is a Numeric Integer32.
                /// </summary>
                [BindDelimitedColumn(21)]
                public static readonly SnmpMetric RPGImage1FW = 
                new SnmpMetric(StringTable.ToOid(199377519), StringTable.ToOid(199381019), SnmpValueType.OctetString);

                [BindDelimitedColumn(22)]
                public static readonly SnmpMetric RPGImage2FW = 
                new SnmpMetric(StringTable.ToOid(199380406), StringTable.ToOid(199381111), SnmpValueType.OctetString);

                /// <summary>
                /// RPGActiveImage takes column 23, the highest index on the Configuration page.
                /// </summary>
                [BindDelimitedColumn(23)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric RPGActiveImage = 
                new SnmpMetric(StringTable.ToOid(199380473), StringTable.ToOid(199381075), SnmpValueType.Integer32);
            }

            /// <summary>
            /// Performance fields use columns 0 through 19, then 25 through 36 for the first
            /// interface block, 40 through 51 for the second, and 60 for the Interfaces table. No
            /// field here binds columns 20 to 24, 37 to 39 or 52 to 59.
            /// </summary>
            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                /// <summary>
                /// Each page restarts its column numbering, so LastPoll sits at column 0 here as it
                /// does in Configuration and Summary. Each copy is its own field with its own
                /// StringTable.ToOid argument.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric LastPoll =
                    new FunctionMetric(StringTable.ToOid(199452197), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// DeviceStatus is an Integer32 enumeration with ModeNameMapper as its
                /// ValueMapperType.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(ModeNameMapper))]
                public static readonly SnmpMetric DeviceStatus = 
                new SnmpMetric(StringTable.ToOid(199380418), StringTable.ToOid(199381935), SnmpValueType.Integer32);

                /// <summary>
                /// The Ethernet packet, byte, drop, error and carrier counters in columns 2 to 8
                /// are all read as Integer32 and typed as Numeric.
                /// </summary>
                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric EthPacketsRx = 
                new SnmpMetric(StringTable.ToOid(199380235), StringTable.ToOid(199381896), SnmpValueType.Integer32);

                [BindDelimitedColumn(3)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric EthPacketsTx = 
                new SnmpMetric(StringTable.ToOid(199380306), StringTable.ToOid(199381988), SnmpValueType.Integer32);

                [BindDelimitedColumn(4)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric EthBytesRx = 
                new SnmpMetric(StringTable.ToOid(199380117), StringTable.ToOid(199381952), SnmpValueType.Integer32);

                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric EthBytesTx = 
                new SnmpMetric(StringTable.ToOid(199380194), StringTable.ToOid(199381788), SnmpValueType.Integer32);

                [BindDelimitedColumn(6)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric EthPacketsDropped = 
                new SnmpMetric(StringTable.ToOid(199380011), StringTable.ToOid(199381880), SnmpValueType.Integer32);

                [BindDelimitedColumn(7)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric EthRxErrors = 
                new SnmpMetric(StringTable.ToOid(199380073), StringTable.ToOid(199381844), SnmpValueType.Integer32);

                [BindDelimitedColumn(8)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric EthLostCarrier = 
                new SnmpMetric(StringTable.ToOid(199380913), StringTable.ToOid(199381680), SnmpValueType.Integer32);

                /// <summary>
                /// The over-the-air transmit counters take columns 9 to 14 and the receive counters
                /// take 15 to 19, all read as Integer32.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric OTATxBeacons = 
                new SnmpMetric(StringTable.ToOid(199380986), StringTable.ToOid(199381644), SnmpValueType.Integer32);

                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric OTATxPayloads = 
                new SnmpMetric(StringTable.ToOid(199380797), StringTable.ToOid(199381736), SnmpValueType.Integer32);

                [BindDelimitedColumn(11)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric OTATxPayloadBytes = 
                new SnmpMetric(StringTable.ToOid(199380743), StringTable.ToOid(199381700), SnmpValueType.Integer32);

                [BindDelimitedColumn(12)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric OTATxConfigs = 
                new SnmpMetric(StringTable.ToOid(199380804), StringTable.ToOid(199381536), SnmpValueType.Integer32);

                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric OTATxDropped = 
                new SnmpMetric(StringTable.ToOid(199380623), StringTable.ToOid(199381628), SnmpValueType.Integer32);

                [BindDelimitedColumn(14)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric OTATxCRCErrors = 
                new SnmpMetric(StringTable.ToOid(199380694), StringTable.ToOid(199381592), SnmpValueType.Integer32);

                [BindDelimitedColumn(15)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric OTARxBeacons = 
                new SnmpMetric(StringTable.ToOid(199380506), StringTable.ToOid(199384500), SnmpValueType.Integer32);

                [BindDelimitedColumn(16)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric OTARxPayloads = 
                new SnmpMetric(StringTable.ToOid(199380573), StringTable.ToOid(199384464), SnmpValueType.Integer32);

                [BindDelimitedColumn(17)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric OTARxPayloadBytes = 
                new SnmpMetric(StringTable.ToOid(199379367), StringTable.ToOid(199384556), SnmpValueType.Integer32);

                /// <summary>
                /// OTARxErrors is read as Integer32 but has no MetricType attribute, unlike the
                /// other counters in this block.
                /// </summary>
                [BindDelimitedColumn(18)]
                public static readonly SnmpMetric OTARxErrors = 
                new SnmpMetric(StringTable.ToOid(199379428), StringTable.ToOid(199384520), SnmpValueType.Integer32);

                /// <summary>
                /// OTARxLastRSSI is the only field in the file tagged with MetricValueMeaning.RSSI.
                /// </summary>
                [BindDelimitedColumn(19)]
                [MetricType(MetricValueType.Numeric)]
                [MetricMeaning(MetricValueMeaning.RSSI)]
                public static readonly SnmpMetric OTARxLastRSSI = 
                new SnmpMetric(StringTable.ToOid(199379244), StringTable.ToOid(199384356), SnmpValueType.Integer32);

                /// <summary>
                /// The first interface block takes columns 25 to 36 in a fixed order: octets,
                /// errors, discards, name, type, speed, MAC, admin status and operational status.
                /// Interface_1_OctetsIn is read as Counter32, while the other counters in the block
                /// use Integer32.
                /// </summary>
                [BindDelimitedColumn(25)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_1_OctetsIn = 
                new SnmpMetric(StringTable.ToOid(199379313), StringTable.ToOid(199379287), SnmpValueType.Counter32);

                [BindDelimitedColumn(26)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_1_OctetsOut = 
                new SnmpMetric(StringTable.ToOid(199379130), StringTable.ToOid(199379099), SnmpValueType.Integer32);

                [BindDelimitedColumn(27)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_1_Errors_In = 
                new SnmpMetric(StringTable.ToOid(199379198), StringTable.ToOid(199379164), SnmpValueType.Integer32);

                [BindDelimitedColumn(28)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_1_Errors_Out = 
                new SnmpMetric(StringTable.ToOid(199379139), StringTable.ToOid(199378976), SnmpValueType.Integer32);

                [BindDelimitedColumn(29)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_1_Discards_In = 
                new SnmpMetric(StringTable.ToOid(199378951), StringTable.ToOid(199379047), SnmpValueType.Integer32);

                [BindDelimitedColumn(30)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_1_Discards_Out = 
                new SnmpMetric(StringTable.ToOid(199379018), StringTable.ToOid(199379877), SnmpValueType.Integer32);

                /// <summary>
                /// Interface_1_Name and Interface_1_Type carry no MetricType attribute. The name is
                /// an OctetString and the type an Integer32.
                /// </summary>
                [BindDelimitedColumn(31)]
                public static readonly SnmpMetric Interface_1_Name = 
                new SnmpMetric(StringTable.ToOid(199379848), StringTable.ToOid(199379955), SnmpValueType.OctetString);

                [BindDelimitedColumn(32)]
                public static readonly SnmpMetric Interface_1_Type = 
                new SnmpMetric(StringTable.ToOid(199379927), StringTable.ToOid(199379774), SnmpValueType.Integer32);

                [BindDelimitedColumn(33)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_1_Speed = 
                new SnmpMetric(StringTable.ToOid(199379746), StringTable.ToOid(199379716), SnmpValueType.Integer32);

                /// <summary>
                /// The MAC address is read as an OctetString but typed as
                /// MetricValueType.MACAddress; Interface_2_MACAddress follows the same pattern.
                /// </summary>
                [BindDelimitedColumn(34)]
                [MetricType(MetricValueType.MACAddress)]
                public static readonly SnmpMetric Interface_1_MACAddress = 
                new SnmpMetric(StringTable.ToOid(199379816), StringTable.ToOid(199379784), SnmpValueType.OctetString);

                /// <summary>
                /// AdminStatus and OperationalStatus, for both interfaces, are Integer32
                /// enumerations that share ReversedCodeMapper. They are the only fields in the file
                /// that use it.
                /// </summary>
                [BindDelimitedColumn(35)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(ReversedCodeMapper))]
                public static readonly SnmpMetric Interface_1_AdminStatus = 
                new SnmpMetric(StringTable.ToOid(199379628), StringTable.ToOid(199379599), SnmpValueType.Integer32);

                [BindDelimitedColumn(36)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(ReversedCodeMapper))]
                public static readonly SnmpMetric Interface_1_OperationalStatus = 
                new SnmpMetric(StringTable.ToOid(199379699), StringTable.ToOid(199379656), SnmpValueType.Integer32);

                /// <summary>
                /// The second interface block repeats the first block's layout with every column
                /// shifted by 15. For example, OctetsIn moves from 25 to 40 and OperationalStatus
                /// from 36 to 51. A third block following this pattern would start at 55,
                /// overlapping the Interfaces table at 60, so it would need other indexes.
                /// </summary>
                [BindDelimitedColumn(40)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_2_OctetsIn = 
                new SnmpMetric(StringTable.ToOid(199379500), StringTable.ToOid(199379474), SnmpValueType.Counter32);

                [BindDelimitedColumn(41)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_2_OctetsOut = 
                new SnmpMetric(StringTable.ToOid(199379569), StringTable.ToOid(199379542), SnmpValueType.Integer32);

                [BindDelimitedColumn(42)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_2_Errors_In = 
                new SnmpMetric(StringTable.ToOid(199382453), StringTable.ToOid(199382427), SnmpValueType.Integer32);

                [BindDelimitedColumn(43)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_2_Errors_Out = 
                new SnmpMetric(StringTable.ToOid(199382526), StringTable.ToOid(199382495), SnmpValueType.Integer32);

                [BindDelimitedColumn(44)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_2_Discards_In = 
                new SnmpMetric(StringTable.ToOid(199382466), StringTable.ToOid(199382306), SnmpValueType.Integer32);

                [BindDelimitedColumn(45)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_2_Discards_Out = 
                new SnmpMetric(StringTable.ToOid(199382273), StringTable.ToOid(199382368), SnmpValueType.Integer32);

                [BindDelimitedColumn(46)]
                public static readonly SnmpMetric Interface_2_Name = 
                new SnmpMetric(StringTable.ToOid(199382343), StringTable.ToOid(199382190), SnmpValueType.OctetString);

                [BindDelimitedColumn(47)]
                public static readonly SnmpMetric Interface_2_Type = 
                new SnmpMetric(StringTable.ToOid(199382162), StringTable.ToOid(199382261), SnmpValueType.Integer32);

                [BindDelimitedColumn(48)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_2_Speed = 
                new SnmpMetric(StringTable.ToOid(199382233), StringTable.ToOid(199382211), SnmpValueType.Integer32);

                [BindDelimitedColumn(49)]
                [MetricType(MetricValueType.MACAddress)]
                public static readonly SnmpMetric Interface_2_MACAddress = 
                new SnmpMetric(StringTable.ToOid(199382055), StringTable.ToOid(199382023), SnmpValueType.OctetString);

                [BindDelimitedColumn(50)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(ReversedCodeMapper))]
                public static readonly SnmpMetric Interface_2_AdminStatus = 
                new SnmpMetric(StringTable.ToOid(199382123), StringTable.ToOid(199382090), SnmpValueType.Integer32);

                [BindDelimitedColumn(51)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType=typeof(ReversedCodeMapper))]
                public static readonly SnmpMetric Interface_2_OperationalStatus = 
                new SnmpMetric(StringTable.ToOid(199382958), StringTable.ToOid(199382919), SnmpValueType.Integer32);

                /// <summary>
                /// Interfaces is an SnmpTableMetric typed on InterfacesTable rather than a scalar
                /// SnmpMetric. It is built from two StringTable.ToOid results and a false flag, has
                /// no MetricType attribute, and takes column 60, the highest index in the file.
                /// </summary>
                [BindDelimitedColumn(60)]
                public static readonly SnmpTableMetric<JALVATRA.RadioTools.Devices.v2.Objects.InterfacesTable> Interfaces =
                new SnmpTableMetric<JALVATRA.RadioTools.Devices.v2.Objects.InterfacesTable>(StringTable.ToOid(199436956), StringTable.ToOid(199436943), false);
            }

			/// <summary>
			/// Summary fields fill columns 0 to 7 with no gaps.
			/// </summary>
			[MetricUISetup(UIPage.Summary)]
			public static class Summary
			{
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric LastPoll =
                    new FunctionMetric(StringTable.ToOid(199383019), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// DeviceModel and the system fields below use the two-argument SnmpMetric
                /// constructor, so no SnmpValueType is given for them here. DeviceModel is tagged
                /// with MetricValueMeaning.DeviceModel.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricMeaning(MetricValueMeaning.DeviceModel)]
				public static readonly SnmpMetric DeviceModel = 
                    new SnmpMetric(StringTable.ToOid(199415405), StringTable.ToOid(199384320));

                /// <summary>
                /// SystemName, SystemDescription, SystemLocation and SystemContact carry only a
                /// column binding, with no MetricType or MetricMeaning.
                /// </summary>
                [BindDelimitedColumn(2)]
                public static readonly SnmpMetric SystemName =
                    new SnmpMetric(StringTable.ToOid(199458260), StringTable.ToOid(199384412));
                
                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric SystemDescription =
                    new SnmpMetric(StringTable.ToOid(199458180), StringTable.ToOid(199458284));

                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric SystemLocation =
                    new SnmpMetric(StringTable.ToOid(199458095), StringTable.ToOid(199458074));

                [BindDelimitedColumn(5)]
                public static readonly SnmpMetric SystemContact =
                    new SnmpMetric(StringTable.ToOid(199458154), StringTable.ToOid(199458134));

                /// <summary>
                /// Uptime is typed as a TimeSpan with UptimeMapper as its ValueMapperType and is
                /// tagged with MetricValueMeaning.Uptime. It is the only TimeSpan metric in the
                /// file.
                /// </summary>
                [BindDelimitedColumn(6)]
                [MetricType(MetricValueType.TimeSpan, ValueMapperType=typeof(UptimeMapper))]
                [MetricMeaning(MetricValueMeaning.Uptime)]
                public static readonly SnmpMetric Uptime =
                    new SnmpMetric(StringTable.ToOid(199486492), StringTable.ToOid(199384249));

				/// <summary>
				/// SystemIpAddress is a FunctionMetric of type IpAddress, not an SnmpMetric, so
				/// unlike the IP fields on the Configuration page it has no SnmpValueType.
				/// </summary>
				[BindDelimitedColumn(7)]
				public static readonly FunctionMetric SystemIpAddress =
					new FunctionMetric(StringTable.ToOid(199437047), FunctionMetric.FunctionType.IpAddress);
			}
        }
    }
}
