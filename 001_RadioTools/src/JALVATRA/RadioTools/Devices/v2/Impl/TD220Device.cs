/*
 * Declares the SNMP polling schema for one radio device type: a device class tagged with an
 * enterprise OID prefix, plus three nested static classes that group metric definitions by UI page
 * (Configuration, Performance, Summary). Each field pairs an OID with a value type and carries
 * attributes that set its column index, display type, optional value mapper and special meaning.
 * The file holds no polling logic. It only builds static readonly metric objects and decorates
 * them, so the classes that read these attributes decide how values are fetched and shown. Each
 * page class numbers its columns from 0, and column 0 is always a LastPoll timestamp function
 * metric on the same OID.
 */
using System;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// The Tag OID is the prefix under which every Configuration metric sits, and every Performance
    /// metric except the Interfaces table. It uses the same leading-dot form as the second argument
    /// of the SnmpMetric constructors below.
    /// </summary>
    [Tag(".1.3.6.1.4.1.4130.2.1.7")]
    public class TD220Device : SnmpDevice
    {
        /// <summary>
        /// Metrics has no members of its own, only the three page classes. Because they are static,
        /// the metric objects are created once per process, on first access to each nested class,
        /// and are shared by every TD220Device instance rather than copied per device.
        /// </summary>
        public static class Metrics  
        {
            /// <summary>
            /// Configuration binds 24 fields to columns 0 through 23 with no gaps and no
            /// duplicates. A new field needs the next free index, 24, or an existing one must be
            /// renumbered, since two fields with one index would claim the same column.
            /// </summary>
            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                /// <summary>
                /// LastPoll is declared the same way in all three page classes. These are three
                /// separate objects with one OID and the Timestamp function, so each page has its
                /// own column 0. It is the only PollTimestamp field in this class.
                /// </summary>
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                [BindDelimitedColumn(0)]
                public static readonly FunctionMetric LastPoll =
                    new FunctionMetric("1.3.6.1.4.1.4130.2.1.7.11.1.1.1.0", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// This shows the pattern for scalar SnmpMetric fields. The first argument is the
                /// instance OID ending in .0, and the second is the same path with a leading dot
                /// and without the .0: "1.3.6.1.4.1.4130.2.1.7.10.4.0" becomes
                /// ".1.3.6.1.4.1.4130.2.1.7.10.4". The raw Integer32 is declared an enumeration
                /// with FilterValueMapper attached.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FilterValueMapper))]
                public static readonly SnmpMetric SNMPMode = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.10.4.0", ".1.3.6.1.4.1.4130.2.1.7.10.4", SnmpValueType.Integer32);

                /// <summary>
                /// SerialNumber is read as an Integer32, not as a string. It is the only field in
                /// the file tagged with MetricValueMeaning.SerialNumber.
                /// </summary>
                [MetricMeaning(MetricValueMeaning.SerialNumber)]
                [BindDelimitedColumn(2)]
                public static readonly SnmpMetric SerialNumber
                   = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.15.4.0", ".1.3.6.1.4.1.4130.2.1.7.15.4", SnmpValueType.Integer32);

                /// <summary>
                /// MetricUISetup on a field supplies DisplayUnits, while the same attribute on a
                /// class picks the UI page. "Watts" is only a label here; nothing in this
                /// declaration scales the Integer32 reading.
                /// </summary>
                [BindDelimitedColumn(3)]
                [MetricUISetup(DisplayUnits = "Watts")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric OutputPower = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.12.5.0", ".1.3.6.1.4.1.4130.2.1.7.12.5", SnmpValueType.Integer32);

                /// <summary>
                /// P2PEventPort, P2PGeneralPort and the Sftp port fields are plain Integer32 values
                /// typed Numeric. Nothing in these declarations limits them to a port range.
                /// </summary>
                [BindDelimitedColumn(4)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric P2PEventPort = 
                    new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.1.3.1.0", ".1.3.6.1.4.1.4130.2.1.7.11.1.3.1", SnmpValueType.Integer32);

                /// <summary>
                /// Every IP-address field pairs SnmpValueType.IPAddress on the wire with
                /// MetricValueType.IpAddress for display. The same pairing recurs at columns 13 and
                /// 16.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.IpAddress)]
                public static readonly SnmpMetric P2PDomainAddress = 
                    new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.1.3.2.0", ".1.3.6.1.4.1.4130.2.1.7.11.1.3.2", SnmpValueType.IPAddress);

                /// <summary>
                /// P2PGeneralPort sits in the 11.1.1 subtree with TxFreq and RxFreq, not in the
                /// 11.1.3 subtree of the two P2P fields before it. Column order here follows
                /// grouping by name, not OID order.
                /// </summary>
                [BindDelimitedColumn(6)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric P2PGeneralPort = 
                    new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.1.1.5.0", ".1.3.6.1.4.1.4130.2.1.7.11.1.1.5", SnmpValueType.Integer32);

                [BindDelimitedColumn(7)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric TxFreq = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.1.1.4.0", ".1.3.6.1.4.1.4130.2.1.7.11.1.1.4", SnmpValueType.Integer32);

                [BindDelimitedColumn(8)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric RxFreq = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.1.1.3.0", ".1.3.6.1.4.1.4130.2.1.7.11.1.1.3", SnmpValueType.Integer32);

                /// <summary>
                /// TxSlots is an Integer32 shown as an enumeration through ErrorCodeMapper. Its OID
                /// sits in the 11.2 subtree, shared only with SftpSlotDelay.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ErrorCodeMapper))]
                public static readonly SnmpMetric TxSlots = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.2.2.0", ".1.3.6.1.4.1.4130.2.1.7.11.2.2", SnmpValueType.Integer32);

                /// <summary>
                /// TxKeyTimeout is numeric with no units attribute. A timeout shown without
                /// DisplayUnits appears as the bare integer the device returns.
                /// </summary>
                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric TxKeyTimeout = 
                    new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.1.1.6.0", ".1.3.6.1.4.1.4130.2.1.7.11.1.1.6", SnmpValueType.Integer32);

                /// <summary>
                /// The Sftp fields at columns 11 to 17 read arcs 11.4.1 through 11.4.6 in order.
                /// SftpSlotDelay, from arc 11.2.1, is inserted at column 15 between them.
                /// </summary>
                [BindDelimitedColumn(11)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SftpRadioID = 
                    new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.4.1.0", ".1.3.6.1.4.1.4130.2.1.7.11.4.1", SnmpValueType.Integer32);

                /// <summary>
                /// SftpReceivePort at column 12 reads arc 11.4.2, one arc after SftpRadioID. The
                /// Sftp address and port fields alternate this way through column 17.
                /// </summary>
                [BindDelimitedColumn(12)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SftpReceivePort = 
                    new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.4.2.0", ".1.3.6.1.4.1.4130.2.1.7.11.4.2", SnmpValueType.Integer32);

                /// <summary>
                /// This is the second IP-address field in Configuration, with the same IPAddress
                /// and IpAddress pairing as P2PDomainAddress.
                /// </summary>
                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.IpAddress)]
                public static readonly SnmpMetric SftpTransmitAddress = 
                    new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.4.3.0", ".1.3.6.1.4.1.4130.2.1.7.11.4.3", SnmpValueType.IPAddress);

                [BindDelimitedColumn(14)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SftpTransmitPort = 
                    new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.4.4.0", ".1.3.6.1.4.1.4130.2.1.7.11.4.4", SnmpValueType.Integer32);

                /// <summary>
                /// SftpSlotDelay breaks the 11.4 run. Inserting a field here shifted SftpLogServer
                /// and SftpLogServerPort to columns 16 and 17, while their OID arcs are 11.4.5 and
                /// 11.4.6.
                /// </summary>
                [BindDelimitedColumn(15)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SftpSlotDelay = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.2.1.0", ".1.3.6.1.4.1.4130.2.1.7.11.2.1", SnmpValueType.Integer32);

                [BindDelimitedColumn(16)]
                [MetricType(MetricValueType.IpAddress)]
                public static readonly SnmpMetric SftpLogServer = 
                    new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.4.5.0", ".1.3.6.1.4.1.4130.2.1.7.11.4.5", SnmpValueType.IPAddress);

                /// <summary>
                /// SftpLogServerPort is the last field of the 11.4 subtree, at arc 11.4.6.
                /// </summary>
                [BindDelimitedColumn(17)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SftpLogServerPort = 
                    new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.4.6.0", ".1.3.6.1.4.1.4130.2.1.7.11.4.6", SnmpValueType.Integer32);

                /// <summary>
                /// TimingSource is an Integer32 shown as an enumeration through
                /// ThreeEntryStateMapper. Its value list comes from that mapper, not from this
                /// declaration.
                /// </summary>
                [BindDelimitedColumn(18)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ThreeEntryStateMapper))]
                public static readonly SnmpMetric TimingSource = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.1.1.9.0", ".1.3.6.1.4.1.4130.2.1.7.11.1.1.9", SnmpValueType.Integer32);

                /// <summary>
                /// SyncSignalTimeout is the only field read from the 11.3 subtree.
                /// </summary>
                [BindDelimitedColumn(19)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SyncSignalTimeout = 
                    new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.3.1.0", ".1.3.6.1.4.1.4130.2.1.7.11.3.1", SnmpValueType.Integer32);

                [BindDelimitedColumn(20)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SentOtaBeaconMapper))]
                public static readonly SnmpMetric SentOTABeacon = 
                    new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.11.1.1.10.0", ".1.3.6.1.4.1.4130.2.1.7.11.1.1.10", SnmpValueType.Integer32);

                /// <summary>
                /// The two firmware image strings are read as OctetString from adjacent arcs 15.1.5
                /// and 15.1.6, at columns 21 and 22. They carry no MetricType attribute.
                /// </summary>
                [BindDelimitedColumn(21)]
                public static readonly SnmpMetric RPGImage1FW = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.15.1.5.0", ".1.3.6.1.4.1.4130.2.1.7.15.1.5.0", SnmpValueType.OctetString);

                [BindDelimitedColumn(22)]
                public static readonly SnmpMetric RPGImage2FW = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.15.1.6.0", ".1.3.6.1.4.1.4130.2.1.7.15.1.6.0", SnmpValueType.OctetString);

                /// <summary>
                /// RPGActiveImage is read as a number from the 16.7 subtree, apart from the 15.1
                /// image strings. It closes the contiguous 0–23 column range.
                /// </summary>
                [BindDelimitedColumn(23)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric RPGActiveImage = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.7.0", ".1.3.6.1.4.1.4130.2.1.7.16.7.0", SnmpValueType.Integer32);

            }

            /// <summary>
            /// Performance uses columns 0–19 for device counters, 25–36 for interface row 1, 40–51
            /// for interface row 2 and 60 for the interfaces table. No field here binds columns
            /// 20–24, 37–39 or 52–59.
            /// </summary>
            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                [BindDelimitedColumn(0)]
                public static readonly FunctionMetric LastPoll =
                    new FunctionMetric("1.3.6.1.4.1.4130.2.1.7.11.1.1.1.0", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// DeviceStatus is an Integer32 shown as an enumeration through ModeNameMapper,
                /// read from arc 16.8.
                /// </summary>
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ModeNameMapper))]
                [BindDelimitedColumn(1)]
                public static readonly SnmpMetric DeviceStatus = 
                    new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.8.0", ".1.3.6.1.4.1.4130.2.1.7.16.8", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(2)]
                public static readonly SnmpMetric EthPacketsRx = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.1.1.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.1.1", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric EthPacketsTx = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.1.2.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.1.2", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric EthBytesRx = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.1.3.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.1.3", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(5)]
                public static readonly SnmpMetric EthBytesTx = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.1.4.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.1.4", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(6)]
                public static readonly SnmpMetric EthPacketsDropped = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.1.5.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.1.5", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(7)]
                public static readonly SnmpMetric EthRxErrors = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.1.6.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.1.6", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(8)]
                public static readonly SnmpMetric EthLostCarrier = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.1.7.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.1.7", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(9)]
                public static readonly SnmpMetric OTATxBeacons = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.2.1.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.2.1", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(10)]
                public static readonly SnmpMetric OTATxPayloads = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.2.2.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.2.2", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(11)]
                public static readonly SnmpMetric OTATxPayloadBytes = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.2.3.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.2.3", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(12)]
                public static readonly SnmpMetric OTATxConfigs = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.2.4.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.2.4", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(13)]
                public static readonly SnmpMetric OTATxDropped = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.2.5.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.2.5", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(14)]
                public static readonly SnmpMetric OTATxCRCErrors = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.2.6.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.2.6", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(15)]
                public static readonly SnmpMetric OTARxBeacons = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.3.1.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.3.1", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(16)]
                public static readonly SnmpMetric OTARxPayloads = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.3.2.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.3.2", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(17)]
                public static readonly SnmpMetric OTARxPayloadBytes = 
                    new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.3.3.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.3.3", SnmpValueType.Integer32);

                [BindDelimitedColumn(18)]
                public static readonly SnmpMetric OTARxErrors = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.3.4.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.3.4", SnmpValueType.Integer32);

                /// <summary>
                /// OTARxLastRSSI is the only field in the file tagged with MetricValueMeaning.RSSI,
                /// and the last of the 0–19 counter block.
                /// </summary>
                [BindDelimitedColumn(19)]
                [MetricMeaning(MetricValueMeaning.RSSI)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric OTARxLastRSSI = 
                    new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.16.1.3.5.0", ".1.3.6.1.4.1.4130.2.1.7.16.1.3.5", SnmpValueType.Integer32);

                /// <summary>
                /// Interface rows differ from the scalars. The first argument ends in the row
                /// index, 1 here, instead of .0, and the second is the column prefix shared by both
                /// rows. Row 2 fields repeat row 1 with last arc 2 and column plus 15:
                /// Interface_1_Speed at ...4.2.1.5.1 is column 33, and Interface_2_Speed at
                /// ...4.2.1.5.2 is column 48.
                /// </summary>
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(25)]
                public static readonly SnmpMetric Interface_1_OctetsIn = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.10.1", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.10", SnmpValueType.Counter32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(26)]
                public static readonly SnmpMetric Interface_1_OctetsOut = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.16.1", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.16", SnmpValueType.Integer32);

                [BindDelimitedColumn(27)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_1_Errors_In = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.14.1", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.14", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(28)]
                public static readonly SnmpMetric Interface_1_Errors_Out = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.20.1", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.20", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(29)]
                public static readonly SnmpMetric Interface_1_Discards_In = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.13.1", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.13", SnmpValueType.Integer32);

                [BindDelimitedColumn(30)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_1_Discards_Out = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.19.1", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.19", SnmpValueType.Integer32);

                /// <summary>
                /// Name is read as OctetString and Type as Integer32. Neither carries a MetricType
                /// attribute, unlike the other interface columns.
                /// </summary>
                [BindDelimitedColumn(31)]
                public static readonly SnmpMetric Interface_1_Name = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.2.1", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.2", SnmpValueType.OctetString);

                [BindDelimitedColumn(32)]
                public static readonly SnmpMetric Interface_1_Type = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.3.1", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.3", SnmpValueType.Integer32);

                [BindDelimitedColumn(33)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_1_Speed = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.5.1", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.5", SnmpValueType.Integer32);

                /// <summary>
                /// MAC addresses arrive as raw OctetString. MetricValueType.MACAddress marks them
                /// for display as a hardware address instead of text.
                /// </summary>
                [BindDelimitedColumn(34)]
                [MetricType(MetricValueType.MACAddress)]
                public static readonly SnmpMetric Interface_1_MACAddress = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.6.1", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.6", SnmpValueType.OctetString);

                /// <summary>
                /// Admin and operational status share ReversedCodeMapper for both rows, so a change
                /// to that mapper affects all four status columns.
                /// </summary>
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ReversedCodeMapper))]
                [BindDelimitedColumn(35)]
                public static readonly SnmpMetric Interface_1_AdminStatus = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.7.1", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.7", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ReversedCodeMapper))]
                [BindDelimitedColumn(36)]
                public static readonly SnmpMetric Interface_1_OperationalStatus = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.8.1", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.8", SnmpValueType.Integer32);

//
// Interface 2
//

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(40)]
                public static readonly SnmpMetric Interface_2_OctetsIn = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.10.2", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.10", SnmpValueType.Counter32);

                /// <summary>
                /// Row 2 starts at column 40, three past row 1's last column 36. Every row 2 field
                /// keeps the row 1 column prefix and changes only the final row arc to 2.
                /// </summary>
                [BindDelimitedColumn(41)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_2_OctetsOut = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.16.2", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.16", SnmpValueType.Integer32);

                [BindDelimitedColumn(42)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_2_Errors_In = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.14.2", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.14", SnmpValueType.Integer32);

                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(43)]
                public static readonly SnmpMetric Interface_2_Errors_Out = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.20.2", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.20", SnmpValueType.Integer32);

                [BindDelimitedColumn(44)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_2_Discards_In = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.13.2", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.13", SnmpValueType.Integer32);

                [BindDelimitedColumn(45)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_2_Discards_Out = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.19.2", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.19", SnmpValueType.Integer32);

                [BindDelimitedColumn(46)]
                public static readonly SnmpMetric Interface_2_Name = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.2.2", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.2", SnmpValueType.OctetString);

                [BindDelimitedColumn(47)]
                public static readonly SnmpMetric Interface_2_Type = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.3.2", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.3", SnmpValueType.Integer32);

                [BindDelimitedColumn(48)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Interface_2_Speed = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.5.2", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.5", SnmpValueType.Integer32);

                [BindDelimitedColumn(49)]
                [MetricType(MetricValueType.MACAddress)]
                public static readonly SnmpMetric Interface_2_MACAddress = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.6.2", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.6", SnmpValueType.OctetString);

                [BindDelimitedColumn(50)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ReversedCodeMapper))]
                public static readonly SnmpMetric Interface_2_AdminStatus = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.7.2", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.7", SnmpValueType.Integer32);

                [BindDelimitedColumn(51)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ReversedCodeMapper))]
                public static readonly SnmpMetric Interface_2_OperationalStatus = new SnmpMetric("1.3.6.1.4.1.4130.2.1.7.4.2.1.8.2", ".1.3.6.1.4.1.4130.2.1.7.4.2.1.8", SnmpValueType.Integer32);


                /// <summary>
                /// Interfaces is a table metric typed by the InterfacesTable row class. It is bound
                /// at column 60 after the gap, and its OID lies outside the device's Tag prefix.
                /// Unlike the scalar fields, both OID arguments here are identical apart from the
                /// leading dot.
                /// </summary>
                [BindDelimitedColumn(60)]
                public static readonly SnmpTableMetric<InterfacesTable> Interfaces = new SnmpTableMetric<InterfacesTable>("1.3.6.1.4.1.4236.8.4.1", ".1.3.6.1.4.1.4236.8.4.1", false);



            }
            /// <summary>
            /// Summary binds eight fields to columns 0–7. It mixes standard MIB-II system group
            /// instances (1.3.6.1.2.1.1.x.0) with enterprise OIDs outside the Tag prefix.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {

                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric LastPoll =
                    new FunctionMetric("1.3.6.1.4.1.4130.2.1.7.11.1.1.1.0", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// DeviceModel is tagged DeviceModel and reads 1.3.6.1.2.1.1.1.0, the standard
                /// sysDescr instance. SystemDescription reads the same instance again at column 3.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricMeaning(MetricValueMeaning.DeviceModel)]
                public static readonly SnmpMetric DeviceModel = new SnmpMetric("1.3.6.1.2.1.1.1.0", "");

                /// <summary>
                /// Summary's SnmpMetric fields use the two-argument constructor with no
                /// SnmpValueType, unlike every SnmpMetric in Configuration and Performance.
                /// </summary>
                [BindDelimitedColumn(2)]
                public static readonly SnmpMetric SystemName =
                    new SnmpMetric("1.3.6.1.4.1.4514.100.3.1.0", ".1.3.6.1.4.1.4514.100.3.1");

                /// <summary>
                /// The next three columns follow the standard system group: sysDescr (arc 1),
                /// sysLocation (arc 6) and sysContact (arc 4). Columns 3, 4 and 5 therefore do not
                /// follow OID order.
                /// </summary>
                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric SystemDescription =
                    new SnmpMetric("1.3.6.1.2.1.1.1.0", ".1.3.6.1.2.1.1.1");

                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric SystemLocation =
                    new SnmpMetric("1.3.6.1.2.1.1.6.0", ".1.3.6.1.2.1.1.6");

                [BindDelimitedColumn(5)]
                public static readonly SnmpMetric SystemContact =
                    new SnmpMetric("1.3.6.1.2.1.1.4.0", ".1.3.6.1.2.1.1.4");

                /// <summary>
                /// Uptime reads sysUpTime.0, a standard TimeTicks value counted in hundredths of a
                /// second, so 360000 ticks is one hour. The field is declared a TimeSpan with
                /// UptimeMapper attached and is the only one tagged Uptime.
                /// </summary>
                [BindDelimitedColumn(6)]
                [MetricType(MetricValueType.TimeSpan, ValueMapperType = typeof(UptimeMapper))]
                [MetricMeaning(MetricValueMeaning.Uptime)]
                public static readonly SnmpMetric Uptime = 
                    new SnmpMetric("1.3.6.1.2.1.1.3.0", ".1.3.6.1.4.1.4514.100.1.1.1.71");

                /// <summary>
                /// SystemIpAddress is the only FunctionMetric in the file built with
                /// FunctionType.IpAddress. All three other FunctionMetric fields use
                /// FunctionType.Timestamp.
                /// </summary>
                [BindDelimitedColumn(7)]
                public static readonly FunctionMetric SystemIpAddress = new FunctionMetric("1.3.6.1.4.1.4514.100.2.2.1.2.2.5.6", FunctionMetric.FunctionType.IpAddress);


            }
        }
    }
}
