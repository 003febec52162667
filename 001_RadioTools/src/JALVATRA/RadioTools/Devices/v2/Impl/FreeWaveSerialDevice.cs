/*
 * Declares a serial device type registered through DeviceSetup. Its metrics are static fields in
 * Configuration, Performance and Summary classes under Metrics, with a Setup-page InterfaceNumber
 * metric held directly in Metrics. GetInterfaceNumber reads InterfaceNumber through the instance
 * indexer and parses it only when IsRemote() is true, returning -1 in every other case. The
 * Configuration SerialNumber is a SameValueMetric built over InterfaceNumber, which ties that
 * column to the setup metric. Fields take their page from the enclosing class attribute, and some
 * add display units and names through MetricUISetup.
 */
using System;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// The two DeviceSetup strings are passed exactly as written, including the differing case of
    /// "FreeWave" and "FreewaveSerial".
    /// </summary>
    [DeviceSetup("FreeWave", "FreewaveSerial")]
    public class FreeWaveSerialDevice : SnmpDevice
    {
        /// <summary>
        /// Adds no state. Per-device values come through the base SnmpDevice indexer used in
        /// GetInterfaceNumber.
        /// </summary>
        public FreeWaveSerialDevice()
        {
        }

        /// <summary>
        /// Returns the interface number as an int, with -1 as the result for a non-remote device, a
        /// blank value or text that does not parse. Traces: remote with "3" gives 3; remote with
        /// "abc" gives -1; remote with "" gives -1; not remote gives -1 without reading the metric.
        /// </summary>
        public int GetInterfaceNumber()
        {
            // Starting at -1 means the non-remote path returns the sentinel without any further
            // work.
            var n = -1;

            // IsRemote comes from the base class. Only remote devices consult the stored setup
            // value.
            if (IsRemote())
            {
                // The indexer is keyed by the metric object and yields a string here.
                // InterfaceNumber is the Setup-page field declared below.
                var s = this[Metrics.InterfaceNumber];
                // The || short-circuits, so null or whitespace never reaches TryParse. TryParse
                // with its default style accepts surrounding whitespace, so " 7 " parses to 7.
                if (String.IsNullOrWhiteSpace(s) || !Int32.TryParse(s, out n))
                {
                    // A failed TryParse writes 0 into n. Without this reset, "abc" would return 0
                    // instead of -1.
                    n = -1;
                }
            }

            return n;
        }

        /// <summary>
        /// Static readonly fields here and in the nested classes are initialised once per class on
        /// first access and shared by all instances.
        /// </summary>
        public static class Metrics
        {
            /// <summary>
            /// A SetupMetric takes a single OID and is bound at column 19 on the Setup page. It
            /// lives in the outer Metrics class, so Configuration.SerialNumber can refer to it.
            /// </summary>
            [BindDelimitedColumn(19)]
            [MetricUISetup(UIPage.Setup)]
            public static readonly SetupMetric InterfaceNumber = new SetupMetric("1.3.6.1.4.1.29956.296.1");

            /// <summary>
            /// These fields carry no MetricUISetup page of their own. A few set only DisplayUnits
            /// and DisplayName, leaving the page to the class attribute.
            /// </summary>
            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                /// <summary>
                /// Poll timestamp for the Configuration page, produced by a function metric rather
                /// than an SNMP query.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric
                    ConfigurationLastPoll = new FunctionMetric("1.3.6.1.4.1.29956.294.1",
                                                               FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Without a MetricType attribute, this value falls to whatever default handling
                /// untyped metrics get.
                /// </summary>
                [BindDelimitedColumn(1)]
                public static readonly SnmpMetric DeviceName = new SnmpMetric("1.3.6.1.4.1.29956.681.1",
                                                                              "1.3.6.1.4.1.29956.637.1.1.2");

                [BindDelimitedColumn(2)]
                public static readonly SnmpMetric SystemModel = new SnmpMetric("1.3.6.1.4.1.29956.706.1.3",
                                                                               "1.3.6.1.4.1.29956.637.1.1.3");

                /// <summary>
                /// Both OID arguments are identical. The value is an enumeration mapped through
                /// GainValueMapper, as is Performance.OpStatus.
                /// </summary>
                [BindDelimitedColumn(3)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof (GainValueMapper))]
                public static readonly SnmpMetric AdminStatus = new SnmpMetric("1.3.6.1.4.1.29956.637.1.1.5",
                                                                               "1.3.6.1.4.1.29956.637.1.1.5");

                /// <summary>
                /// Numeric, shown as "BaudRate" with units "bps".
                /// </summary>
                [BindDelimitedColumn(4)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "bps", DisplayName = "BaudRate")]
                public static readonly SnmpMetric BaudRate = new SnmpMetric("1.3.6.1.4.1.29956.637.1.1.6",
                                                                            "1.3.6.1.4.1.29956.240.1");

                /// <summary>
                /// Refers to Metrics.InterfaceNumber from a nested class. Reading it runs the outer
                /// class's static initialiser first, and that initialiser does not depend on
                /// Configuration, so the reference is already set when this field is built.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricMeaning(MetricValueMeaning.SerialNumber)]
                public static readonly SameValueMetric SerialNumber = new SameValueMetric("1.3.6.1.4.1.29956.294.1",
                                                                                          Metrics.InterfaceNumber);

                /// <summary>
                /// Numeric, shown with units "m".
                /// </summary>
                [BindDelimitedColumn(6)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "m", DisplayName = "Distance")]
                public static readonly SnmpMetric Distance = new SnmpMetric("1.3.6.1.4.1.29956.662.1",
                                                                            "1.3.6.1.4.1.29956.301.1");

                /// <summary>
                /// Numeric, shown as "Output Power" in dBm.
                /// </summary>
                [BindDelimitedColumn(7)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "dBm", DisplayName = "Output Power")]
                public static readonly SnmpMetric OutputPower = new SnmpMetric("1.3.6.1.4.1.29956.680.1",
                                                                               "1.3.6.1.4.1.29956.680.1.0");

                [BindDelimitedColumn(8)]
                public static readonly SnmpMetric RadioMode = new SnmpMetric("1.3.6.1.4.1.29956.690.1",
                                                                             "1.3.6.1.4.1.29956.305.1");

                /// <summary>
                /// Typed as a Version and marked with the FirmwareVersion meaning.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.Version)]
                [MetricMeaning(MetricValueMeaning.FirmwareVersion)]
                public static readonly SnmpMetric FirmwareVersion = new SnmpMetric("1.3.6.1.4.1.29956.286.1",
                                                                                   "1.3.6.1.4.1.29956.569.1");

                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric NetworkID = new SnmpMetric("1.3.6.1.4.1.29956.680.1.0",
                                                                             "1.3.6.1.4.1.29956.560.1");

                /// <summary>
                /// Minimum and maximum packet sizes sit at columns 11 and 12, both numeric and
                /// shown in bytes.
                /// </summary>
                [BindDelimitedColumn(11)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "bytes", DisplayName = "Min Packet Size")]
                public static readonly SnmpMetric MinPacketSize = new SnmpMetric("1.3.6.1.4.1.29956.555.1",
                                                                                 "1.3.6.1.4.1.29956.354.1");

                [BindDelimitedColumn(12)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "bytes", DisplayName = "Max Packet Size")]
                public static readonly SnmpMetric MaxPacketSize = new SnmpMetric("1.3.6.1.4.1.29956.555.1",
                                                                                 "1.3.6.1.4.1.29956.714.1");

                /// <summary>
                /// Receive and transmit sub-IDs are plain numeric values here, with the same OID
                /// passed twice. The FGR2 device instead maps them as enumerations.
                /// </summary>
                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric RXSubId = new SnmpMetric("1.3.6.1.4.1.29956.528.1",
                                                                           "1.3.6.1.4.1.29956.528.1");

                [BindDelimitedColumn(14)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric TXSubId = new SnmpMetric("1.3.6.1.4.1.29956.555.1",
                                                                           "1.3.6.1.4.1.29956.555.1");
            }

            /// <summary>
            /// Performance holds the radio measurements from column 1 to column 16, after the poll
            /// timestamp at column 0.
            /// </summary>
            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric PerformanceLastPoll = new FunctionMetric("1.3.6.1.4.1.29956.306.1",
                                                                                               FunctionMetric.
                                                                                                   FunctionType.
                                                                                                   Timestamp);

                /// <summary>
                /// Mapped through GainValueMapper, the same as Configuration.AdminStatus.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof (GainValueMapper))]
                public static readonly SnmpMetric OpStatus = new SnmpMetric("1.3.6.1.4.1.29956.305.2.1.2",
                                                                            "1.3.6.1.4.1.29956.690.1");

                /// <summary>
                /// TimeSpan through UptimeMapper, the same mapping as Summary.SystemUptime.
                /// </summary>
                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.TimeSpan, ValueMapperType = typeof (UptimeMapper))]
                public static readonly SnmpMetric Uptime = new SnmpMetric("1.3.6.1.4.1.29956.670.1",
                                                                          "1.3.6.1.4.1.29956.345.1");

                /// <summary>
                /// Traffic counters from column 3 to column 6 are all typed as plain numeric values
                /// with no mapper.
                /// </summary>
                [BindDelimitedColumn(3)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric InOctets = new SnmpMetric("1.3.6.1.4.1.29956.380.1",
                                                                            "1.3.6.1.4.1.29956.680.1.0");

                [BindDelimitedColumn(4)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric OutOctets = new SnmpMetric("1.3.6.1.4.1.29956.297.1",
                                                                             "1.3.6.1.4.1.29956.307.1");

                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric InUcastPackets = new SnmpMetric("1.3.6.1.4.1.29956.306.1",
                                                                                  "1.3.6.1.4.1.29956.306.1");

                [BindDelimitedColumn(6)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric OutUcastPackets = new SnmpMetric("1.3.6.1.4.1.29956.306.1",
                                                                                   "1.3.6.1.4.1.29956.306.1");

                /// <summary>
                /// Numeric and displayed in °F. No conversion mapper is attached.
                /// </summary>
                [BindDelimitedColumn(7)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "°F")]
                public static readonly SnmpMetric Temperature = new SnmpMetric("1.3.6.1.4.1.29956.305.2.1.2.2",
                                                                               "1.3.6.1.4.1.29956.683.1");

                /// <summary>
                /// Numeric noise level, displayed in dBm.
                /// </summary>
                [BindDelimitedColumn(8)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "dBm")]
                public static readonly SnmpMetric Noise = new SnmpMetric("1.3.6.1.4.1.29956.16.17.1",
                                                                         "1.3.6.1.4.1.29956.16.17.1");

                /// <summary>
                /// The value passes through SignalLevelMapper and is tagged with the RSSI meaning,
                /// which sets it apart from the unmapped UpstreamRSSI at column 14.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof (SignalLevelMapper))]
                [MetricMeaning(MetricValueMeaning.RSSI)]
                [MetricUISetup(DisplayUnits = "dBm")]
                public static readonly SnmpMetric RSSI = new SnmpMetric("1.3.6.1.4.1.29956.16.12.1",
                                                                        "1.3.6.1.4.1.29956.16.12.1.0");

                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Signal = new SnmpMetric("1.3.6.1.4.1.29956.16.13.1.0",
                                                                          "1.3.6.1.4.1.29956.16.13.1.0");

                [BindDelimitedColumn(11)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric Disconnects = new SnmpMetric("1.3.6.1.4.1.29956.16.10.1.0",
                                                                               "1.3.6.1.4.1.29956.47.1.0");

                /// <summary>
                /// Voltage and Latency both use ScaledValueMapper, displayed in "V" and "ms"
                /// respectively.
                /// </summary>
                [BindDelimitedColumn(12)]
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof (ScaledValueMapper))]
                [MetricUISetup(DisplayUnits = "V")]
                public static readonly SnmpMetric Voltage = new SnmpMetric("1.3.6.1.4.1.29956.662.1",
                                                                           "1.3.6.1.4.1.29956.16.12.1");

                [BindDelimitedColumn(13)]
                [MetricType(MetricValueType.Numeric, ValueMapperType = typeof (ScaledValueMapper))]
                [MetricUISetup(DisplayUnits = "ms")]
                public static readonly SnmpMetric Latency = new SnmpMetric("1.3.6.1.4.1.29956.16.18.3.0",
                                                                           "1.3.6.1.4.1.29956.680.1.0");

                [BindDelimitedColumn(14)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "dBm")]
                public static readonly SnmpMetric UpstreamRSSI = new SnmpMetric("1.3.6.1.4.1.29956.16.12.1",
                                                                                "1.3.6.1.4.1.29956.16.12.1");

                [BindDelimitedColumn(15)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric VSWR = new SnmpMetric("1.3.6.1.4.1.29956.680.1",
                                                                        "1.3.6.1.4.1.29956.680.1.0");

                /// <summary>
                /// The only CustomMetric in these two device files. It takes a single OID and is
                /// tagged with the SNR meaning.
                /// </summary>
                [BindDelimitedColumn(16)]
                [MetricType(MetricValueType.Numeric)]
                [MetricMeaning(MetricValueMeaning.SNR)]
                public static readonly CustomMetric SNR = new CustomMetric("1.3.6.1.4.1.29956.16.13.1.0");
            }

            /// <summary>
            /// Summary mirrors the FGR2 Summary columns 0 to 9 and adds a radio count at column 10.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric
                    SummaryLastPoll = new FunctionMetric("1.3.6.1.4.1.29956.681.1",
                                                         FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// A fixed string ".111" stands in for a polled model value and is marked with the
                /// DeviceModel meaning.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricMeaning(MetricValueMeaning.DeviceModel)]
                public static readonly ConstantMetric DeviceModel = new ConstantMetric("1.3.6.1.4.1.29956.681.1.0",
                                                                                       ".111");

                /// <summary>
                /// Typed as a string and passed through BooleanLabelMapper.
                /// </summary>
                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.String, ValueMapperType = typeof (BooleanLabelMapper))]
                public static readonly SnmpMetric DeviceFunction = new SnmpMetric("1.3.6.1.4.1.29956.683.1.0",
                                                                                  "1.3.6.1.4.1.29956.680.1.0");

                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric SystemName = new SnmpMetric("1.3.6.1.4.1.29956.693.1.0",
                                                                              "1.3.6.1.4.1.29956.693.1");

                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric("1.3.6.1.4.1.29956.689.1.0",
                                                                                  "1.3.6.1.4.1.29956.689.1");

                /// <summary>
                /// Carries the Uptime meaning and maps its value through UptimeMapper.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.TimeSpan, ValueMapperType = typeof (UptimeMapper))]
                [MetricMeaning(MetricValueMeaning.Uptime)]
                public static readonly SnmpMetric SystemUptime = new SnmpMetric("1.3.6.1.4.1.29956.684.1.0",
                                                                                "1.3.6.1.4.1.29956.693.1.0");

                [BindDelimitedColumn(7)]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric("1.3.6.1.4.1.29956.693.1.0",
                                                                                     "1.3.6.1.4.1.29956.680.1");

                [BindDelimitedColumn(8)]
                public static readonly SnmpMetric SystemContact = new SnmpMetric("1.3.6.1.4.1.29956.692.1.0",
                                                                                 "1.3.6.1.4.1.29956.692.1");

                /// <summary>
                /// Address filled in by an IpAddress function metric rather than a second OID.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.IpAddress)]
                public static readonly FunctionMetric SystemIpAddress = new FunctionMetric("1.3.6.1.4.1.29956.645.1",
                                                                                           FunctionMetric.FunctionType
                                                                                                         .IpAddress);

                /// <summary>
                /// Numeric count, shown under the display name "# of Radios Connected".
                /// </summary>
                [BindDelimitedColumn(10)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayName = "# of Radios Connected")]
                public static readonly SnmpMetric NumberOfRadiosConnected = new SnmpMetric("1.3.6.1.4.1.29956.683.1.0",
                                                                                           "1.3.6.1.4.1.29956.400.1");
            }
        }
    }
}
