/*
 * Declares three SNMP column sets under enterprise 17713 as subclasses of MetricTable: per-link
 * status under 1.3.6.1.4.1.17713.21.1.1.1.1, radio configuration under
 * 1.3.6.1.4.1.17713.21.3.1.1.1, and wireless RADIUS servers under 1.3.6.1.4.1.17713.5.5.4.1. Each
 * column is a static readonly SnmpMetric that holds its full OID and passes null as the second
 * argument. Attributes on each column give a column number and a value type; in the link table
 * they also give a display name. Because the fields are static, each definition is created once
 * with the type and shared by every instance, and the empty constructors set nothing.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Cambium
{
    /// <summary>
    /// The link table uses a sparse subset of columns, so the Metric numbers jump (5 to 29, 35 to
    /// 40, 40 to 69 and so on). Each number still equals the last arc of its OID; for example,
    /// Metric("130") pairs with an OID ending in .130. Adding a column means adding both the number
    /// and the matching OID.
    /// </summary>
    public class LinkStatusTable : MetricTable
    {
        public LinkStatusTable() { }

        /// <summary>
        /// LUID is the only column in this table flagged IsRequired; every other column here is
        /// optional.
        /// </summary>
        [Metric("1", IsRequired = true)]
        [MetricUISetup(DisplayName = "LUID")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            LinkLUID = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.1", null);

        [Metric("2")]
        [MetricUISetup(DisplayName = "Description")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            LinkDescr = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.2", null);

        [Metric("3")]
        [MetricUISetup(DisplayName = "Phys Address")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            LinkPhysAddress = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.3", null);

        [Metric("4")]
        [MetricUISetup(DisplayName = "Mtu")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            LinkMtu = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.4", null);

        [Metric("5")]
        [MetricUISetup(DisplayName = "Speed")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            LinkSpeed = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.5", null);

        /// <summary>
        /// Columns 29 to 35 run consecutively, and all of them except Session Count are typed
        /// String, including the two power levels at 34 and 35.
        /// </summary>
        [Metric("29")]
        [MetricUISetup(DisplayName = "Session Count")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            SessionCount = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.29", null);

        [Metric("30")]
        [MetricUISetup(DisplayName = "Software Version")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            SoftwareVersion = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.30", null);

        [Metric("31")]
        [MetricUISetup(DisplayName = "Boot Version")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            SoftwareBootVersion = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.31", null);

        [Metric("32")]
        [MetricUISetup(DisplayName = "FPGA Version")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            FpgaVersion = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.32", null);

        [Metric("33")]
        [MetricUISetup(DisplayName = "Site Name")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            LinkSiteName = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.33", null);

        /// <summary>
        /// Avg Power is declared String rather than Numeric, so its value is carried as text,
        /// whereas the MIMO power columns at 94 and 95 are Numeric.
        /// </summary>
        [Metric("34")]
        [MetricUISetup(DisplayName = "Avg Power")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            AvgPowerLevel = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.34", null);

        [Metric("35")]
        [MetricUISetup(DisplayName = "Last Power")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            LastPowerLevel = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.35", null);

        [Metric("40")]
        [MetricUISetup(DisplayName = "Adapt Rate")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            AdaptRate = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.40", null);

        /// <summary>
        /// Management IP is the only IpAddress-typed column in this table.
        /// </summary>
        [Metric("69")]
        [MetricUISetup(DisplayName = "Management IP")]
        [MetricType(MetricValueType.IpAddress)]
        static public readonly SnmpMetric
            LinkManagementIP = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.69", null);

        /// <summary>
        /// Both SNR columns are Numeric, unlike the per-polarity power columns at 87 and 88 below,
        /// which are String.
        /// </summary>
        [Metric("74")]
        [MetricUISetup(DisplayName = "SNR Vert.")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            SignalToNoiseRatioVertical = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.74", null);

        [Metric("84")]
        [MetricUISetup(DisplayName = "SNR Horiz.")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            SignalToNoiseRatioHorizontal = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.84", null);

        [Metric("86")]
        [MetricUISetup(DisplayName = "SSR")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            LinkSignalStrengthRatio = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.86", null);

        /// <summary>
        /// Power Horiz. takes arc 87 and Power Vert. takes arc 88, the reverse of the MIMO pair at
        /// 94 (vertical) and 95 (horizontal); keep each name with its own arc when editing.
        /// </summary>
        [Metric("87")]
        [MetricUISetup(DisplayName = "Power Horiz.")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            LinkRadioDbmHorizontal = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.87", null);

        [Metric("88")]
        [MetricUISetup(DisplayName = "Power Vert.")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            LinkRadioDbmVertical = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.88", null);

        [Metric("94")]
        [MetricUISetup(DisplayName = "MIMO Power Vert.")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            MimoPowerLevelVertical = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.94", null);

        [Metric("95")]
        [MetricUISetup(DisplayName = "MIMO Power Horiz.")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            MimoPowerLevelHorizontal = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.95", null);

        /// <summary>
        /// SW Version at arc 96 is a separate software-version column alongside Software Version at
        /// arc 30; both are String but read different OIDs.
        /// </summary>
        [Metric("96")]
        [MetricUISetup(DisplayName = "SW Version")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            LinkSwVersion = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.96", null);

        /// <summary>
        /// The four traffic columns at arcs 130, 134, 135 and 139 are typed Numeric and, like most
        /// columns here, are optional.
        /// </summary>
        [Metric("130")]
        [MetricUISetup(DisplayName = "In Octets")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            LinkInOctets64 = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.130", null);

        [Metric("134")]
        [MetricUISetup(DisplayName = "In Errors")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            LinkInError64 = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.134", null);

        [Metric("135")]
        [MetricUISetup(DisplayName = "Out Octets")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            LinkOutOctets64 = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.135", null);

        [Metric("139")]
        [MetricUISetup(DisplayName = "Out Errors")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            LinkOutError64 = new SnmpMetric("1.3.6.1.4.1.17713.21.1.1.1.1.139", null);


    }
    /// <summary>
    /// The radio configuration table has five consecutive Numeric columns, with Metric 1 to 5
    /// matching OID arcs 1 to 5. Unlike the link table, none of them is flagged IsRequired and none
    /// has a display name set.
    /// </summary>
    public class RadioConfigurationTable : MetricTable
    {
        public RadioConfigurationTable()
        {

        }

        [Metric("1")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            RadioFreqCarrier = new SnmpMetric("1.3.6.1.4.1.17713.21.3.1.1.1.1", null);

        [Metric("2")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            RadioDownlinkPercent = new SnmpMetric("1.3.6.1.4.1.17713.21.3.1.1.1.2", null);

        [Metric("3")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            RadioMaxRange = new SnmpMetric("1.3.6.1.4.1.17713.21.3.1.1.1.3", null);

        [Metric("4")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            ControlSlots = new SnmpMetric("1.3.6.1.4.1.17713.21.3.1.1.1.4", null);

        [Metric("5")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            OutputPower = new SnmpMetric("1.3.6.1.4.1.17713.21.3.1.1.1.5", null);

    }
    /// <summary>
    /// Here the Metric number is the arc right after the prefix 1.3.6.1.4.1.17713.5.5.4.1, not the
    /// last arc. Index ends at .4.1.1, but IP, Port and Secret carry further arcs; for example,
    /// Metric("3") maps to .4.1.3.1.1 and Metric("4") maps to .4.1.4.1.2.
    /// </summary>
    public class WirelessRadiusServerTable : MetricTable
    {
        public WirelessRadiusServerTable()
        {

        }
        /// <summary>
        /// Index is the only required column here and is Numeric; the server address column below
        /// is typed IpAddress and the secret column is String.
        /// </summary>
        [Metric("1", IsRequired = true)]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            WirelessRADIUSServerIndex = new SnmpMetric("1.3.6.1.4.1.17713.5.5.4.1.1", null);

        [Metric("2")]
        [MetricType(MetricValueType.IpAddress)]
        static public readonly SnmpMetric
            WirelessRADIUSServerIP = new SnmpMetric("1.3.6.1.4.1.17713.5.5.4.1.2.1.2", null);

        [Metric("3")]
        [MetricType(MetricValueType.Numeric)]
        static public readonly SnmpMetric
            WirelessRADIUSServerPort = new SnmpMetric("1.3.6.1.4.1.17713.5.5.4.1.3.1.1", null);

        [Metric("4")]
        [MetricType(MetricValueType.String)]
        static public readonly SnmpMetric
            WirelessRadiusServerSecret = new SnmpMetric("1.3.6.1.4.1.17713.5.5.4.1.4.1.2", null);

    }
}
