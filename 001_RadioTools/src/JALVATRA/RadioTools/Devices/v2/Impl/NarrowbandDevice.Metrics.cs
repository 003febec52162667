/*
 * Declares every metric a narrowband device exposes as a static read-only field, grouped by the
 * page it appears on. Four setup fields sit directly under Metrics, followed by nested
 * Configuration, Performance and Summary classes. Attributes on each field give its display name
 * and units, value type and mapper, any constraint, and the column it binds to in a delimited
 * record. Most fields are DlinkMetric objects built from a name, a number and usually a value
 * type; Performance also holds CustomMetric zone counters and one CompositeDeviceMetric. The rest
 * of NarrowbandDevice reads these fields through the device indexer, for example to build
 * connection properties and to test the model text.
 */
using System.Drawing;

using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects.Narrowband;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
   public partial class NarrowbandDevice
   {
      /// <summary>
      /// Column numbers from BindDelimitedColumn restart in each class, so column 2 is
      /// DeviceIpAddress here, RadioType in Configuration, SNR in Performance and SoftwareRevision
      /// in Summary; a column number is unique only within its own class. ParentUnitID, the fourth
      /// setup field, carries no column attribute and is not bound to any column.
      /// </summary>
      public static class Metrics
      {
         /// <summary>
         /// GetIpAddress in NarrowbandDevice returns this value, and the ConnectionProperties
         /// getter throws unless DataValidation.IsValidIP accepts it. SetConnectionProperties
         /// writes it and clears the cached properties first, so the next read of
         /// ConnectionProperties validates the new text.
         /// </summary>
         [MetricUISetup( UIPage.Setup )]
         [BindDelimitedColumn( 2 )]
         public static readonly SetupMetric DeviceIpAddress = new SetupMetric( "Device IP Address" );

         /// <summary>
         /// The port is kept as text: SetConnectionProperties stores ipPort.ToString() here, and
         /// ConnectionProperties parses it back with int.TryParse. It throws when the text is
         /// empty, null or not an integer, so a port of 502 round-trips as "502" and back to 502.
         /// </summary>
         [MetricUISetup( UIPage.Setup )]
         [BindDelimitedColumn( 3 )]
         public static readonly SetupMetric DeviceIpPort = new SetupMetric( "Device IP Port" );

         /// <summary>
         /// Follows the same round trip as the port: it is written with ToString by
         /// SetConnectionProperties and parsed with int.TryParse when ConnectionProperties is first
         /// built. The setup columns used are 2, 3 and 6, so columns 4 and 5 are not bound by this
         /// class.
         /// </summary>
         [MetricUISetup( UIPage.Setup )]
         [BindDelimitedColumn( 6 )]
         public static readonly SetupMetric DeviceUnitID = new SetupMetric( "Device Unit ID" );

         /// <summary>
         /// The unit ID of the radio this one is reached through (a report groups units under it).
         /// </summary>
         [MetricUISetup( UIPage.Setup )]
         public static readonly SetupMetric ParentUnitID = new SetupMetric( "Parent Unit ID" );

         /// <summary>
         /// The Configuration page is set once on the class, so its fields set only DisplayName,
         /// units and Hidden. Its columns run from 0 to 48, and 13, 22, 27, 38 and 39 are not bound
         /// by any field.
         /// </summary>
         [MetricUISetup( UIPage.Configuration )]
         public static class Configuration
         {
            /// <summary>
            /// Each page class starts with a Timestamp FunctionMetric at column 0 that is tagged
            /// PollTimestamp, so the first column of each page's record is bound to its poll time
            /// rather than to a device value.
            /// </summary>
            [MetricMeaning( MetricValueMeaning.PollTimestamp )]
            [MetricType( MetricValueType.DateTime )]
            [BindDelimitedColumn( 0 )]
            public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric(
               "Configuration Last Poll", FunctionMetric.FunctionType.Timestamp );

            /// <summary>
            /// UnitID is an Int16 value displayed through UnitIdMapper, and it is the first device
            /// value after the timestamp column.
            /// </summary>
            [MetricUISetup( DisplayName = "Unit ID" )]
            [MetricType( MetricValueType.Numeric, ValueMapperType = typeof( UnitIdMapper ) )]
            [BindDelimitedColumn( 1 )]
            public static readonly DlinkMetric UnitID = new DlinkMetric( "UnitID", 2358, NarrowbandValueType.Int16 );

            /// <summary>
            /// RadioType and Summary.DeviceModel are both built from the number 102 and the String
            /// type, but they bind to different columns: 2 here and 5 in Summary.
            /// </summary>
            [MetricUISetup( DisplayName = "Radio Type" )]
            [BindDelimitedColumn( 2 )]
            public static readonly DlinkMetric RadioType = new DlinkMetric( "RadioType", 102, NarrowbandValueType.String );

            /// <summary>
            /// No value type is passed here, so this field uses the two-argument DlinkMetric
            /// constructor. The same applies to IpAddress, the four owner text fields, RTUConfig,
            /// SyncToParent, TOTTimer, Depth and RxTxFrequency.
            /// </summary>
            [MetricUISetup( DisplayName = "Baud Rate Attributes" )]
            [MetricType( MetricValueType.SerialConfiguration, ValueMapperType = typeof( HexAddressMapper ) )]
            [MetricConstraint]
            [BindDelimitedColumn( 3 )]
            public static readonly DlinkMetric BaudRateAttributes = new DlinkMetric( "BaudRateAttributes", 51 );

            /// <summary>
            /// CTSTimer, PTTTimer and SCDTimer are Int8 values shown in ms with no
            /// MetricConstraint, so no range is declared for them in this class.
            /// </summary>
            [MetricUISetup( DisplayName = "CTS Timer", DisplayUnits = "ms" )]
            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 4 )]
            public static readonly DlinkMetric CTSTimer = new DlinkMetric( "CTSTimer", 288, NarrowbandValueType.Int8 );

            /// <summary>
            /// CKEY, DataKey, Emphasis, Seamless, DHCP, Encryption, AFC, RX ATTN and Bridging all
            /// share AutoTxRateValueMapper, so a change to that mapper changes how all nine
            /// settings are mapped.
            /// </summary>
            [MetricUISetup( DisplayName = "CKEY setting" )]
            [MetricType( MetricValueType.Enumeration, ValueMapperType = typeof( AutoTxRateValueMapper ) )]
            [BindDelimitedColumn( 5 )]
            public static readonly DlinkMetric CKEYSetting = new DlinkMetric( "CKEYSetting", 305, NarrowbandValueType.Int8 );

            [MetricUISetup( DisplayName = "DataKey Setting" )]
            [MetricType( MetricValueType.Enumeration, ValueMapperType = typeof( AutoTxRateValueMapper ) )]
            [BindDelimitedColumn( 6 )]
            public static readonly DlinkMetric DataKeySetting = new DlinkMetric( "DataKeySetting", 304, NarrowbandValueType.Int8 );

            [MetricUISetup( DisplayName = "DCE/CTS Key" )]
            [MetricType( MetricValueType.Enumeration, ValueMapperType = typeof( SkipValueMapper ) )]
            [BindDelimitedColumn( 7 )]
            public static readonly DlinkMetric DCECTSKey = new DlinkMetric( "DCECTSKey", 50, NarrowbandValueType.Int8 );

            [MetricUISetup( DisplayName = "DTYPE" )]
            [MetricType( MetricValueType.Enumeration, ValueMapperType = typeof( OffsetCodeMapper ) )]
            [BindDelimitedColumn( 8 )]
            public static readonly DlinkMetric DTYPE = new DlinkMetric( "DTYPE", 120, NarrowbandValueType.Int8 );

            [MetricUISetup( DisplayName = "Emphasis Setting" )]
            [MetricType( MetricValueType.Enumeration, ValueMapperType = typeof( AutoTxRateValueMapper ) )]
            [BindDelimitedColumn( 9 )]
            public static readonly DlinkMetric EmphasisSetting = new DlinkMetric( "EmphasisSetting", 306, NarrowbandValueType.Int8 );

            /// <summary>
            /// The constraint declares the range 0 to 31. A value such as 40 fits an Int8 but lies
            /// outside this declared range.
            /// </summary>
            [MetricUISetup( DisplayName = "Extension Address" )]
            [MetricType( MetricValueType.Numeric )]
            [MetricConstraint( MinValue = 0d, MaxValue = 31d )]
            [BindDelimitedColumn( 10 )]
            public static readonly DlinkMetric ExtensionAddress = new DlinkMetric( "ExtensionAddress", 1264, NarrowbandValueType.Int8 );

            /// <summary>
            /// ExtensionMap is the only Int32 value in Configuration. Its bare constraint declares
            /// no range, unlike ExtensionAddress just above.
            /// </summary>
            [MetricUISetup( DisplayName = "Extension Map" )]
            [MetricType( MetricValueType.Numeric )]
            [MetricConstraint]
            [BindDelimitedColumn( 11 )]
            public static readonly DlinkMetric ExtensionMap = new DlinkMetric( "ExtensionMap", 1272, NarrowbandValueType.Int32 );

            /// <summary>
            /// NetworkAddress and ClockSyncAddress are both Int16 values with the same declared
            /// range of 1 to 65000, so 0 falls outside the range for both.
            /// </summary>
            [MetricUISetup( DisplayName = "Network Address" )]
            [MetricType( MetricValueType.Numeric )]
            [MetricConstraint( MinValue = 1d, MaxValue = 65000d )]
            [BindDelimitedColumn( 12 )]
            public static readonly DlinkMetric NetworkAddress = new DlinkMetric( "NetworkAddress", 1256, NarrowbandValueType.Int16 );

            /// <summary>
            /// IpAddress and the four owner text fields set RereadWrittenValue = false, which marks
            /// them not to be read back after a write. IpAddress binds to column 14, directly after
            /// the unbound column 13.
            /// </summary>
            [MetricUISetup( DisplayName = "IP Address" )]
            [MetricType( MetricValueType.IpAddress, ValueMapperType = typeof( IpAddressMapper2 ) )]
            [MetricConstraint( RereadWrittenValue = false )]
            [BindDelimitedColumn( 14 )]
            public static readonly DlinkMetric IpAddress = new DlinkMetric( "IpAddress", 2340 );

            /// <summary>
            /// OwnerName and OwnerMessage allow at most 28 characters. The hidden _New pair below
            /// allows 30 characters, uses its own numbers (2313 and 2314) and binds to the last two
            /// columns, 47 and 48.
            /// </summary>
            [MetricUISetup( DisplayName = "Owner Name" )]
            [MetricConstraint( MaxLength = 28, RereadWrittenValue = false )]
            [BindDelimitedColumn( 15 )]
            public static readonly DlinkMetric OwnerName = new DlinkMetric( "OwnerName", 352 );

            [MetricUISetup( DisplayName = "Owner Message" )]
            [MetricConstraint( MaxLength = 28, RereadWrittenValue = false )]
            [BindDelimitedColumn( 16 )]
            public static readonly DlinkMetric OwnerMessage = new DlinkMetric( "OwnerMessage", 352 );

            /// <summary>
            /// Hidden = true is set only on these two fields, which are still bound to columns in
            /// the delimited record.
            /// </summary>
            [MetricUISetup( DisplayName = "Owner Name New", Hidden = true )]
            [MetricConstraint( MaxLength = 30, RereadWrittenValue = false )]
            [BindDelimitedColumn( 47 )]
            public static readonly DlinkMetric OwnerName_New = new DlinkMetric( "OwnerName_New", 2313 );

            [MetricUISetup( DisplayName = "Owner Message New", Hidden = true )]
            [MetricConstraint( MaxLength = 30, RereadWrittenValue = false )]
            [BindDelimitedColumn( 48 )]
            public static readonly DlinkMetric OwnerMessage_New = new DlinkMetric( "OwnerMessage_New", 2314 );

            [MetricUISetup( DisplayName = "PTT Timer", DisplayUnits = "ms" )]
            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 17 )]
            public static readonly DlinkMetric PTTTimer = new DlinkMetric( "PTTTimer", 289, NarrowbandValueType.Int8 );

            [MetricUISetup( DisplayName = "Primary Extension Address" )]
            [MetricType( MetricValueType.Enumeration, ValueMapperType = typeof( ChannelIndexMapper ) )]
            [MetricConstraint]
            [BindDelimitedColumn( 18 )]
            public static readonly DlinkMetric PrimaryExtensionAddress =
               new DlinkMetric( "PrimaryExtensionAddress", 1273, NarrowbandValueType.Int8 );

            /// <summary>
            /// RadioMode (1262) and SDRadioMode further down (2481) are built from different
            /// numbers and mapped by different mappers. Of the two, only SDRadioMode sets
            /// SupportsBroadcast explicitly.
            /// </summary>
            [MetricUISetup( DisplayName = "Radio Mode" )]
            [MetricType( MetricValueType.Enumeration, ValueMapperType = typeof( VoiceCodeMapper ) )]
            [MetricConstraint]
            [BindDelimitedColumn( 19 )]
            public static readonly DlinkMetric RadioMode = new DlinkMetric( "RadioMode", 1262, NarrowbandValueType.Int8 );

            /// <summary>
            /// RTUConfig declares a range of 1 to 80 and is shown through RtuConfigMapper. Because
            /// no value type is passed, it is built like BaudRateAttributes.
            /// </summary>
            [MetricUISetup( DisplayName = "RTU Config" )]
            [MetricType( MetricValueType.Numeric, ValueMapperType = typeof( RtuConfigMapper ) )]
            [MetricConstraint( MinValue = 1d, MaxValue = 80d )]
            [BindDelimitedColumn( 20 )]
            public static readonly DlinkMetric RTUConfig = new DlinkMetric( "RTUConfig", 512 );

            [MetricUISetup( DisplayName = "SCD Timer", DisplayUnits = "ms" )]
            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 21 )]
            public static readonly DlinkMetric SCDTimer = new DlinkMetric( "SCDTimer", 290, NarrowbandValueType.Int8 );

            [MetricUISetup( DisplayName = "Seamless Setting" )]
            [MetricType( MetricValueType.Enumeration, ValueMapperType = typeof( AutoTxRateValueMapper ) )]
            [MetricConstraint]
            [BindDelimitedColumn( 23 )]
            public static readonly DlinkMetric SeamlessSetting = new DlinkMetric( "SeamlessSetting", 307, NarrowbandValueType.Int8 );

            /// <summary>
            /// SeamlessTimer is an Int8 in ms with a declared range of 0 to 250. An entry of 251 or
            /// more falls outside that range.
            /// </summary>
            [MetricUISetup( DisplayName = "Seamless Timer", DisplayUnits = "ms" )]
            [MetricType( MetricValueType.Numeric )]
            [MetricConstraint( MinValue = 0d, MaxValue = 250d )]
            [BindDelimitedColumn( 24 )]
            public static readonly DlinkMetric SeamlessTimer = new DlinkMetric( "SeamlessTimer", 308, NarrowbandValueType.Int8 );

            [MetricUISetup( DisplayName = "Standby Equipped Status" )]
            [BindDelimitedColumn( 25 )]
            public static readonly DlinkMetric StandbyEquippedStatus = new DlinkMetric( "StandbyEquippedStatus", 108, NarrowbandValueType.String );

            /// <summary>
            /// SyncToParent and Depth below are both built from 1270 with no value type. They
            /// differ only in mapper (HexIntegerFormatter versus HexDirectionMapper) and in column
            /// (26 versus 29).
            /// </summary>
            [MetricUISetup( DisplayName = "Sync To Parent" )]
            [MetricType( MetricValueType.Numeric, ValueMapperType = typeof( HexIntegerFormatter ) )]
            [BindDelimitedColumn( 26 )]
            public static readonly DlinkMetric SyncToParent = new DlinkMetric( "SyncToParent", 1270 );

            [MetricUISetup( DisplayName = "TOT Timer" )]
            [MetricType( MetricValueType.Numeric, ValueMapperType = typeof( HexFlagMapper ) )]
            [BindDelimitedColumn( 28 )]
            public static readonly DlinkMetric TOTTimer = new DlinkMetric( "TOTTimer", 291 );

            [MetricUISetup( DisplayName = "Depth" )]
            [MetricType( MetricValueType.Numeric, ValueMapperType = typeof( HexDirectionMapper ) )]
            [BindDelimitedColumn( 29 )]
            public static readonly DlinkMetric Depth = new DlinkMetric( "Depth", 1270 );

            /// <summary>
            /// Only a minimum of 20 dBm is declared here, because no MaxValue is set on this
            /// constraint.
            /// </summary>
            [MetricUISetup( DisplayName = "RF Power Setting", DisplayUnits = "dBm" )]
            [MetricType( MetricValueType.Numeric )]
            [MetricConstraint( MinValue = 20d )]
            [BindDelimitedColumn( 30 )]
            public static readonly DlinkMetric RFPowerSetting = new DlinkMetric( "RFPowerSetting", 52, NarrowbandValueType.Int8 );

            [MetricUISetup( DisplayName = "RX && TX Freq" )]
            [MetricType( MetricValueType.Numeric, ValueMapperType = typeof( FrequencyMapper2 ) )]
            [BindDelimitedColumn( 31 )]
            public static readonly DlinkMetric RxTxFrequency = new DlinkMetric( "RXTXFrequency", 106 );

            /// <summary>
            /// RxTOTTimer is an Int16 counted in seconds. Its top value of 1440 s equals 24
            /// minutes.
            /// </summary>
            [MetricUISetup( DisplayName = "RXTOT Timer", DisplayUnits = "s" )]
            [MetricType( MetricValueType.Numeric )]
            [MetricConstraint( MinValue = 0d, MaxValue = 1440d )]
            [BindDelimitedColumn( 32 )]
            public static readonly DlinkMetric RxTOTTimer = new DlinkMetric( "RXTOTTimer", 292, NarrowbandValueType.Int16 );

            /// <summary>
            /// The RX and TX audio levels use adjacent numbers, 323 and 322, in the reverse order
            /// of their columns, 33 and 34.
            /// </summary>
            [MetricUISetup( DisplayName = "RX Audio Level", DisplayUnits = "dBm" )]
            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 33 )]
            public static readonly DlinkMetric RxAudioLevel = new DlinkMetric( "RxAudioLevel", 323, NarrowbandValueType.Int8 );

            [MetricUISetup( DisplayName = "TX Audio Level", DisplayUnits = "dBm" )]
            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 34 )]
            public static readonly DlinkMetric TxAudioLevel = new DlinkMetric( "TxAudioLevel", 322, NarrowbandValueType.Int8 );
            
            [MetricUISetup( DisplayName = "Clock Sync Address" )]
            [MetricType( MetricValueType.Numeric )]
            [MetricConstraint( MinValue = 1d, MaxValue = 65000d )]
            [BindDelimitedColumn( 35 )]
            public static readonly DlinkMetric ClockSyncAddress = new DlinkMetric("ClockSyncAddress", 1276, NarrowbandValueType.Int16);

            [MetricUISetup( DisplayName = "DHCP Setting" )]
            [MetricType( MetricValueType.Enumeration, ValueMapperType = typeof( AutoTxRateValueMapper ) )]
            [MetricConstraint]
            [BindDelimitedColumn(36)]
            public static readonly DlinkMetric DHCPSetting = new DlinkMetric("DHCPSetting", 2335, NarrowbandValueType.Int8);

            [MetricUISetup( DisplayName = "Encryption" )]
            [MetricType( MetricValueType.Enumeration, ValueMapperType = typeof( AutoTxRateValueMapper ) )]
            [MetricConstraint]
            [BindDelimitedColumn(37)]
            public static readonly DlinkMetric Encryption = new DlinkMetric("encryption", 2322, NarrowbandValueType.Int8);

            /// <summary>
            /// AFC and the four fields through Bridging set SupportsBroadcast = true. They are the
            /// only fields in this file that do so.
            /// </summary>
            [MetricUISetup( DisplayName = "AFC" )]
            [MetricType( MetricValueType.Enumeration, ValueMapperType = typeof( AutoTxRateValueMapper ) )]
            [MetricConstraint( SupportsBroadcast = true )]
            [BindDelimitedColumn(40)]
            public static readonly DlinkMetric AFC = new DlinkMetric("afc", 2360, NarrowbandValueType.Int8);

            [MetricUISetup( DisplayName = "RX ATTN" )]
            [MetricType( MetricValueType.Enumeration, ValueMapperType = typeof( AutoTxRateValueMapper ) )]
            [MetricConstraint( SupportsBroadcast = true )]
            [BindDelimitedColumn(41)]
            public static readonly DlinkMetric RXATTN = new DlinkMetric("rx_atten", 2485, NarrowbandValueType.Int8);

            /// <summary>
            /// MACRetries combines SupportsBroadcast with a declared range of 0 to 11 in a single
            /// constraint. MACTTL below does the same with a range of 0 to 50000.
            /// </summary>
            [MetricUISetup( DisplayName = "MAC Retries" )]
            [MetricType( MetricValueType.Numeric )]
            [MetricConstraint( SupportsBroadcast = true, MinValue = 0d, MaxValue = 11d )]
            [BindDelimitedColumn(42)]
            public static readonly DlinkMetric MACRetries = new DlinkMetric("MAC_Retries", 2497, NarrowbandValueType.Int8);

            [MetricUISetup( DisplayName = "MAC TTL" )]
            [MetricType( MetricValueType.Numeric )]
            [MetricConstraint( SupportsBroadcast = true, MinValue = 0d, MaxValue = 50000d )]
            [BindDelimitedColumn(43)]
            public static readonly DlinkMetric MACTTL = new DlinkMetric("MAC_TTL", 2503, NarrowbandValueType.Int16);

            [MetricUISetup( DisplayName = "Bridging" )]
            [MetricType( MetricValueType.Enumeration, ValueMapperType = typeof( AutoTxRateValueMapper ) )]
            [MetricConstraint( SupportsBroadcast = true )]
            [BindDelimitedColumn(44)]
            public static readonly DlinkMetric Bridging = new DlinkMetric("br_status", 2365, NarrowbandValueType.Int8);

            /// <summary>
            /// SDRadioMode and ModemType set SupportsBroadcast = false explicitly. Other
            /// constraints leave it unset, so they take the attribute's default.
            /// </summary>
            [MetricUISetup( DisplayName = "SD Radio Mode" )]
            [MetricType( MetricValueType.Enumeration, ValueMapperType = typeof( FourEntryPortMapper ) )]
            [MetricConstraint( SupportsBroadcast = false )]
            [BindDelimitedColumn(45)]
            public static readonly DlinkMetric SDRadioMode = new DlinkMetric("radio_mode", 2481, NarrowbandValueType.Int8);

            [MetricUISetup( DisplayName = "Modem Type" )]
            [MetricType( MetricValueType.Enumeration, ValueMapperType = typeof( ModemTypeEnumMapper ) )]
            [MetricConstraint( SupportsBroadcast = false )]
            [BindDelimitedColumn(46)]
            public static readonly DlinkMetric ModemType = new DlinkMetric("modem_type", 320, NarrowbandValueType.Int8);
         }

         /// <summary>
         /// Column 0 again holds the poll timestamp. The device values sit at columns 1, 2, 5 and
         /// 9, the zone counters fill 11 through 34, and MACRoutes is bound at column 40.
         /// </summary>
         [MetricUISetup( UIPage.Performance )]
         public static class Performance
         {
            [MetricMeaning( MetricValueMeaning.PollTimestamp )]
            [MetricType( MetricValueType.DateTime )]
            [BindDelimitedColumn( 0 )]
            public static readonly FunctionMetric PerformanceLastPoll =
               new FunctionMetric( "Performance Last Poll", FunctionMetric.FunctionType.Timestamp );

            /// <summary>
            /// RSSI and SNR are tagged with matching MetricMeaning values, so they can be found by
            /// meaning as well as by field. Only RSSI passes through a mapper.
            /// </summary>
            [MetricUISetup( DisplayName = "RSSI", DisplayUnits = "dBm" )]
            [MetricType( MetricValueType.Numeric, ValueMapperType = typeof( RssiMapper ) )]
            [MetricMeaning( MetricValueMeaning.RSSI )]
            [BindDelimitedColumn( 1 )]
            public static readonly DlinkMetric RSSI = new DlinkMetric( "RSSI", 100, NarrowbandValueType.Int8 );

            [MetricUISetup( DisplayName = "SNR", DisplayUnits = "dBm" )]
            [MetricType( MetricValueType.Numeric )]
            [MetricMeaning( MetricValueMeaning.SNR )]
            [BindDelimitedColumn( 2 )]
            public static readonly DlinkMetric SNR = new DlinkMetric( "SNR", 99, NarrowbandValueType.Int8 );

            /// <summary>
            /// Voltage is read as an Int16 and passes through VoltageMapper2 for display in volts.
            /// Temperature below is an Int8 shown in °C with no mapper.
            /// </summary>
            [MetricUISetup( DisplayName = "Voltage", DisplayUnits = "V" )]
            [MetricType( MetricValueType.Numeric, ValueMapperType = typeof( VoltageMapper2 ) )]
            [BindDelimitedColumn( 5 )]
            public static readonly DlinkMetric Voltage = new DlinkMetric( "Voltage", 97, NarrowbandValueType.Int16 );

            [MetricUISetup( DisplayName = "Temperature", DisplayUnits = "°C" )]
            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 9 )]
            public static readonly DlinkMetric Temperature = new DlinkMetric( "Temperature", 98, NarrowbandValueType.Int8 );

            /// <summary>
            /// The 24 zone counters follow one pattern: zone n has Tx at column 11 + 3(n − 1), Rx
            /// at the next column and Error at the one after. For zone 5 this gives 11 + 12 = 23
            /// for Tx, 24 for Rx and 25 for Error. Unlike DlinkMetric fields, each is built from a
            /// name alone.
            /// </summary>
            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 11 )]
            public static readonly CustomMetric Zone_1_Tx = new CustomMetric( "Zone_1_Tx" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 12 )]
            public static readonly CustomMetric Zone_1_Rx = new CustomMetric( "Zone_1_Rx" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 13 )]
            public static readonly CustomMetric Zone_1_Error = new CustomMetric( "Zone_1_Error" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 14 )]
            public static readonly CustomMetric Zone_2_Tx = new CustomMetric( "Zone_2_Tx" );
            
            [MetricType(MetricValueType.Numeric)]
            [BindDelimitedColumn(15)]
            public static readonly CustomMetric Zone_2_Rx = new CustomMetric("Zone_2_Rx");

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 16 )]
            public static readonly CustomMetric Zone_2_Error = new CustomMetric( "Zone_2_Error" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 17 )]
            public static readonly CustomMetric Zone_3_Tx = new CustomMetric( "Zone_3_Tx" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 18 )]
            public static readonly CustomMetric Zone_3_Rx = new CustomMetric( "Zone_3_Rx" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 19 )]
            public static readonly CustomMetric Zone_3_Error = new CustomMetric( "Zone_3_Error" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 20 )]
            public static readonly CustomMetric Zone_4_Tx = new CustomMetric( "Zone_4_Tx" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 21 )]
            public static readonly CustomMetric Zone_4_Rx = new CustomMetric( "Zone_4_Rx" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 22 )]
            public static readonly CustomMetric Zone_4_Error = new CustomMetric( "Zone_4_Error" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 23 )]
            public static readonly CustomMetric Zone_5_Tx = new CustomMetric( "Zone_5_Tx" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 24 )]
            public static readonly CustomMetric Zone_5_Rx = new CustomMetric( "Zone_5_Rx" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 25 )]
            public static readonly CustomMetric Zone_5_Error = new CustomMetric( "Zone_5_Error" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 26 )]
            public static readonly CustomMetric Zone_6_Tx = new CustomMetric( "Zone_6_Tx" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 27 )]
            public static readonly CustomMetric Zone_6_Rx = new CustomMetric( "Zone_6_Rx" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 28 )]
            public static readonly CustomMetric Zone_6_Error = new CustomMetric( "Zone_6_Error" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 29 )]
            public static readonly CustomMetric Zone_7_Tx = new CustomMetric( "Zone_7_Tx" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 30 )]
            public static readonly CustomMetric Zone_7_Rx = new CustomMetric( "Zone_7_Rx" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 31 )]
            public static readonly CustomMetric Zone_7_Error = new CustomMetric( "Zone_7_Error" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 32 )]
            public static readonly CustomMetric Zone_8_Tx = new CustomMetric( "Zone_8_Tx" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 33 )]
            public static readonly CustomMetric Zone_8_Rx = new CustomMetric( "Zone_8_Rx" );

            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 34 )]
            public static readonly CustomMetric Zone_8_Error = new CustomMetric( "Zone_8_Error" );

            /// <summary>
            /// InternalGetDeviceMetricsMetadata in NarrowbandDevice finds this composite among the
            /// metadata keys. It then adds a metadata entry for each metric field of MACRouteTable,
            /// so the contained metrics are listed alongside this one.
            /// </summary>
            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 40 )]
            public static readonly CompositeDeviceMetric<MACRouteTable> MACRoutes = new CompositeDeviceMetric<MACRouteTable>("get_mac_routes");
         }

         /// <summary>
         /// Summary columns run from 0 to 15, with 12 left unbound. Every field here except the
         /// column-0 timestamp is a DlinkMetric.
         /// </summary>
         [MetricUISetup( UIPage.Summary )]
         public static class Summary
         {
            [MetricMeaning( MetricValueMeaning.PollTimestamp )]
            [MetricType( MetricValueType.DateTime )]
            [BindDelimitedColumn( 0 )]
            public static readonly FunctionMetric SummaryLastPoll = new FunctionMetric( "Summary Last Poll",
               FunctionMetric.FunctionType.Timestamp );

            [MetricUISetup( DisplayName = "H/W Revision" )]
            [BindDelimitedColumn( 1 )]
            public static readonly DlinkMetric HardwareRevision = new DlinkMetric( "HardwareRevision", 105, NarrowbandValueType.String );

            [MetricUISetup( DisplayName = "S/W Revision" )]
            [BindDelimitedColumn( 2 )]
            public static readonly DlinkMetric SoftwareRevision = new DlinkMetric( "SoftwareRevision", 101, NarrowbandValueType.String );

            /// <summary>
            /// SoftwareVersion is read as a String but typed as Version and tagged FirmwareVersion.
            /// SoftwareRevision above stays as plain text.
            /// </summary>
            [MetricUISetup( DisplayName = "S/W Version" )]
            [MetricType( MetricValueType.Version )]
            [MetricMeaning( MetricValueMeaning.FirmwareVersion )]
            [BindDelimitedColumn( 3 )]
            public static readonly DlinkMetric SoftwareVersion = new DlinkMetric( "SoftwareVersion", 103, NarrowbandValueType.String );

            [MetricUISetup( DisplayName = "MAC Address" )]
            [BindDelimitedColumn( 4 )]
            [MetricType( MetricValueType.MACAddress )]
            public static readonly DlinkMetric MACAddress = new DlinkMetric( "MACAddress", 2336, NarrowbandValueType.MACAddress );

            /// <summary>
            /// IsModelSpecified and the model tests in NarrowbandDevice (TransNET, 9810, SD, X7X0
            /// and X8X0) read this text, treating null as an empty string. IsPowerContactSupported
            /// depends on two of those tests, so the content of this value decides that result too.
            /// </summary>
            [MetricUISetup( DisplayName = "Model" )]
            [MetricMeaning( MetricValueMeaning.DeviceModel )]
            [BindDelimitedColumn( 5 )]
            public static readonly DlinkMetric DeviceModel = new DlinkMetric( "DeviceModel", 102, NarrowbandValueType.String );

            /// <summary>
            /// DiagStatus is read as an Int8 but typed as Boolean. DiagMessageGap below keeps the
            /// same Int8 read as a plain number.
            /// </summary>
            [MetricUISetup( DisplayName = "DIAG Status" )]
            [MetricType( MetricValueType.Boolean )]
            [BindDelimitedColumn( 6 )]
            public static readonly DlinkMetric DiagStatus = new DlinkMetric( "DIAGStatus", 122, NarrowbandValueType.Int8 );

            [MetricUISetup( DisplayName = "DIAG Message Gap" )]
            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 7 )]
            public static readonly DlinkMetric DiagMessageGap = new DlinkMetric( "DIAGMessageGap", 121, NarrowbandValueType.Int8 );

            [MetricUISetup( DisplayName = "Serial Number" )]
            [MetricMeaning( MetricValueMeaning.SerialNumber )]
            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 8 )]
            public static readonly DlinkMetric SerialNumber = new DlinkMetric( "SerialNumber", 104, NarrowbandValueType.Int32 );

            [MetricUISetup( DisplayName = "Alarm Status" )]
            [MetricType( MetricValueType.Numeric )]
            [BindDelimitedColumn( 9 )]
            public static readonly DlinkMetric AlarmStatus = new DlinkMetric( "AlarmStatus", 92, NarrowbandValueType.Int32 );

            /// <summary>
            /// UpTime is declared with the TimeSpan metric type and the Uptime meaning, although
            /// its value type is String.
            /// </summary>
            [MetricUISetup( DisplayName = "Uptime" )]
            [MetricMeaning( MetricValueMeaning.Uptime )]
            [MetricType( MetricValueType.TimeSpan )]
            [BindDelimitedColumn( 10 )]
            public static readonly DlinkMetric UpTime = new DlinkMetric( "UpTime", 2359, NarrowbandValueType.String );

            [MetricUISetup( DisplayName = "MODEL1" )]
            [BindDelimitedColumn( 11 )]
            public static readonly DlinkMetric MODEL1 = new DlinkMetric("MODEL1", 2343, NarrowbandValueType.String);

            /// <summary>
            /// FWPackage_1 and FWPackage_2 use the consecutive numbers 2483 and 2484 and the
            /// consecutive columns 13 and 14. ActiveImage after them is an Int8 rather than a
            /// string.
            /// </summary>
            [MetricUISetup( DisplayName = "FW Package #1" )]
            [BindDelimitedColumn( 13 )]
            public static readonly DlinkMetric FWPackage_1 = new DlinkMetric("FWPackage_1", 2483, NarrowbandValueType.String);

            [MetricUISetup( DisplayName = "FW Package #2" )]
            [BindDelimitedColumn( 14 )]
            public static readonly DlinkMetric FWPackage_2 = new DlinkMetric("FWPackage_2", 2484, NarrowbandValueType.String);

            [MetricUISetup( DisplayName = "Active FW Image #" )]
            [BindDelimitedColumn( 15 )]
            public static readonly DlinkMetric ActiveImage = new DlinkMetric("ActiveImage", 2321, NarrowbandValueType.Int8);
         }
      }
   }
}
