/*
 * Describes one SNMP device type entirely through declarations. A Tag attribute on the class
 * carries an OID value. Metrics are static readonly fields grouped into nested static classes, one
 * class per UI page. Each field builds a metric object from StringTable.ToOid identifiers, and its
 * attributes give the delimited column, value type, meaning, optional value mapper and display
 * name. Apart from an empty constructor the class defines no behaviour, so any polling or display
 * must come from SnmpDevice or from code that reads these attributes.
 */
using NLog;
using System;
using JALVATRA.RadioTools.Devices.v2.Objects;
using JALVATRA.RadioTools.Devices.v2.Objects.Cambium;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    /// <summary>
    /// The OID in this tag ends in a "*" segment, unlike the exact OIDs tagged on the Cradlepoint
    /// device.
    /// </summary>
    [Tag(".1.3.6.1.4.1.2281.1.20.2.*")]
    public class Cambium820SDevice : SnmpDevice
    {
        /// <summary>
        /// Holds no instance state and adds nothing to the SnmpDevice base constructor.
        /// </summary>
        public Cambium820SDevice()
        {
        }

        /// <summary>
        /// Since these fields are static readonly, each metric is created once, when its nested
        /// class is first initialized, and is shared by every device instance.
        /// </summary>
        public static class Metrics
        {
            /// <summary>
            /// Column indices on this page run from 0 to 8 without gaps, with one metric per
            /// column.
            /// </summary>
            [MetricUISetup(UIPage.Summary)]
            public static class Summary
            {
                /// <summary>
                /// Each page class in both devices opens with a column-0 Timestamp FunctionMetric
                /// marked PollTimestamp. Each page uses its own identifier, and the Cradlepoint
                /// pages reuse the same three identifiers.
                /// </summary>
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [BindDelimitedColumn(0)]
                public static readonly FunctionMetric SummaryLastPoll = new FunctionMetric(StringTable.ToOid(199458206), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Only this page sets display names; the Configuration and Performance metrics
                /// carry none.
                /// </summary>
                [BindDelimitedColumn(1)]
                [MetricUISetup(DisplayName = "Unit Name")]
                public static readonly SnmpMetric SystemName = new SnmpMetric(StringTable.ToOid(199458260), StringTable.ToOid(199458247));

                [BindDelimitedColumn(2)]
                [MetricUISetup(DisplayName = "Description")]
                public static readonly SnmpMetric SystemDescription = new SnmpMetric(StringTable.ToOid(199458180), StringTable.ToOid(199458284));

                [BindDelimitedColumn(3)]
                [MetricUISetup(DisplayName = "Contact")]
                public static readonly SnmpMetric SystemContact = new SnmpMetric(StringTable.ToOid(199458154), StringTable.ToOid(199415745));

                [BindDelimitedColumn(4)]
                [MetricUISetup(DisplayName = "Location")]
                public static readonly SnmpMetric SystemLocation = new SnmpMetric(StringTable.ToOid(199458095), StringTable.ToOid(199415580));

                [BindDelimitedColumn(5)]
                [MetricUISetup(DisplayName = "Latitude")]
                public static readonly SnmpMetric SystemLatitude = new SnmpMetric(StringTable.ToOid(199415675), StringTable.ToOid(199415654));

                [BindDelimitedColumn(6)]
                [MetricUISetup(DisplayName = "Longitude")]
                public static readonly SnmpMetric SystemLongitude = new SnmpMetric(StringTable.ToOid(199415485), StringTable.ToOid(199415467));

                /// <summary>
                /// This is the only field in the class with a ValueMapperType; UptimeMapper is
                /// declared alongside the TimeSpan type and the Uptime meaning.
                /// </summary>
                [BindDelimitedColumn(7)]
                [MetricType(MetricValueType.TimeSpan, ValueMapperType = typeof(UptimeMapper))]
                [MetricMeaning(MetricValueMeaning.Uptime)]
                public static readonly SnmpMetric SystemUptime = new SnmpMetric(StringTable.ToOid(199486492), StringTable.ToOid(199458050));

                /// <summary>
                /// Column 8 is filled by an IpAddress FunctionMetric rather than an SnmpMetric. The
                /// Cradlepoint device uses the same identifier at column 9.
                /// </summary>
                [BindDelimitedColumn(8)]
                public static readonly FunctionMetric SystemIpAddress = new FunctionMetric(StringTable.ToOid(199437047), FunctionMetric.FunctionType.IpAddress);
            }

            /// <summary>
            /// Table metrics on this page take columns 43, 45, 46 and 47. Performance continues at
            /// 48 to 50, so no table column repeats across the two pages.
            /// </summary>
            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [BindDelimitedColumn(0)]
                public static readonly FunctionMetric ConfigurationLastPoll = new FunctionMetric(StringTable.ToOid(199454166), FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// Each SnmpTableMetric is typed by the table class in its generic argument and
                /// takes two identifiers plus false. Every table metric in both devices passes that
                /// same flag.
                /// </summary>
                [BindDelimitedColumn(43)]
                public static readonly SnmpTableMetric<InterfacesTable> Interfaces = new SnmpTableMetric<InterfacesTable>(StringTable.ToOid(199436956), StringTable.ToOid(199436943), false);

                [BindDelimitedColumn(45)]
                public static readonly SnmpTableMetric<GenEquipInventoryTable> GenEquipInventory = new SnmpTableMetric<GenEquipInventoryTable>(StringTable.ToOid(199415155), StringTable.ToOid(199415126), false);

                [BindDelimitedColumn(46)]
                public static readonly SnmpTableMetric<GenEquipNetworkManagmentIpAddrCfgTable> GenEquipNetworkManagmentIpAddrCfg = new SnmpTableMetric<GenEquipNetworkManagmentIpAddrCfgTable>(StringTable.ToOid(199414957), StringTable.ToOid(199414931), false);

                [BindDelimitedColumn(47)]
                public static readonly SnmpTableMetric<GenEquipRemoteRadioTable> GenEquipRemoteRadio = new SnmpTableMetric<GenEquipRemoteRadioTable>(StringTable.ToOid(199415020), StringTable.ToOid(199415001), false);
            }

            /// <summary>
            /// Mixes two scalar Numeric metrics in columns 1 and 2 with table metrics in columns 48
            /// to 50.
            /// </summary>
            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                [MetricType(MetricValueType.DateTime)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [BindDelimitedColumn(0)]
                public static readonly FunctionMetric PerformanceLastPoll = new FunctionMetric(StringTable.ToOid(199454974), FunctionMetric.FunctionType.Timestamp);

                [BindDelimitedColumn(1)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric IDUTemperature = new SnmpMetric(StringTable.ToOid(199414843), StringTable.ToOid(199414817));

                [BindDelimitedColumn(2)]
                [MetricType(MetricValueType.Numeric)]
                public static readonly SnmpMetric InputVoltage = new SnmpMetric(StringTable.ToOid(199414787), StringTable.ToOid(199414895));

                [BindDelimitedColumn(48)]
                public static readonly SnmpTableMetric<GenEquipRadioCfgTable> GenEquipRadioCfg = new SnmpTableMetric<GenEquipRadioCfgTable>(StringTable.ToOid(199438969), StringTable.ToOid(199414856), false);

                [BindDelimitedColumn(49)]
                public static readonly SnmpTableMetric<GenEquipRadioStatusTable> GenEquipRadioStatus = new SnmpTableMetric<GenEquipRadioStatusTable>(StringTable.ToOid(199415720), StringTable.ToOid(199415701), false);

                [BindDelimitedColumn(50)]
                public static readonly SnmpTableMetric<GenEquipRadioMRMCTable> GenEquipRadioMRMC = new SnmpTableMetric<GenEquipRadioMRMCTable>(StringTable.ToOid(199415797), StringTable.ToOid(199415783), false);
            }
        }
    }
}
