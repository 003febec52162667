/*
 * Declares the metrics for devices whose class is tagged with two OIDs under enterprise 30767, as
 * static readonly fields on Summary, Performance and Configuration pages, each with a column
 * position. Scalars come from the MIB-II system group and from the enterprise 2021 memory group.
 * Five WmanPriBs5000 tables come from the 30767 subtrees that start with the two tags.
 */
using System;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects.Ondas;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// .1.3.6.1.4.1.30767.3.1 prefixes the Device table on the Performance page.
    /// .1.3.6.1.4.1.30767.2.1 prefixes the four configuration tables.
    /// </summary>
    [Tag(".1.3.6.1.4.1.30767.2.1")]
    [Tag(".1.3.6.1.4.1.30767.3.1")]
    public class VenusDevice : SnmpDevice
    {
        public static class Metrics
        {
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime), MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric SummaryLastPoll = new FunctionMetric("Summary_LastPoll", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Columns 1 to 5 read MIB-II system scalars by their .0 instance OIDs. In this
                /// class, each SnmpMetric receives the OID as its first argument and the metric
                /// name as its second.
                /// </summary>
                [BindDelimitedColumn(1)]
                public static readonly SnmpMetric SystemName = new SnmpMetric(".1.3.6.1.2.1.1.5.0", "System_Name");

                [BindDelimitedColumn(2)]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric(".1.3.6.1.2.1.1.1.0", "System_Description");

                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric(".1.3.6.1.2.1.1.6.0", "System_Location");

                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric SystemContact = new SnmpMetric(".1.3.6.1.2.1.1.4.0", "System_Contact");

                /// <summary>
                /// Uptime is read from the MIB-II system uptime instance and
                /// shown as a TimeSpan.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.TimeSpan), MetricMeaning(MetricValueMeaning.Uptime)]
                public static readonly SnmpMetric SysUpTimeInstance = new SnmpMetric(".1.3.6.1.2.1.1.3.0", "Summary_SysUpTimeInstance");
            }

            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime), MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric PerformanceLastPoll = new FunctionMetric("Performance_LastPoll", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// .1.3.6.1.4.1.2021.4.11.0 is memTotalFree in the enterprise 2021 memory group,
                /// reported in kilobytes, which matches the KB unit. A reading of 51200 shows as
                /// 51200 KB, about 50 MB.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "KB")]
                public static readonly SnmpMetric MemTotalFree = new SnmpMetric(".1.3.6.1.4.1.2021.4.11.0", "Performance_MemTotalFree");

                /// <summary>
                /// Device jumps to column 13, leaving 2 to 12 unbound on this page. It maps rows
                /// under .1.3.6.1.4.1.30767.3.1.2.1 onto WmanPriBs5000DeviceTable.
                /// </summary>
                [BindDelimitedColumn(13)]
                public static readonly SnmpTableMetric<WmanPriBs5000DeviceTable> Device = new SnmpTableMetric<WmanPriBs5000DeviceTable>(".1.3.6.1.4.1.30767.3.1.2.1", "Performance_Device", false);
            }

            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime), MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric("Configuration_LastPoll", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// .1.3.6.1.4.1.2021.4.6.0, memAvailReal in the same memory group, is also in
                /// kilobytes.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "KB")]
                public static readonly SnmpMetric MemAvailReal = new SnmpMetric(".1.3.6.1.4.1.2021.4.6.0", "Performance_MemAvailReal");

                /// <summary>
                /// Columns 9 to 12 bind one table each under .1.3.6.1.4.1.30767.2.1: IP settings at
                /// .8.12, system at .1.2, RF at .3.8 and PHY at .4.7. Columns 2 to 8 are unbound.
                /// </summary>
                [BindDelimitedColumn(9)]
                public static readonly SnmpTableMetric<WmanPriBs5000IpConfigTable> WmanPriBs5000IpConfig = new SnmpTableMetric<WmanPriBs5000IpConfigTable>(".1.3.6.1.4.1.30767.2.1.8.12", "Configuration_WmanPriBs5000IpConfig", false);

                [BindDelimitedColumn(10)]
                public static readonly SnmpTableMetric<WmanPriBs5000SystemConfigTable> WmanPriBs5000SystemConfig = new SnmpTableMetric<WmanPriBs5000SystemConfigTable>(".1.3.6.1.4.1.30767.2.1.1.2", "Configuration_WmanPriBs5000SystemConfig", false);

                [BindDelimitedColumn(11)]
                public static readonly SnmpTableMetric<WmanPriBs5000RfConfigTable> WmanPriBs5000RfConfig = new SnmpTableMetric<WmanPriBs5000RfConfigTable>(".1.3.6.1.4.1.30767.2.1.3.8", "Configuration_WmanPriBs5000RfConfig", false);

                [BindDelimitedColumn(12)]
                public static readonly SnmpTableMetric<WmanPriBs5000PhyConfigTable> WmanPriBs5000PhyConfig = new SnmpTableMetric<WmanPriBs5000PhyConfigTable>(".1.3.6.1.4.1.30767.2.1.4.7", "Configuration_WmanPriBs5000PhyConfig", false);
            }
        }
    }
}
