/*
 * Declares the Cradlepoint device in the same declarative way as the Cambium one. Two Tag
 * attributes with exact OIDs mark the class. Static readonly metric fields sit in nested Summary,
 * Performance and Configuration classes, each annotated with its delimited column and, where
 * needed, a type and meaning. The constructor is empty, so no polling logic lives here.
 */
using NLog;
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Devices.v2.Objects.Cradlepoint;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// The two tagged OIDs share every segment except the last one.
    /// </summary>
    [Tag(".1.3.6.1.4.1.20992.2.20")]
    [Tag(".1.3.6.1.4.1.20992.2.27")]
    public class CradlepointAER1600Device : SnmpDevice
    {
        public CradlepointAER1600Device()
        {
        }

        public static class Metrics
        {

            /// <summary>
            /// Summary binds columns 0, 1, 3 to 7 and 9; no field here binds column 2 or column 8.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                [MetricType(MetricValueType.DateTime)]
                [BindDelimitedColumn(0)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric LastPoll = new FunctionMetric(StringTable.ToOid(199458206), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Shares its second identifier with SystemDescription but adds FirstFieldMapper
                /// and the DeviceModel meaning, so two columns are declared from that one
                /// identifier with different handling.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.String, ValueMapperType=typeof(FirstFieldMapper))]
                [MetricMeaning(MetricValueMeaning.DeviceModel)]
                public static readonly SnmpMetric DeviceModel = new SnmpMetric(StringTable.ToOid(199415405), StringTable.ToOid(199458284));
                
                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric SystemName = new SnmpMetric(StringTable.ToOid(199458260), StringTable.ToOid(199458247));

                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric(StringTable.ToOid(199458180), StringTable.ToOid(199458284));

                [BindDelimitedColumn(5)]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric(StringTable.ToOid(199458095), StringTable.ToOid(199458074));

                [BindDelimitedColumn(6)]
                public static readonly SnmpMetric SystemContact = new SnmpMetric(StringTable.ToOid(199458154), StringTable.ToOid(199458134));

                /// <summary>
                /// Unlike the SnmpMetric fields around it, this is a ConstantMetric, and both of
                /// its arguments are StringTable identifiers.
                /// </summary>
                [BindDelimitedColumn(7)]
                public static readonly ConstantMetric DeviceMode = new ConstantMetric(StringTable.ToOid(199415391), StringTable.ToOid(199452271));

                [BindDelimitedColumn(9)]
                public static readonly FunctionMetric SystemIpAddress = new FunctionMetric(StringTable.ToOid(199437047), FunctionMetric.FunctionType.IpAddress);
            }

            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                /// <summary>
                /// Uses the same identifier as Cambium's Performance poll timestamp, at the same
                /// column 0.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                public static readonly FunctionMetric LastPoll = new FunctionMetric(StringTable.ToOid(199454974), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Uses the same identifier pair as Cambium's SystemUptime, but it sits on the
                /// Performance page rather than Summary and declares no ValueMapperType.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.TimeSpan)]
                [MetricMeaning(MetricValueMeaning.Uptime)]
                public static readonly SnmpMetric Uptime = new SnmpMetric(StringTable.ToOid(199486492), StringTable.ToOid(199458050));
            }

            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                [BindDelimitedColumn(0)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                public static readonly FunctionMetric LastPoll = new FunctionMetric(StringTable.ToOid(199454166), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// The FirmwareVersion meaning is set without any MetricType; NumberOfModems and
                /// both table metrics below also declare no type.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricMeaning(MetricValueMeaning.FirmwareVersion)]
                public static readonly SnmpMetric FirmwareVersion = new SnmpMetric(StringTable.ToOid(199415430), StringTable.ToOid(199415532));

                [BindDelimitedColumn(2)]
                public static readonly SnmpMetric NumberOfModems = new SnmpMetric(StringTable.ToOid(199415500), StringTable.ToOid(199415358));

                /// <summary>
                /// The two table metrics bind columns 52 and 60, well past the scalar columns 0 to
                /// 2. The Interfaces metric reuses the identifier pair of Cambium's Interfaces
                /// table.
                /// </summary>
                [BindDelimitedColumn(52)]
                public static readonly SnmpTableMetric<MdmTable> ModemEntries = new SnmpTableMetric<MdmTable>(StringTable.ToOid(199415326), StringTable.ToOid(199415309), false);

                [BindDelimitedColumn(60)]
                public static readonly SnmpTableMetric<InterfacesTable> Interfaces = new SnmpTableMetric<InterfacesTable>(StringTable.ToOid(199436956), StringTable.ToOid(199436943), false);
            }
        }
    }
}
