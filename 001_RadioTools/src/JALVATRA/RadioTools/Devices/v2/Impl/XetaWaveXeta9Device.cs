/*
 * Declares the metrics for devices whose class is tagged with .1.3.6.1.4.1.834.4.7, on Summary,
 * Performance and Configuration pages. Device scalars under that tag are column OIDs read with
 * GetNext, typed as OctetString strings or an Integer32 number. Two tables are bound: RadioDiag
 * from the same subtree, and the IF-MIB interfaces table. Summary adds MIB-II system scalars and a
 * computed IP address.
 */
using System;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Devices.v2.Objects.XetaWave;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// Every device-specific OID below extends this tag, such as .1.3.6.1.4.1.834.4.7.1.14 for
    /// voltage and .1.3.6.1.4.1.834.4.7.10.1.1 for RadioDiag.
    /// </summary>
    [Tag(".1.3.6.1.4.1.834.4.7")]
    public class XetaWaveXeta9Device : SnmpDevice
    {
        public static class Metrics
        {
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime), MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric LastPoll = new FunctionMetric("Summary_LastPoll", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Summary leaves columns 1 and 2 unbound, so the system name starts at 3. Adding a
                /// field here means choosing a free number rather than shifting the others.
                /// </summary>
                [BindDelimitedColumn(3)]
                public static readonly SnmpMetric SystemName = new SnmpMetric(".1.3.6.1.2.1.1.5.0", "System_Name");

                [BindDelimitedColumn(4)]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric(".1.3.6.1.2.1.1.1.0", "System_Description");

                [BindDelimitedColumn(5)]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric(".1.3.6.1.2.1.1.6.0", "System_Location");

                [BindDelimitedColumn(6)]
                public static readonly SnmpMetric SystemContact = new SnmpMetric(".1.3.6.1.2.1.1.4.0", "System_Contact");

                [BindDelimitedColumn(7)]
                public static readonly FunctionMetric SystemIpAddress = new FunctionMetric("IpAddress", FunctionMetric.FunctionType.IpAddress);
            }

            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime), MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric LastPoll = new FunctionMetric("Performance_LastPoll", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Voltage is an OctetString kept as a string with no unit, so it shows as the text
                /// the device sends. DI1 level is an Integer32 shown as a number.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric DeviceVoltage = new SnmpMetric(".1.3.6.1.4.1.834.4.7.1.14", "Performance_DeviceVoltage", SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric DeviceDI1Level = new SnmpMetric(".1.3.6.1.4.1.834.4.7.1.18", "Performance_DeviceDI1Level", SnmpValueType.Integer32, SnmpCommand.GetNext);

                /// <summary>
                /// RadioDiag takes column 20, leaving 3 to 19 unbound on this page.
                /// </summary>
                [BindDelimitedColumn(20)]
                public static readonly SnmpTableMetric<RadioDiagTable> RadioDiag = new SnmpTableMetric<RadioDiagTable>(".1.3.6.1.4.1.834.4.7.10.1.1", "Performance_RadioDiag", false);
            }

            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime), MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric LastPoll = new FunctionMetric("Configuration_LastPoll", FunctionMetric.FunctionType.Timestamp);
                
                /// <summary>
                /// Columns 1 to 6 read OctetString columns .3, .15, .21, .16, .5 and .6 of
                /// .1.3.6.1.4.1.834.4.7.1 with GetNext. Serial number and firmware version also
                /// carry a MetricMeaning.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric DeviceName = new SnmpMetric(".1.3.6.1.4.1.834.4.7.1.3", "Configuration_DeviceName", SnmpValueType.OctetString,
                                                                SnmpCommand.GetNext);

                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric DeviceModel = new SnmpMetric(".1.3.6.1.4.1.834.4.7.1.15", "Configuration_DeviceModel", SnmpValueType.OctetString,
                                                                SnmpCommand.GetNext);

                [BindDelimitedColumn(3)]
                [MetricType(MetricValueType.String)]
                [MetricMeaning(MetricValueMeaning.SerialNumber)]
                public static readonly SnmpMetric DeviceSerialNumber = new SnmpMetric(".1.3.6.1.4.1.834.4.7.1.21", "Configuration_DeviceSerialNumber", SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(4)]
                [MetricType(MetricValueType.String)]
                [MetricMeaning(MetricValueMeaning.FirmwareVersion)]
                public static readonly SnmpMetric DeviceFirmwareVersion = new SnmpMetric(".1.3.6.1.4.1.834.4.7.1.16", "Configuration_DeviceFirmwareVersion", SnmpValueType.OctetString, SnmpCommand.GetNext);

                /// <summary>
                /// Latitude and longitude stay strings; nothing here parses them into numbers.
                /// </summary>
                [BindDelimitedColumn(5)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric DeviceLatitude = new SnmpMetric(".1.3.6.1.4.1.834.4.7.1.5", "Configuration_DeviceLatitude", SnmpValueType.OctetString, SnmpCommand.GetNext);

                [BindDelimitedColumn(6)]
                [MetricType(MetricValueType.String)]
                public static readonly SnmpMetric DeviceLongitude = new SnmpMetric(".1.3.6.1.4.1.834.4.7.1.6", "Configuration_DeviceLongitude", SnmpValueType.OctetString, SnmpCommand.GetNext);

                /// <summary>
                /// Interfaces also uses column 20, the number RadioDiag has on the Performance
                /// page. It is the only table metric in this class whose third constructor argument
                /// is true.
                /// </summary>
                [BindDelimitedColumn(20)]
                public static readonly SnmpTableMetric<InterfacesTable> Interfaces = new SnmpTableMetric<InterfacesTable>(".1.3.6.1.2.1.2.2.1", "Configuration_Interfaces", true);
            }
        }
    }
}
