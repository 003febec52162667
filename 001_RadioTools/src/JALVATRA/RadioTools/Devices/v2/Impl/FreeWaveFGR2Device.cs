/*
 * Declares an SNMP device type whose metrics are all static fields, grouped into nested
 * Configuration, Performance and Summary classes under Metrics. Each field pairs a metric object
 * (SNMP query, function, constant or table) with attributes for its column index, UI page, value
 * type, meaning, optional value mapper and optional numeric constraint. Apart from those
 * declarations the class holds only an empty constructor. Each page class begins with a Timestamp
 * function metric at column 0 that is marked as the poll timestamp.
 */
using System;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects.FreeWave;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// Tag carries an object identifier under the standard SNMP private-enterprise arc 1.3.6.1.4.1.
    /// The serial device in this program uses DeviceSetup instead.
    /// </summary>
    [Tag("1.3.6.1.4.1.29956.2.1.1")]
    public class FreeWaveFGR2Device : SnmpDevice
    {
        /// <summary>
        /// Adds no state; everything specific to this device type sits in the static Metrics tree
        /// below.
        /// </summary>
        public FreeWaveFGR2Device()
        {
        }

        /// <summary>
        /// Static readonly fields in these nested static classes are created once, when each class
        /// is first touched, and are shared by every instance of the device.
        /// </summary>
        public static class Metrics
        {
            /// <summary>
            /// Each field in this class repeats MetricUISetup(UIPage.Configuration), matching the
            /// class-level attribute.
            /// </summary>
            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                /// <summary>
                /// A FunctionMetric takes a single OID and a function type rather than the pair of
                /// OIDs an SnmpMetric takes, so no second identifier is given here for the device
                /// to query.
                /// </summary>
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [BindDelimitedColumn(0)]
                [MetricUISetup(UIPage.Configuration)]
                public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric("1.3.6.1.4.1.29956.294.1",
                                                                                                 FunctionMetric
                                                                                                     .FunctionType.
                                                                                                     Timestamp);

                /// <summary>
                /// No MetricType and no SnmpValueType are given, unlike Frequency or NetworkID,
                /// which pass SnmpValueType.Integer32.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricUISetup(UIPage.Configuration)]
                public static readonly SnmpMetric HardwareID = new SnmpMetric("1.3.6.1.4.1.29956.296.1",
                                                                              "1.3.6.1.4.1.29956.706.1.1.1");

                /// <summary>
                /// The raw reply is typed as a string and passed through HexRegexMapper before use.
                /// </summary>
                [BindDelimitedColumn(2)]
                [MetricUISetup(UIPage.Configuration)]
                [MetricType(MetricValueType.String, ValueMapperType = typeof (HexRegexMapper))]
                public static readonly SnmpMetric Image1Version = new SnmpMetric("1.3.6.1.4.1.29956.291.1",
                                                                                  "1.3.6.1.4.1.29956.680.1");

                /// <summary>
                /// A ConstantMetric holding Messages.NA, so this column gets a fixed value instead
                /// of a polled one.
                /// </summary>
                [BindDelimitedColumn(3)]
                [MetricUISetup(UIPage.Configuration)]
                public static readonly ConstantMetric Image2Version = new ConstantMetric("1.3.6.1.4.1.29956.289.1",
                                                                                         Messages.NA);

                /// <summary>
                /// Declared numeric with a constraint of MinValue 0 and MaxValue 14. For example, a
                /// reply of 15 would lie outside the declared range.
                /// </summary>
                [BindDelimitedColumn(4)]
                [MetricUISetup(UIPage.Configuration)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 0d, MaxValue = 14d)]
                public static readonly SnmpMetric Frequency = new SnmpMetric("1.3.6.1.4.1.29956.292.1",
                                                                             "1.3.6.1.4.1.29956.292.1.0",
                                                                             SnmpValueType.Integer32);

                /// <summary>
                /// The column index jumps from 5 to 7 after this field, so indices are explicit
                /// positions rather than a running count, and a new metric needs its own index
                /// chosen.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricUISetup(UIPage.Configuration)]
                [MetricMeaning(MetricValueMeaning.SerialNumber)]
                public static readonly SnmpMetric SerialNumber = new SnmpMetric("1.3.6.1.4.1.29956.294.1",
                                                                                "1.3.6.1.4.1.29956.272.1");

                /// <summary>
                /// A parameterless MetricConstraint sets no bounds. The Integer32 value is typed as
                /// an enumeration and mapped through DeviceTypeCodeMapper.
                /// </summary>
                [BindDelimitedColumn(7)]
                [MetricUISetup(UIPage.Configuration)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof (DeviceTypeCodeMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric NetworkMode = new SnmpMetric("1.3.6.1.4.1.29956.286.1",
                                                                               "1.3.6.1.4.1.29956.569.1",
                                                                               SnmpValueType.Integer32);

                /// <summary>
                /// The range is 0 to 4095, and 4095 is 2^12 − 1, the largest value that fits in 12
                /// bits.
                /// </summary>
                [BindDelimitedColumn(8)]
                [MetricUISetup(UIPage.Configuration)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint(MinValue = 0d, MaxValue = 4095d)]
                public static readonly SnmpMetric NetworkID = new SnmpMetric("1.3.6.1.4.1.29956.680.1",
                                                                             "1.3.6.1.4.1.29956.680.1.0",
                                                                             SnmpValueType.Integer32);

                /// <summary>
                /// Receive and transmit subnet IDs share the same setup: an Integer32 enumeration
                /// mapped through ModelNameMapper, with an unbounded constraint.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricUISetup(UIPage.Configuration)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof (ModelNameMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric ReceiveSubnetID = new SnmpMetric("1.3.6.1.4.1.29956.528.1",
                                                                                   "1.3.6.1.4.1.29956.528.1.0",
                                                                                   SnmpValueType.Integer32);

                [BindDelimitedColumn(10)]
                [MetricUISetup(UIPage.Configuration)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof (ModelNameMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric TransmitSubnetID = new SnmpMetric("1.3.6.1.4.1.29956.555.1",
                                                                                    "1.3.6.1.4.1.29956.555.1.0",
                                                                                    SnmpValueType.Integer32);
            }

            /// <summary>
            /// This page has only the poll timestamp and one table metric.
            /// </summary>
            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                [BindDelimitedColumn(0)]
                [MetricUISetup(UIPage.Performance)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                public static readonly FunctionMetric PerformanceLastPoll = new FunctionMetric("1.3.6.1.4.1.29956.306.1",
                                                                                               FunctionMetric
                                                                                                   .FunctionType.
                                                                                                   Timestamp);

                /// <summary>
                /// A table metric whose rows are typed as FwtPlusModemStatusTable, bound at column
                /// 30. The field has no MetricUISetup of its own, so its page comes only from the
                /// enclosing Performance attribute.
                /// </summary>
                [BindDelimitedColumn(30)]
                public static readonly SnmpTableMetric<FwtPlusModemStatusTable>
                    Status = new SnmpTableMetric<FwtPlusModemStatusTable>("1.3.6.1.4.1.29956.305.1",
                                                                          "1.3.6.1.4.1.29956.680.1", false);
            }

            /// <summary>
            /// Summary fields put MetricMeaning on model, function and uptime, which tags those
            /// values with a role beyond their column.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                [BindDelimitedColumn(0)]
                [MetricUISetup(UIPage.Summary)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                public static readonly FunctionMetric
                    SummaryLastPoll = new FunctionMetric("1.3.6.1.4.1.29956.681.1",
                                                         FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// The model string is passed through RegexValueMapper.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricMeaning(MetricValueMeaning.DeviceModel)]
                [MetricUISetup(UIPage.Summary)]
                [MetricType(MetricValueType.String, ValueMapperType = typeof (RegexValueMapper))]
                public static readonly SnmpMetric DeviceModel = new SnmpMetric("1.3.6.1.4.1.29956.681.1.0",
                                                                               "1.3.6.1.4.1.29956.680.1");

                /// <summary>
                /// The function value is an enumeration mapped through ThreeEntryLabelMapper.
                /// </summary>
                [BindDelimitedColumn(2)]
                [MetricMeaning(MetricValueMeaning.DeviceFunction)]
                [MetricUISetup(UIPage.Summary)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof (ThreeEntryLabelMapper))]
                public static readonly SnmpMetric DeviceFunction = new SnmpMetric("1.3.6.1.4.1.29956.683.1.0",
                                                                                  "1.3.6.1.4.1.29956.683.1");

                /// <summary>
                /// A MetricConstraint without bounds, as also used on SystemContact.
                /// </summary>
                [BindDelimitedColumn(3)]
                [MetricUISetup(UIPage.Summary)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemName = new SnmpMetric("1.3.6.1.4.1.29956.693.1.0",
                                                                              "1.3.6.1.4.1.29956.693.1");

                [BindDelimitedColumn(4)]
                [MetricUISetup(UIPage.Summary)]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric("1.3.6.1.4.1.29956.689.1.0",
                                                                                  "1.3.6.1.4.1.29956.689.1");

                /// <summary>
                /// Typed as a TimeSpan with no mapper, unlike the serial device's uptime, which
                /// uses UptimeMapper.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricMeaning(MetricValueMeaning.Uptime)]
                [MetricType(MetricValueType.TimeSpan)]
                [MetricUISetup(UIPage.Summary)]
                public static readonly SnmpMetric SystemUptime = new SnmpMetric("1.3.6.1.4.1.29956.684.1.0",
                                                                                "1.3.6.1.4.1.29956.684.1");

                /// <summary>
                /// The description string goes through SystemDescriptionMapper.
                /// </summary>
                [BindDelimitedColumn(7)]
                [MetricUISetup(UIPage.Summary)]
                [MetricType(MetricValueType.String, ValueMapperType = typeof (SystemDescriptionMapper))]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric("1.3.6.1.4.1.29956.693.1.0",
                                                                                     "1.3.6.1.4.1.29956.680.1");

                [BindDelimitedColumn(8)]
                [MetricUISetup(UIPage.Summary)]
                [MetricConstraint]
                public static readonly SnmpMetric SystemContact = new SnmpMetric("1.3.6.1.4.1.29956.692.1.0",
                                                                                 "1.3.6.1.4.1.29956.692.1");

                /// <summary>
                /// An IpAddress function metric bound to column 9, the only field in this class
                /// without its own MetricUISetup.
                /// </summary>
                [BindDelimitedColumn(9)]
                [MetricType(MetricValueType.IpAddress)]
                [MetricUISetup(UIPage.Summary)]
                public static readonly FunctionMetric IPAddress = new FunctionMetric("1.3.6.1.4.1.29956.645.1",
                                                                                     FunctionMetric.FunctionType.
                                                                                         IpAddress);
            }
        }
    }
}
