/*
 * Declares an SNMP device class and a static catalogue of its metrics, split into Configuration,
 * Performance and Summary groups, each tied to a UI page. Every metric is a static readonly field,
 * and its attributes set the delimited column it binds to, its value type and mapper, any
 * well-known meaning, whether it is marked as a constraint, and its display label and units. Most
 * device values are SnmpMetric objects built from two keys passed through StringTable.ToOid.
 * Performance counters are CustomMetric objects built from one key, and four of them feed
 * PreviousValueMetric fields. Each group also has a FunctionMetric poll timestamp in column 0, and
 * Summary gets its IP address the same way. The device class itself holds only a constructor and
 * these nested catalogues.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects.Aprisa;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// The Tag attribute attaches a literal dotted OID string to the class. It is the only OID
    /// written out in this file, since every metric OID below comes from StringTable.ToOid with a
    /// numeric key. Editing this string changes the class's tag only and leaves every metric's OID
    /// as it is.
    /// </summary>
    [Tag("1.3.6.1.4.1.14817.7.4")]
    public class AprisaDevice : SnmpDevice
    {
        /// <summary>
        /// Parameterless constructor that only chains to SnmpDevice's parameterless constructor.
        /// The class declares no instance fields, so any per-instance state belongs to the base
        /// type. Every metric below is static and shared by all instances.
        /// </summary>
        public AprisaDevice()
            : base() { }

        /// <summary>
        /// Static container whose only members are the three nested static groups, so none of it
        /// can be instantiated. Each metric is reached by a path such as
        /// AprisaDevice.Metrics.Performance.RSSI. Because every field is static readonly, each
        /// metric object is created once by its field initializer and cannot be reassigned, so
        /// changing a metric means editing its declaration here.
        /// </summary>
        public static class Metrics
        {
            #region Metrics::Configuration

            /// <summary>
            /// Group placed on UIPage.Configuration by the class-level MetricUISetup. Its
            /// BindDelimitedColumn indices do not follow the region numbers and have gaps. The poll
            /// time uses 0 and SerialNumber uses 5. Columns 7 to 23 cover the radio values through
            /// PreviousVersion, 24 to 31 cover OperatingMode through AdaptiveModUpLevel, and 32 and
            /// 33 go to AvailableVersion and FirmwareUpgradeStatus. Port type, mode, flow control
            /// and gap use 40 to 51, and async rate, bits, parity and type use 60 to 74. Port
            /// settings come in threes, and the third of each is labelled USB #1 through
            /// DisplayName.
            /// </summary>
            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                #region .1

                /// <summary>
                /// Column 0 holds the poll time from a FunctionMetric of type Timestamp, tagged
                /// PollTimestamp. Every other field in this group is an SnmpMetric built from two
                /// StringTable.ToOid keys. Seven of them also pass a value type: Gauge32 for TxFreq
                /// and RxFreq, and Integer32 for OutputPower, ChannelSize, AntennaConfig,
                /// ModulationType and ModulationCapacity. All seven carry MetricConstraint. The
                /// frequency value, max and min fields use DecimalScaleMapper, while both frequency
                /// step fields declare no mapper. All four output power fields, step included, use
                /// DecimalTenthMapper.
                /// </summary>
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                [BindDelimitedColumn(0)]
                public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric(StringTable.ToOid(199454166), FunctionMetric.FunctionType.Timestamp);

                #endregion .1

                #region .2

                /// <summary>
                /// Serial Number.
                /// </summary>

                [MetricMeaning(MetricValueMeaning.SerialNumber)]
                [BindDelimitedColumn(5)]
                public static readonly SnmpMetric SerialNumber = new SnmpMetric(StringTable.ToOid(199454010), StringTable.ToOid(199453991));

                #endregion .2

                #region .3

                /// <summary>
                /// Tx Frequency (Hz).
                /// </summary>
                [MetricConstraint]
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(DecimalScaleMapper))]
                [BindDelimitedColumn(7)]
                public static readonly SnmpMetric TxFreq = new SnmpMetric(StringTable.ToOid(199454079), StringTable.ToOid(199454061), SnmpValueType.Gauge32);

                #endregion .3

                #region .4

                /// <summary>
                /// Tx Frequency Step (Hz).
                /// </summary>
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(8)]
                public static readonly SnmpMetric TxFreqStep = new SnmpMetric(StringTable.ToOid(199454025), StringTable.ToOid(199453882));

                #endregion .4

                #region .5

                /// <summary>
                /// Tx Frequency Max (Hz)
                /// </summary>
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(DecimalScaleMapper))]
                [BindDelimitedColumn(9)]
                public static readonly SnmpMetric TxFreqMax = new SnmpMetric(StringTable.ToOid(199453846), StringTable.ToOid(199453824));

                #endregion .5

                #region .6

                /// <summary>
                /// Tx Frequency Min (Hz)
                /// </summary>
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(DecimalScaleMapper))]
                [BindDelimitedColumn(10)]
                public static readonly SnmpMetric TxFreqMin = new SnmpMetric(StringTable.ToOid(199453916), StringTable.ToOid(199453902));

                #endregion .6

                #region .7

                /// <summary>
                /// Rx Frequency (Hz).
                /// </summary>
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(DecimalScaleMapper))]
                [MetricConstraint]
                [BindDelimitedColumn(11)]
                public static readonly SnmpMetric RxFreq = new SnmpMetric(StringTable.ToOid(199453738), StringTable.ToOid(199453720), SnmpValueType.Gauge32);

                #endregion .7

                #region .8

                /// <summary>
                /// Rx Frequency Step (Hz).
                /// </summary>
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(12)]
                public static readonly SnmpMetric RxFreqStep = new SnmpMetric(StringTable.ToOid(199453812), StringTable.ToOid(199453793));

                #endregion .8

                #region .9

                /// <summary>
                /// Rx Frequency Max (Hz)
                /// </summary>
                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(DecimalScaleMapper))]
                public static readonly SnmpMetric RxFreqMax = new SnmpMetric(StringTable.ToOid(199454653), StringTable.ToOid(199454639));

                #endregion .9

                #region .10

                /// <summary>
                /// Rx Frequency Min (Hz)
                /// </summary>
                [BindDelimitedColumn(14)]
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(DecimalScaleMapper))]
                public static readonly SnmpMetric RxFreqMin = new SnmpMetric(StringTable.ToOid(199454603), StringTable.ToOid(199454709));

                #endregion .10

                #region .11

                /// <summary>
                /// Output Power (dBm)
                /// </summary>
                [BindDelimitedColumn(15)]
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(DecimalTenthMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric OutputPower = new SnmpMetric(StringTable.ToOid(199454673), StringTable.ToOid(199454658), SnmpValueType.Integer32);

                #endregion .11

                #region .12

                /// <summary>
                /// Output Power Step (dBm)
                /// </summary>
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(DecimalTenthMapper))]
                [BindDelimitedColumn(16)]
                public static readonly SnmpMetric OutputPowerStep = new SnmpMetric(StringTable.ToOid(199454494), StringTable.ToOid(199454470));

                #endregion .12

                #region .13

                /// <summary>
                /// Max Output Power (dBm)
                /// </summary>
                [BindDelimitedColumn(17)]
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(DecimalTenthMapper))]
                public static readonly SnmpMetric MaxOutputPower = new SnmpMetric(StringTable.ToOid(199454562), StringTable.ToOid(199454539));

                #endregion .13

                #region .14

                /// <summary>
                /// Min Output Power (dBm)
                /// </summary>
                [BindDelimitedColumn(18)]
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof(DecimalTenthMapper))]
                public static readonly SnmpMetric MinOutputPower = new SnmpMetric(StringTable.ToOid(199454375), StringTable.ToOid(199454348));

                #endregion .14

                #region .15

                /// <summary>
                /// Channel Size
                /// </summary>
                [BindDelimitedColumn(19)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ChannelStatusMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric ChannelSize = new SnmpMetric(StringTable.ToOid(199454440), StringTable.ToOid(199454421), SnmpValueType.Integer32);

                #endregion .15

                #region .16

                /// <summary>
                /// Antenna Configuration
                /// </summary>
                [BindDelimitedColumn(20)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FourEntryNameMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric AntennaConfig = new SnmpMetric(StringTable.ToOid(199454257), StringTable.ToOid(199454236), SnmpValueType.Integer32);

                #endregion .16

                #region .17

                /// <summary>
                /// Serial Number (Sub)
                /// </summary>
                [BindDelimitedColumn(21)]
                public static readonly SnmpMetric SerialNumberSub = new SnmpMetric(StringTable.ToOid(199454328), StringTable.ToOid(199454301));

                #endregion .17

                #region .18

                /// <summary>
                /// Active Firmware Version
                /// </summary>
                [MetricType(MetricValueType.Version)]
                [BindDelimitedColumn(22)]
                [MetricUISetup(DisplayName = "Firmware Active Version")]
                [MetricMeaning(MetricValueMeaning.FirmwareVersion)]
                public static readonly SnmpMetric ActiveVersion = new SnmpMetric(StringTable.ToOid(199453109), StringTable.ToOid(199453088));

                #endregion .18

                #region .19

                /// <summary>
                /// Previous Firmware Version
                /// </summary>
                [MetricUISetup(DisplayName = "Firmware Previous Version")]
                [MetricType(MetricValueType.Version)]
                [BindDelimitedColumn(23)]
                public static readonly SnmpMetric PreviousVersion = new SnmpMetric(StringTable.ToOid(199453176), StringTable.ToOid(199453153));

                #endregion .19

                #region .20

                /// <summary>
                /// Available Firmware Version
                /// </summary>
                [MetricUISetup(DisplayName = "Firmware Available Version")]
                [BindDelimitedColumn(32)]
                [MetricType(MetricValueType.Version)]
                public static readonly SnmpMetric AvailableVersion = new SnmpMetric(StringTable.ToOid(199452985), StringTable.ToOid(199452961));

                #endregion .20

                #region .21

                /// <summary>
                /// Firmware Upgrade Status
                /// </summary>
                [BindDelimitedColumn(33)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric FirmwareUpgradeStatus = new SnmpMetric(StringTable.ToOid(199453049), StringTable.ToOid(199473159));

                #endregion .21

                #region .22

                /// <summary>
                /// Operating Mode
                /// </summary>
                [MetricConstraint]
                [BindDelimitedColumn(24)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ChannelCodeMapper2))]
                public static readonly SnmpMetric OperatingMode = new SnmpMetric(StringTable.ToOid(199453028), StringTable.ToOid(199453011));

                #endregion .22

                #region .23

                /// <summary>
                /// Ethernet Mode
                /// </summary>
                [BindDelimitedColumn(25)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(StatusCodeMapper3))]
                public static readonly SnmpMetric EthernetMode = new SnmpMetric(StringTable.ToOid(199452843), StringTable.ToOid(199452823));

                #endregion .23

                #region .24

                /// <summary>
                /// Security profile
                /// </summary>
                [BindDelimitedColumn(26)]
                public static readonly SnmpMetric SecurityProfile = new SnmpMetric(StringTable.ToOid(199452911), StringTable.ToOid(199452884));

                #endregion .24

                #region .25

                /// <summary>
                /// Modulation Type
                /// </summary>
                [MetricConstraint]
                [BindDelimitedColumn(27)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DeviceStateValueMapper))]
                public static readonly SnmpMetric ModulationType = new SnmpMetric(StringTable.ToOid(199452716), StringTable.ToOid(199452698), SnmpValueType.Integer32);

                #endregion .25

                #region .26

                /// <summary>
                /// Modulation Capacity
                /// </summary>
                [MetricConstraint]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ProductCodeMapper))]
                [BindDelimitedColumn(28)]
                public static readonly SnmpMetric ModulationCapacity = new SnmpMetric(StringTable.ToOid(199452786), StringTable.ToOid(199452756), SnmpValueType.Integer32);

                #endregion .26

                #region .27

                /// <summary>
                /// Adaptive Modulation Type
                /// </summary>
                [BindDelimitedColumn(29)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DeviceStateValueMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric AdaptiveModType = new SnmpMetric(StringTable.ToOid(199453612), StringTable.ToOid(199453581));

                #endregion .27

                #region .28

                /// <summary>
                /// Adaptive Modulation Low Level
                /// </summary>
                [MetricConstraint]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DeviceStateValueMapper))]
                [BindDelimitedColumn(30)]
                [MetricUISetup(DisplayName = "Adaptive Modulation Low")]
                public static readonly SnmpMetric AdaptiveModLowLevel = new SnmpMetric(StringTable.ToOid(199453669), StringTable.ToOid(199453633));

                #endregion .28

                #region .29

                /// <summary>
                /// Adaptive Modulation High Level
                /// </summary>
                [MetricUISetup(DisplayName = "Adaptive Modulation High")]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(DeviceStateValueMapper))]
                [MetricConstraint]
                [BindDelimitedColumn(31)]
                public static readonly SnmpMetric AdaptiveModUpLevel = new SnmpMetric(StringTable.ToOid(199453465), StringTable.ToOid(199453562));

                #endregion .29

                #region .30

                /// <summary>
                /// Serial Port Config Type (1)
                /// </summary>
                [BindDelimitedColumn(40)]
                [MetricUISetup(DisplayName = "Serial #1 Type")]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(LevelCodeMapper2))]
                [MetricConstraint]
                public static readonly SnmpMetric SerialPortConfigType1 = new SnmpMetric(StringTable.ToOid(199453522), StringTable.ToOid(199453373));

                #endregion .30

                #region .31

                /// <summary>
                /// Serial Port Config Type (2)
                /// </summary>
                [BindDelimitedColumn(41)]
                [MetricConstraint]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(LevelCodeMapper2))]
                [MetricUISetup(DisplayName = "Serial #2 Type")]
                public static readonly SnmpMetric SerialPortConfigType2 = new SnmpMetric(StringTable.ToOid(199453338), StringTable.ToOid(199453317));

                #endregion .31

                #region .32

                /// <summary>
                /// Serial Port Config Type (3)
                /// </summary>
                [BindDelimitedColumn(42)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(LevelCodeMapper2))]
                [MetricConstraint]
                [MetricUISetup(DisplayName = "USB #1 Type")]
                public static readonly SnmpMetric SerialPortConfigType3 = new SnmpMetric(StringTable.ToOid(199453410), StringTable.ToOid(199453389));

                #endregion .32

                #region .33

                /// <summary>
                /// Serial Port Config Mode (1)
                /// </summary>
                [MetricConstraint]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TuningValueMapper))]
                [MetricUISetup(DisplayName = "Serial #1 Config Mode")]
                [BindDelimitedColumn(43)]
                public static readonly SnmpMetric SerialPortConfigMode1 = new SnmpMetric(StringTable.ToOid(199453226), StringTable.ToOid(199453205));

                #endregion .33

                #region .34

                /// <summary>
                /// Serial Port Config Mode (2)
                /// </summary>
                [BindDelimitedColumn(44)]
                [MetricUISetup(DisplayName = "Serial #2 Config Mode")]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TuningValueMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric SerialPortConfigMode2 = new SnmpMetric(StringTable.ToOid(199453298), StringTable.ToOid(199453277));

                #endregion .34

                #region .35

                /// <summary>
                /// Serial Port Config Mode (3)
                /// </summary>
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TuningValueMapper))]
                [MetricConstraint]
                [BindDelimitedColumn(45)]
                [MetricUISetup(DisplayName = "USB #1 Config Mode")]
                public static readonly SnmpMetric SerialPortConfigMode3 = new SnmpMetric(StringTable.ToOid(199456186), StringTable.ToOid(199456165));

                #endregion .35

                #region .36

                /// <summary>
                /// Serial Port Config Flow Control (1)
                /// </summary>
                [MetricConstraint]
                [MetricUISetup(DisplayName = "Serial #1 Flow Control")]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SquelchCodeMapper))]
                [BindDelimitedColumn(46)]
                public static readonly SnmpMetric SerialPortConfigFlowControl1 = new SnmpMetric(StringTable.ToOid(199456130), StringTable.ToOid(199456229));

                #endregion .36

                #region .37

                /// <summary>
                /// Serial Port Config Flow Control (2)
                /// </summary>
                [MetricConstraint]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SquelchCodeMapper))]
                [BindDelimitedColumn(47)]
                [MetricUISetup(DisplayName = "Serial #2 Flow Control")]
                public static readonly SnmpMetric SerialPortConfigFlowControl2 = new SnmpMetric(StringTable.ToOid(199456194), StringTable.ToOid(199456037));

                #endregion .37

                #region .38

                /// <summary>
                /// Serial Port Config Flow Control (3)
                /// </summary>
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SquelchCodeMapper))]
                [MetricUISetup(DisplayName = "USB #1 Flow Control")]
                [BindDelimitedColumn(48)]
                [MetricConstraint]
                public static readonly SnmpMetric SerialPortConfigFlowControl3 = new SnmpMetric(StringTable.ToOid(199456002), StringTable.ToOid(199456101));

                #endregion .38

                #region .39

                /// <summary>
                /// Serial Port Config Inter-frame Gap (1)
                /// </summary>
                [MetricConstraint]
                [BindDelimitedColumn(49)]
                [MetricUISetup(DisplayName = "Serial #1 Interframe Gap")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SerialPortConfigInterframeGap1 = new SnmpMetric(StringTable.ToOid(199456066), StringTable.ToOid(199455911));

                #endregion .39

                #region .40

                /// <summary>
                /// Serial Port Config Inter-frame Gap (2)
                /// </summary>
                [MetricConstraint]
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(50)]
                [MetricUISetup(DisplayName = "Serial #2 Interframe Gap")]
                public static readonly SnmpMetric SerialPortConfigInterframeGap2 = new SnmpMetric(StringTable.ToOid(199455996), StringTable.ToOid(199455969));

                #endregion .40

                #region .41

                /// <summary>
                /// Serial Port Config Inter-frame Gap (3)
                /// </summary>
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(51)]
                [MetricConstraint]
                [MetricUISetup(DisplayName = "USB #1 Interframe Gap")]
                public static readonly SnmpMetric SerialPortConfigInterframeGap3 = new SnmpMetric(StringTable.ToOid(199455806), StringTable.ToOid(199455779));

                #endregion .41

                #region .42

                /// <summary>
                /// Serial Async Config Rate (1)
                /// </summary>
                [MetricConstraint]
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(60)]
                [MetricUISetup(DisplayName = "Serial #1 Port Speed")]
                public static readonly SnmpMetric SerialAsyncConfigRate1 = new SnmpMetric(StringTable.ToOid(199455864), StringTable.ToOid(199455851));

                #endregion .42

                #region .43

                /// <summary>
                /// Serial Async Config Rate (2)
                /// </summary>
                [MetricConstraint]
                [BindDelimitedColumn(61)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "Serial #2 Port Speed")]
                public static readonly SnmpMetric SerialAsyncConfigRate2 = new SnmpMetric(StringTable.ToOid(199455808), StringTable.ToOid(199456691));

                #endregion .43

                #region .44

                /// <summary>
                /// Serial Async Config Rate (3)
                /// </summary>
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(62)]
                [MetricConstraint]
                [MetricUISetup(DisplayName = "USB #1 Port Speed")]
                public static readonly SnmpMetric SerialAsyncConfigRate3 = new SnmpMetric(StringTable.ToOid(199456648), StringTable.ToOid(199456763));

                #endregion .44

                #region .45

                /// <summary>
                /// Serial Async Config Data Bits (1)
                /// </summary>
                [MetricUISetup(DisplayName = "Serial #1 Data Bits")]
                [BindDelimitedColumn(63)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint]
                public static readonly SnmpMetric SerialAsyncConfigDataBits1 = new SnmpMetric(StringTable.ToOid(199456720), StringTable.ToOid(199456574));

                #endregion .45

                #region .46

                /// <summary>
                /// Serial Async Config Data Bits (2)
                /// </summary>
                [MetricUISetup(DisplayName = "Serial #2 Data Bits")]
                [MetricConstraint]
                [BindDelimitedColumn(64)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SerialAsyncConfigDataBits2 = new SnmpMetric(StringTable.ToOid(199456535), StringTable.ToOid(199456637));

                #endregion .46

                #region .47

                /// <summary>
                /// Serial Async Config Data Bits (3)
                /// </summary>
                [MetricConstraint]
                [BindDelimitedColumn(65)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "USB #1 Data Bits")]
                public static readonly SnmpMetric SerialAsyncConfigDataBits3 = new SnmpMetric(StringTable.ToOid(199456602), StringTable.ToOid(199456576));

                #endregion .47

                #region .48

                /// <summary>
                /// Serial Async Config Parity (1)
                /// </summary>
                [BindDelimitedColumn(66)]
                [MetricUISetup(DisplayName = "Serial #1 Parity")]
                [MetricConstraint]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FiveEntryStateMapper))]
                public static readonly SnmpMetric SerialAsyncConfigParity1 = new SnmpMetric(StringTable.ToOid(199456409), StringTable.ToOid(199456394));

                #endregion .48

                #region .49

                /// <summary>
                /// Serial Async Config Parity (2)
                /// </summary>
                [MetricConstraint]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FiveEntryStateMapper))]
                [BindDelimitedColumn(67)]
                [MetricUISetup(DisplayName = "Serial #2 Parity")]
                public static readonly SnmpMetric SerialAsyncConfigParity2 = new SnmpMetric(StringTable.ToOid(199456483), StringTable.ToOid(199456460));

                #endregion .49

                #region .50

                /// <summary>
                /// Serial Async Config Parity (3)
                /// </summary>
                [BindDelimitedColumn(68)]
                [MetricUISetup(DisplayName = "USB #1 Parity")]
                [MetricConstraint]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(FiveEntryStateMapper))]
                public static readonly SnmpMetric SerialAsyncConfigParity3 = new SnmpMetric(StringTable.ToOid(199456293), StringTable.ToOid(199456278));

                #endregion .50

                #region .51

                /// <summary>
                /// Serial Async Config Stop Bits (1)
                /// </summary>
                [MetricConstraint]
                [BindDelimitedColumn(69)]
                [MetricUISetup(DisplayName = "Serial #1 Stop Bits")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SerialAsyncConfigStopBits1 = new SnmpMetric(StringTable.ToOid(199456367), StringTable.ToOid(199456341));

                #endregion .51

                #region .52

                /// <summary>
                /// Serial Async Config Stop Bits (2)
                /// </summary>
                [MetricConstraint]
                [BindDelimitedColumn(70)]
                [MetricUISetup(DisplayName = "Serial #2 Stop Bits")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric SerialAsyncConfigStopBits2 = new SnmpMetric(StringTable.ToOid(199455154), StringTable.ToOid(199455128));

                #endregion .52

                #region .53

                /// <summary>
                /// Serial Async Config Stop Bits (3)
                /// </summary>
                [MetricConstraint]
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(71)]
                [MetricUISetup(DisplayName = "USB #1 Stop Bits")]
                public static readonly SnmpMetric SerialAsyncConfigStopBits3 = new SnmpMetric(StringTable.ToOid(199455217), StringTable.ToOid(199455199));

                #endregion .53

                #region .54

                /// <summary>
                /// Serial Async Config Type (1)
                /// </summary>
                [MetricConstraint]
                [BindDelimitedColumn(72)]
                [MetricUISetup(DisplayName = "Serial #1 Config Type")]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SquelchMapper))]
                public static readonly SnmpMetric SerialAsyncConfigType1 = new SnmpMetric(StringTable.ToOid(199455028), StringTable.ToOid(199455005));

                #endregion .54

                #region .55

                /// <summary>
                /// Serial Async Config Type (2)
                /// </summary>
                [MetricUISetup(DisplayName = "Serial #2 Config Type")]
                [MetricConstraint]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SquelchMapper))]
                [BindDelimitedColumn(73)]
                public static readonly SnmpMetric SerialAsyncConfigType2 = new SnmpMetric(StringTable.ToOid(199455098), StringTable.ToOid(199455075));

                #endregion .55

                #region .56

                /// <summary>
                /// Serial Async Config Type (3)
                /// </summary>
                [MetricConstraint]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SquelchMapper))]
                [BindDelimitedColumn(74)]
                [MetricUISetup(DisplayName = "USB #1 Config Type")]
                public static readonly SnmpMetric SerialAsyncConfigType3 = new SnmpMetric(StringTable.ToOid(199454904), StringTable.ToOid(199454881));

                #endregion .56

            }

            #endregion Metrics::Configuration

            #region Metrics::Performance

            /// <summary>
            /// Group placed on UIPage.Performance. Its columns run from 0 to 22 without gaps, then
            /// jump to 50 and 51 for the remotes count and the radio network table. Most fields
            /// here are CustomMetric objects built from a single StringTable.ToOid key. Only
            /// RemotesCount and UnitConfigRadioNetwork pass two keys, as SNMP metrics do in the
            /// other groups.
            /// </summary>
            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                /// <summary>
                /// Poll timestamp for this page. It has the same shape and attributes as the
                /// Configuration one but its own key, so each group has its own column 0 timestamp
                /// metric.
                /// </summary>
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [BindDelimitedColumn(0)]
                public static readonly FunctionMetric PerformanceLastPoll = new FunctionMetric(StringTable.ToOid(199454974), FunctionMetric.FunctionType.Timestamp);
                /// <summary>
                /// RSSI and SNR are the only fields in this group besides the timestamp that carry
                /// a MetricMeaning. Neither sets a DisplayName or DisplayUnits, so unlike the
                /// fields after them they get no label or units from attributes in this file.
                /// </summary>
                [MetricMeaning(MetricValueMeaning.RSSI)]
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly CustomMetric RSSI = new CustomMetric(StringTable.ToOid(199483928));
                /// <summary>
                /// Bound to column 2, right after RSSI. Like RSSI, it is a single-key CustomMetric
                /// typed as Numeric with no value mapper.
                /// </summary>
                [MetricType(MetricValueType.Numeric)]
                [MetricMeaning(MetricValueMeaning.SNR)]
                [BindDelimitedColumn(2)]
                public static readonly CustomMetric SNR = new CustomMetric(StringTable.ToOid(199483942));
                /// <summary>
                /// Only the units string °C is attached here, with no ValueMapperType. Any
                /// conversion of the raw value into degrees is therefore not requested by an
                /// attribute in this file.
                /// </summary>
                [MetricUISetup(DisplayName = "Temperature", DisplayUnits = "°C")]
                [BindDelimitedColumn(3)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly CustomMetric Temperature = new CustomMetric(StringTable.ToOid(199454944));
                /// <summary>
                /// Supply voltage in column 4, labelled in volts. The three rail-specific voltages,
                /// VDCPower33, VDCPower50 and VDCPower72, come much later at columns 20 to 22
                /// rather than next to this one.
                /// </summary>
                [MetricUISetup(DisplayName = "VDC Power", DisplayUnits = "V")]
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(4)]
                public static readonly CustomMetric VDCPower = new CustomMetric(StringTable.ToOid(199454930));
                /// <summary>
                /// RF_InPackets, RF_OutPackets, RF_InOctets and RF_OutOctets in columns 5 to 8 are
                /// the sources passed to the four PreviousValueMetric fields in columns 16 to 19.
                /// Renaming or removing one of them means changing the matching Prev field as well.
                /// </summary>
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(5)]
                [MetricUISetup(DisplayName = "In (Packets)")]
                public static readonly CustomMetric RF_InPackets = new CustomMetric(StringTable.ToOid(199454914));
                /// <summary>
                /// Column 6. It is the source for RF_OutPackets_Prev, which is bound to column 17.
                /// </summary>
                [MetricUISetup(DisplayName = "Out (Packets)")]
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(6)]
                public static readonly CustomMetric RF_OutPackets = new CustomMetric(StringTable.ToOid(199454759));
                /// <summary>
                /// Column 7. It is the source for RF_InOctets_Prev, which is bound to column 18.
                /// </summary>
                [BindDelimitedColumn(7)]
                [MetricUISetup(DisplayName = "In (Octets)")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly CustomMetric RF_InOctets = new CustomMetric(StringTable.ToOid(199454731));
                /// <summary>
                /// Column 8. It is the source for RF_OutOctets_Prev, which is bound to column 19.
                /// </summary>
                [MetricUISetup(DisplayName = "Out (Octets)")]
                [BindDelimitedColumn(8)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly CustomMetric RF_OutOctets = new CustomMetric(StringTable.ToOid(199454829));
                /// <summary>
                /// The error and drop counters in columns 9 to 14 have no PreviousValueMetric
                /// partner, unlike the in and out counters in columns 5 to 8. Only those four keep
                /// a Prev column in this group.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "Errors (Packets)")]
                public static readonly CustomMetric RF_ErrorsPackets = new CustomMetric(StringTable.ToOid(199454806));
                /// <summary>
                /// Error counter in octets at column 10, pairing with the packet count in column 9.
                /// </summary>
                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "Errors (Octets)")]
                public static readonly CustomMetric RF_ErrorsOctets = new CustomMetric(StringTable.ToOid(199455671));
                /// <summary>
                /// Drop counters come in packet and octet pairs. The outgoing congestion drops use
                /// columns 11 and 12, and the incoming filtered drops use 13 and 14.
                /// </summary>
                [BindDelimitedColumn(11)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "Out Drop Congest (Pkts)")]
                public static readonly CustomMetric RF_OutDropPackets = new CustomMetric(StringTable.ToOid(199455637));
                /// <summary>
                /// Octet count for the outgoing congestion drops at column 12, the partner of
                /// column 11.
                /// </summary>
                [MetricUISetup(DisplayName = "Out Drop Congest (Octets)")]
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(12)]
                public static readonly CustomMetric RF_OutDropOctets = new CustomMetric(StringTable.ToOid(199455724));
                /// <summary>
                /// Packet count for the incoming filtered drops at column 13.
                /// </summary>
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(13)]
                [MetricUISetup(DisplayName = "In Drop Filtered (Packets)")]
                public static readonly CustomMetric RF_InDropPackets = new CustomMetric(StringTable.ToOid(199455684));
                /// <summary>
                /// Octet count for the incoming filtered drops at column 14, the partner of column
                /// 13.
                /// </summary>
                [MetricUISetup(DisplayName = "In Drop Filtered (Octets)")]
                [BindDelimitedColumn(14)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly CustomMetric RF_InDropOctets = new CustomMetric(StringTable.ToOid(199455519));
                /// <summary>
                /// Column 15, the last CustomMetric before the Prev columns. It is the only
                /// counter-style field here with DisplayUnits, set to bps.
                /// </summary>
                [BindDelimitedColumn(15)]
                [MetricUISetup(DisplayName = "Maximum Capacity", DisplayUnits = "bps")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly CustomMetric RF_MaxCapacity = new CustomMetric(StringTable.ToOid(199455607));
                /// <summary>
                /// PreviousValueMetric receives the RF_InPackets object itself, read when this
                /// initializer runs. C# runs static field initializers in textual order, so the
                /// source must be declared above this line. If the source is moved below its Prev
                /// field, this constructor gets null. The column offset is 11, so source column 5
                /// gives Prev column 16.
                /// </summary>
                [MetricUISetup(DisplayName = "In (Packets) Prev.")]
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(16)]
                public static readonly PreviousValueMetric RF_InPackets_Prev = new PreviousValueMetric(StringTable.ToOid(199455572), RF_InPackets);
                /// <summary>
                /// Pairs with RF_OutPackets, which is declared above as the ordering rule requires.
                /// With the same offset of 11, source column 6 gives Prev column 17.
                /// </summary>
                [MetricUISetup(DisplayName = "Out (Packets) Prev.")]
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(17)]
                public static readonly PreviousValueMetric RF_OutPackets_Prev = new PreviousValueMetric(StringTable.ToOid(199455408), RF_OutPackets);
                /// <summary>
                /// Pairs with RF_InOctets, so source column 7 gives Prev column 18.
                /// </summary>
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(18)]
                [MetricUISetup(DisplayName = "In (Octets) Prev.")]
                public static readonly PreviousValueMetric RF_InOctets_Prev = new PreviousValueMetric(StringTable.ToOid(199455375), RF_InOctets);
                /// <summary>
                /// Pairs with RF_OutOctets, so source column 8 gives Prev column 19. This is the
                /// last of the four Prev fields.
                /// </summary>
                [MetricType(MetricValueType.Numeric)]
                [BindDelimitedColumn(19)]
                [MetricUISetup(DisplayName = "Out (Octets) Prev.")]
                public static readonly PreviousValueMetric RF_OutOctets_Prev = new PreviousValueMetric(StringTable.ToOid(199455464), RF_OutOctets);
                /// <summary>
                /// The three rail voltages differ only in key and label. The digits in the field
                /// names drop the decimal point, so VDCPower33 is labelled 3.3, VDCPower50 is
                /// labelled 5.0 and VDCPower72 is labelled 7.2. All three use volts as units.
                /// </summary>
                [MetricUISetup(DisplayName = "VDC Power (3.3)", DisplayUnits = "V")]
                [BindDelimitedColumn(20)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly CustomMetric VDCPower33 = new CustomMetric(StringTable.ToOid(199455428));
                /// <summary>
                /// Column 21. It has the same attributes as its neighbours apart from the label.
                /// </summary>
                [BindDelimitedColumn(21)]
                [MetricUISetup(DisplayName = "VDC Power (5.0)", DisplayUnits = "V")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly CustomMetric VDCPower50 = new CustomMetric(StringTable.ToOid(199455282));
                /// <summary>
                /// Column 22, the last contiguous column before the jump to 50.
                /// </summary>
                [MetricUISetup(DisplayName = "VDC Power (7.2)", DisplayUnits = "V")]
                [BindDelimitedColumn(22)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly CustomMetric VDCPower72 = new CustomMetric(StringTable.ToOid(199455256));
                /// <summary>
                /// Bound to column 50. It is an SnmpMetric with two keys, like the Configuration
                /// fields, and carries no value type or mapper beyond Numeric.
                /// </summary>
                [BindDelimitedColumn(50)]
                [MetricUISetup(DisplayName = "# of Remotes")]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric RemotesCount = new SnmpMetric(StringTable.ToOid(199455238), StringTable.ToOid(199455347));
                /// <summary>
                /// Table metric that is generic over UnitConfigRadioNetworkTable. It is built from
                /// two keys and a false flag, and bound to column 51. It is the only field in this
                /// group with no MetricType attribute.
                /// </summary>
                [BindDelimitedColumn(51)]
                public static readonly SnmpTableMetric<UnitConfigRadioNetworkTable> UnitConfigRadioNetwork = new SnmpTableMetric<UnitConfigRadioNetworkTable>(StringTable.ToOid(199455308), StringTable.ToOid(199455298), false);
            }

            #endregion Metrics::Performance

            #region Metrics::Summary

            /// <summary>
            /// Group placed on UIPage.Summary. It uses columns 0, 1, 3, 4, 5, 8 and 9, leaving 2, 6
            /// and 7 unused, and the region labels .2, .3, .4 and .7 map to columns 3, 4, 5 and 8.
            /// SystemDescription carries the DeviceModel meaning, and Uptime is read as a TimeSpan
            /// through UptimeMapper. SystemName, SystemLocation and SystemContact are marked as
            /// constraints.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                #region .0
                /// <summary>
                /// Poll timestamp for the Summary page in column 0. It has the same attributes as
                /// the other two groups' timestamps but a separate key.
                /// </summary>
                [MetricType(MetricValueType.DateTime)]
                [BindDelimitedColumn(0)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric SummaryLastPoll = new FunctionMetric(StringTable.ToOid(199458206), FunctionMetric.FunctionType.Timestamp);

                #endregion .0

                #region .1

                /// <summary>
                /// Model Name
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricMeaning(MetricValueMeaning.DeviceModel)]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric(StringTable.ToOid(199458180), StringTable.ToOid(199458284));

                #endregion .1

                #region .2

                /// <summary>
                /// System Name
                /// </summary>
                [BindDelimitedColumn(3)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemName = new SnmpMetric(StringTable.ToOid(199458260), StringTable.ToOid(199458247));

                #endregion .2
                #region .3

                /// <summary>
                /// System Location
                /// </summary>
                [BindDelimitedColumn(4)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric(StringTable.ToOid(199458095), StringTable.ToOid(199458074));

                #endregion .3

                #region .4

                /// <summary>
                /// System Uptime
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.TimeSpan, ValueMapperType = typeof(UptimeMapper))]
                [MetricMeaning(MetricValueMeaning.Uptime)]
                public static readonly SnmpMetric Uptime = new SnmpMetric(StringTable.ToOid(199486492), StringTable.ToOid(199458050));

                #endregion .4



                #region .7

                /// <summary>
                /// System Contact
                /// </summary>
                
                [BindDelimitedColumn(8)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemContact = new SnmpMetric(StringTable.ToOid(199458154), StringTable.ToOid(199458134));

                #endregion .7

                /// <summary>
                /// The address in column 9 comes from a FunctionMetric of type IpAddress, not from
                /// a two-key SnmpMetric. It is typed IpAddress and tagged SystemIPAddress, and it
                /// is the only FunctionMetric in the file that is not a poll timestamp.
                /// </summary>
                [MetricMeaning(MetricValueMeaning.SystemIPAddress)]
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.IpAddress)]
                public static readonly FunctionMetric SystemIpAddress = new FunctionMetric(StringTable.ToOid(199486669), FunctionMetric.FunctionType.IpAddress);
            }

            #endregion Metrics::Summary
        }
    }
}
