using System;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// Each Tag attribute is an SNMP object identifier prefix that maps a polled device to this
    /// class, so one class covers several identifier trees.
    /// </summary>
    [Tag(".1.3.6.1.4.1.41112.1.4")]
    [Tag(".1.3.6.1.4.1.4413")]
    [Tag(".1.3.6.1.4.1.10002.1")]
    [Tag(".1.3.6.1.4.1.8072.3.2.10")]
    public class UbiquitiDevice : SnmpDevice
    {
        /// <summary>
        /// Each nested page class lists the metrics for one UI page, and BindDelimitedColumn gives
        /// each metric's column position within that page's row.
        /// </summary>
        public static class Metrics
        {
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                /// <summary>
                /// Column 0 on every page holds the poll timestamp, so the other readings in a row
                /// can be matched to the poll that produced them.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime), MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric SummaryLastPoll = new FunctionMetric("Summary_LastPoll", FunctionMetric.FunctionType.Timestamp);

                [BindDelimitedColumn(1)]
                public static readonly SnmpMetric SystemName = new SnmpMetric(".1.3.6.1.2.1.1.5.0", "System_Name");

                [BindDelimitedColumn(2)]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric(".1.3.6.1.2.1.1.1.0", "System_Description");

                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric(".1.3.6.1.2.1.1.6.0", "System_Location");

                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric SystemContact = new SnmpMetric(".1.3.6.1.2.1.1.4.0", "System_Contact");

                /// <summary>
                /// This binds the standard sysUpTime object, typed as a TimeSpan uptime.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.TimeSpan), MetricMeaning(MetricValueMeaning.Uptime)]
                public static readonly SnmpMetric SysUpTimeInstance = new SnmpMetric(".1.3.6.1.2.1.1.3.0", "Summary_SysUpTimeInstance");

                [BindDelimitedColumn(6)]
                public static readonly FunctionMetric SystemIpAddress = new FunctionMetric("IpAddress", FunctionMetric.FunctionType.IpAddress);
            }

            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime), MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric PerformanceLastPoll = new FunctionMetric("Performance_LastPoll", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Column numbers in this page jump from 0 to 46 and then 50, so the gaps are left
                /// unused and the numbers don't have to run in sequence.
                /// </summary>
                [BindDelimitedColumn(46)]
                public static readonly SnmpTableMetric<UbntAirSyncTable> AirSync = new SnmpTableMetric<UbntAirSyncTable>(".1.3.6.1.4.1.41112.1.4.5.1", "Performance_AirSync", false);

                /// <summary>
                /// The LTU metrics use GetNext on a column prefix, so the value read is the first
                /// row that follows the prefix, not a fixed instance.
                /// </summary>
                [BindDelimitedColumn(50)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint]
                public static readonly SnmpMetric LtuTxEirp = new SnmpMetric(".1.3.6.1.4.1.10002.1.1.1.9.1.1.4", "Performance_afLTUTxEIRP", SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(51)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint]
                [MetricUISetup(DisplayUnits = "dBi")]
                public static readonly SnmpMetric afLTUAntennaGain = new SnmpMetric(".1.3.6.1.4.1.10002.1.1.1.9.1.1.5", "Performance_afLTUAntennaGain", SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(52)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint]
                [MetricUISetup(DisplayUnits = "dB")]
                public static readonly SnmpMetric afLTUCableLoss = new SnmpMetric(".1.3.6.1.4.1.10002.1.1.1.9.1.1.6", "Performance_afLTUCableLoss", SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(53)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint]
                public static readonly SnmpMetric afLTUTxRate = new SnmpMetric(".1.3.6.1.4.1.10002.1.1.1.9.1.1.7", "Performance_afLTUTxRate", SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// The enumeration's display text comes from AutoTxRateValueMapper, which converts
                /// the raw integer into its mapped value.
                /// </summary>
                [BindDelimitedColumn(54)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AutoTxRateValueMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric afLTUTxRateAuto = new SnmpMetric(".1.3.6.1.4.1.10002.1.1.1.9.1.1.8", "Performance_afLTUTxRateAuto", SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// Memory and CPU are Integer32 readings shown with a percent sign, so the number
                /// is displayed exactly as the device reports it.
                /// </summary>
                [BindDelimitedColumn(55)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "%")]
                public static readonly SnmpMetric afLTUMemoryUsage = new SnmpMetric(".1.3.6.1.4.1.10002.1.1.1.9.1.1.12", "Performance_afLTUMemoryUsage", SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(56)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "%")]
                public static readonly SnmpMetric afLTUCpuUsage = new SnmpMetric(".1.3.6.1.4.1.10002.1.1.1.9.1.1.13", "Performance_afLTUCpuUsage", SnmpValueType.Integer32, SnmpCommand.GetNext);
            }

            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime), MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric("Configuration_LastPoll", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Configuration columns 55 to 61 share their numbers with Performance columns 55
                /// and 56, so the numbering only has to be unique within one page.
                /// </summary>
                [BindDelimitedColumn(55)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric afLTUDevModel = new SnmpMetric(".1.3.6.1.4.1.10002.1.1.1.1.1.1.2", "Configuration_afLTUDevModel", SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(56)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric afLTUDevName = new SnmpMetric(".1.3.6.1.4.1.10002.1.1.1.1.1.1.3", "Configuration_afLTUDevName", SnmpValueType.OctetString, SnmpCommand.GetNext);

                /// <summary>
                /// The role is mapped with TimeoutCodeMapper, so the text shown for this value
                /// comes from that mapper's table.
                /// </summary>
                [BindDelimitedColumn(57)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TimeoutCodeMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric afLTURole = new SnmpMetric(".1.3.6.1.4.1.10002.1.1.1.1.1.1.7", "Configuration_afLTURole", SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(58)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "MHz")]
                [MetricConstraint]
                public static readonly SnmpMetric afLTUFrequency = new SnmpMetric(".1.3.6.1.4.1.10002.1.1.1.1.1.1.11", "Configuration_afLTUFrequency", SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// Bandwidth is mapped with AlarmMapper, so the displayed text depends on that
                /// mapper's table rather than on a bandwidth unit.
                /// </summary>
                [BindDelimitedColumn(59)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AlarmMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric afLTUBandwidth = new SnmpMetric(".1.3.6.1.4.1.10002.1.1.1.1.1.1.10", "Configuration_afLTUBandwidth", SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(60)]
                [MetricType(MetricValueType.String)]
                [MetricConstraint]
                public static readonly SnmpMetric afLTUSsid = new SnmpMetric(".1.3.6.1.4.1.10002.1.1.1.1.1.1.1", "Configuration_afLTUSsid", SnmpValueType.OctetString, SnmpCommand.GetNext);

                /// <summary>
                /// This MAC reading sits under the AirSel identifier tree, whereas the other LTU
                /// values come from the other vendor tree.
                /// </summary>
                [BindDelimitedColumn(61)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric afLTUMac = new SnmpMetric(".1.3.6.1.4.1.41112.1.4.7.1.1.1", "Configuration_afLTUMac", SnmpValueType.OctetString, SnmpCommand.GetNext);

                /// <summary>
                /// Table metrics in this page use columns 43 to 48, which come before the scalar
                /// columns above; the last constructor argument is false here.
                /// </summary>
                [BindDelimitedColumn(43)]
                public static readonly SnmpTableMetric<InterfacesTable> Interfaces = new SnmpTableMetric<InterfacesTable>(".1.3.6.1.2.1.2.2.1", "Configuration_Interfaces", false);

                [BindDelimitedColumn(44)]
                public static readonly SnmpTableMetric<UbntRadioTable> UbntRadio = new SnmpTableMetric<UbntRadioTable>(".1.3.6.1.4.1.41112.1.4.1.1", "Configuration_UbntRadio", false);

                [BindDelimitedColumn(45)]
                public static readonly SnmpTableMetric<UbntAirMaxTable> AirMax = new SnmpTableMetric<UbntAirMaxTable>(".1.3.6.1.4.1.41112.1.4.4.1", "Configuration_AirMax", false);

                [BindDelimitedColumn(47)]
                public static readonly SnmpTableMetric<UbntAirSelTable> AirSel = new SnmpTableMetric<UbntAirSelTable>(".1.3.6.1.4.1.41112.1.4.7.1", "Configuration_AirSel", false);

                [BindDelimitedColumn(48)]
                public static readonly SnmpTableMetric<UbntWlStatTable> WlStat = new SnmpTableMetric<UbntWlStatTable>(".1.3.6.1.4.1.41112.1.4.8.1", "Configuration_WlStat", false);

            }
        }
    }
}
