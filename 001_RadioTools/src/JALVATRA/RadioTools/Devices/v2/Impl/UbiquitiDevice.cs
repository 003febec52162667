/*
 * Declares the metrics polled from devices whose class carries four enterprise OID tags. Each
 * metric is a static readonly field placed in a Summary, Performance or Configuration class, and
 * each of those classes carries a UIPage setting. Every field pairs a BindDelimitedColumn position
 * with one of three kinds of metric: a FunctionMetric for computed values such as the poll time or
 * IP address, an SnmpMetric for one OID, or an SnmpTableMetric<T> that maps a table subtree onto a
 * row type. Column numbers restart inside each page class, so Performance.afLTUMemoryUsage and
 * Configuration.afLTUDevModel both use 55.
 */
using System;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// All four tags sit under the SNMP enterprises arc .1.3.6.1.4.1. The first tag,
    /// .1.3.6.1.4.1.41112.1.4, is the root of the UbntRadio, AirMax, AirSync, AirSel and WlStat
    /// tables below. The tag .1.3.6.1.4.1.10002.1 roots every afLTU scalar except afLTUMac.
    /// </summary>
    [Tag(".1.3.6.1.4.1.41112.1.4")]
    [Tag(".1.3.6.1.4.1.4413")]
    [Tag(".1.3.6.1.4.1.10002.1")]
    [Tag(".1.3.6.1.4.1.8072.3.2.10")]
    public class UbiquitiDevice : SnmpDevice
    {
        public static class Metrics
        {
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                /// <summary>
                /// Column 0 on all three pages is a Timestamp FunctionMetric with the PollTimestamp
                /// meaning. Each page has its own such metric, named Summary_LastPoll,
                /// Performance_LastPoll or Configuration_LastPoll.
                /// </summary>
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime), MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric SummaryLastPoll = new FunctionMetric("Summary_LastPoll", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Columns 1 to 4 are MIB-II system scalars: sysName (.1.5.0), sysDescr (.1.1.0),
                /// sysLocation (.1.6.0) and sysContact (.1.4.0). The trailing .0 is the scalar
                /// instance, so each OID names the value itself and not a table column.
                /// </summary>
                [BindDelimitedColumn(1)]
                public static readonly SnmpMetric SystemName = new SnmpMetric("System_Name", ".1.3.6.1.2.1.1.5.0");

                [BindDelimitedColumn(2)]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric("System_Description", ".1.3.6.1.2.1.1.1.0");

                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric("System_Location", ".1.3.6.1.2.1.1.6.0");

                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric SystemContact = new SnmpMetric("System_Contact", ".1.3.6.1.2.1.1.4.0");

                /// <summary>
                /// This binds the standard sysUpTime object, typed as a TimeSpan uptime.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.TimeSpan), MetricMeaning(MetricValueMeaning.Uptime)]
                public static readonly SnmpMetric SysUpTimeInstance = new SnmpMetric("Summary_SysUpTimeInstance", ".1.3.6.1.2.1.1.3.0");

                /// <summary>
                /// The IP address is not an SNMP object; it is an IpAddress FunctionMetric,
                /// computed like the poll timestamp.
                /// </summary>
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
                /// AirSync is the only table on this page, mapping rows under
                /// .1.3.6.1.4.1.41112.1.4.5.1 onto UbntAirSyncTable. Columns 1 to 45 are not bound
                /// here.
                /// </summary>
                [BindDelimitedColumn(46)]
                public static readonly SnmpTableMetric<UbntAirSyncTable> AirSync = new SnmpTableMetric<UbntAirSyncTable>("Performance_AirSync", ".1.3.6.1.4.1.41112.1.4.5.1", false);

                /// <summary>
                /// Columns 50 to 56 give afLTU column OIDs with no instance suffix and use GetNext,
                /// the SNMP operation that returns the first object after the given OID. For
                /// .1.3.6.1.4.1.10002.1.1.1.9.1.1.4, that is the first row's value in that column,
                /// whatever its index. Gain (.5) and cable loss (.6) differ from EIRP only in
                /// sub-identifier and display unit.
                /// </summary>
                [BindDelimitedColumn(50)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint]
                public static readonly SnmpMetric LtuTxEirp = new SnmpMetric("Performance_afLTUTxEIRP", ".1.3.6.1.4.1.10002.1.1.1.9.1.1.4", SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(51)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint]
                [MetricUISetup(DisplayUnits = "dBi")]
                public static readonly SnmpMetric afLTUAntennaGain = new SnmpMetric("Performance_afLTUAntennaGain", ".1.3.6.1.4.1.10002.1.1.1.9.1.1.5", SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(52)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint]
                [MetricUISetup(DisplayUnits = "dB")]
                public static readonly SnmpMetric afLTUCableLoss = new SnmpMetric("Performance_afLTUCableLoss", ".1.3.6.1.4.1.10002.1.1.1.9.1.1.6", SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(53)]
                [MetricType(MetricValueType.Numeric)]
                [MetricConstraint]
                public static readonly SnmpMetric afLTUTxRate = new SnmpMetric("Performance_afLTUTxRate", ".1.3.6.1.4.1.10002.1.1.1.9.1.1.7", SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(54)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AutoTxRateValueMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric afLTUTxRateAuto = new SnmpMetric("Performance_afLTUTxRateAuto", ".1.3.6.1.4.1.10002.1.1.1.9.1.1.8", SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// Memory and CPU usage are raw Integer32 values shown with a % unit. Unlike
                /// columns 50 to 54, they carry no MetricConstraint.
                /// </summary>
                [BindDelimitedColumn(55)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "%")]
                public static readonly SnmpMetric afLTUMemoryUsage = new SnmpMetric("Performance_afLTUMemoryUsage", ".1.3.6.1.4.1.10002.1.1.1.9.1.1.12", SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(56)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "%")]
                public static readonly SnmpMetric afLTUCpuUsage = new SnmpMetric("Performance_afLTUCpuUsage", ".1.3.6.1.4.1.10002.1.1.1.9.1.1.13", SnmpValueType.Integer32, SnmpCommand.GetNext);
            }

            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime), MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric("Configuration_LastPoll", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Model (.2) and name (.3) are OctetString columns read with GetNext, so each
                /// yields the first row of its column as a string.
                /// </summary>
                [BindDelimitedColumn(55)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric afLTUDevModel = new SnmpMetric("Configuration_afLTUDevModel", ".1.3.6.1.4.1.10002.1.1.1.1.1.1.2", SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(56)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric afLTUDevName = new SnmpMetric("Configuration_afLTUDevName", ".1.3.6.1.4.1.10002.1.1.1.1.1.1.3", SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(57)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(TimeoutCodeMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric afLTURole = new SnmpMetric("Configuration_afLTURole", ".1.3.6.1.4.1.10002.1.1.1.1.1.1.7", SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// Frequency is sub-identifier .11, while bandwidth in the next column is .10.
                /// Column order here follows the field list, not OID order.
                /// </summary>
                [BindDelimitedColumn(58)]
                [MetricType(MetricValueType.Numeric)]
                [MetricUISetup(DisplayUnits = "MHz")]
                [MetricConstraint]
                public static readonly SnmpMetric afLTUFrequency = new SnmpMetric("Configuration_afLTUFrequency", ".1.3.6.1.4.1.10002.1.1.1.1.1.1.11", SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(59)]
                [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(AlarmMapper))]
                [MetricConstraint]
                public static readonly SnmpMetric afLTUBandwidth = new SnmpMetric("Configuration_afLTUBandwidth", ".1.3.6.1.4.1.10002.1.1.1.1.1.1.10", SnmpValueType.Integer32, SnmpCommand.GetNext);

                [BindDelimitedColumn(60)]
                [MetricType(MetricValueType.String)]
                [MetricConstraint]
                public static readonly SnmpMetric afLTUSsid = new SnmpMetric("Configuration_afLTUSsid", ".1.3.6.1.4.1.10002.1.1.1.1.1.1.1", SnmpValueType.OctetString, SnmpCommand.GetNext);

                /// <summary>
                /// The MAC comes from the .1.3.6.1.4.1.41112.1.4.7.1 subtree, the same root as the
                /// AirSel table in column 47, and not from the 10002 branch used by the other afLTU
                /// metrics.
                /// </summary>
                [BindDelimitedColumn(61)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric afLTUMac = new SnmpMetric("Configuration_afLTUMac", ".1.3.6.1.4.1.41112.1.4.7.1.1.1", SnmpValueType.OctetString, SnmpCommand.GetNext);

                /// <summary>
                /// Columns 43 to 48 hold whole tables, with Interfaces being the IF-MIB ifEntry
                /// subtree .1.3.6.1.2.1.2.2.1. Column 46 is not used on this page; AirSync carries
                /// 46 on the Performance page.
                /// </summary>
                [BindDelimitedColumn(43)]
                public static readonly SnmpTableMetric<InterfacesTable> Interfaces = new SnmpTableMetric<InterfacesTable>("Configuration_Interfaces", ".1.3.6.1.2.1.2.2.1", false);

                [BindDelimitedColumn(44)]
                public static readonly SnmpTableMetric<UbntRadioTable> UbntRadio = new SnmpTableMetric<UbntRadioTable>("Configuration_UbntRadio", ".1.3.6.1.4.1.41112.1.4.1.1", false);

                [BindDelimitedColumn(45)]
                public static readonly SnmpTableMetric<UbntAirMaxTable> AirMax = new SnmpTableMetric<UbntAirMaxTable>("Configuration_AirMax", ".1.3.6.1.4.1.41112.1.4.4.1", false);

                [BindDelimitedColumn(47)]
                public static readonly SnmpTableMetric<UbntAirSelTable> AirSel = new SnmpTableMetric<UbntAirSelTable>("Configuration_AirSel", ".1.3.6.1.4.1.41112.1.4.7.1", false);

                [BindDelimitedColumn(48)]
                public static readonly SnmpTableMetric<UbntWlStatTable> WlStat = new SnmpTableMetric<UbntWlStatTable>("Configuration_WlStat", ".1.3.6.1.4.1.41112.1.4.8.1", false);

            }
        }
    }
}
