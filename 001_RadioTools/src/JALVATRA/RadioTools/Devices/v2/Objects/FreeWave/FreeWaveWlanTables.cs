/*
 * Declares the WLAN settings of an SNMP device as two classes of attributed static SnmpMetric
 * fields, with no logic of their own. Each field pairs an OID under the private enterprises arc
 * 1.3.6.1.4.1 with three things: a column key in MetricAttribute, a value type in MetricType and a
 * label in MetricUISetup. FreeWaveWlan58Table and FreeWaveWlanTable declare the same 23 fields
 * with identical keys, OIDs, types and mappers, so an edit made in one class is not carried to the
 * other. Every OID shares the prefix 1.3.6.1.4.1.7050.74.1.1 and differs only in its last arc.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.FreeWave
{
    /// <summary>
    /// Column keys run from 1 to 24, and no field uses 21. Keys do not follow the last OID arc: key
    /// 6 reads .59, key 7 reads .50, key 8 reads .54 and key 9 reads .61. A field's key is the
    /// string given to MetricAttribute, not its place in the class or its OID.
    /// </summary>
    public class FreeWaveWlan58Table : MetricTable
    {
        /// <summary>
        /// The empty constructor adds no state. Every field is static, so all instances share one
        /// set of metric definitions.
        /// </summary>
        public FreeWaveWlan58Table()
        {
        }

        /// <summary>
        /// Key 1 is the only field in this class with IsRequired and IsHidden set. It holds the
        /// numeric index, on arc .3, the lowest arc in the table.
        /// </summary>
        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Index")]
        public static readonly SnmpMetric WlanIndex = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.3", (string)null);

        /// <summary>
        /// Six on/off columns are Enumeration values read through BooleanValueMapper: keys 2, 4, 5,
        /// 15, 20 and 22.
        /// </summary>
        [MetricAttribute("2")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricUISetup(DisplayName = "Enable")]
        public static readonly SnmpMetric WlanEnable = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.4", (string)null);

        /// <summary>
        /// Keys 1 to 5 sit on consecutive arcs, each at key plus 2: key 1 is .3, SSID at key 3 is
        /// .5, and key 5 is .7.
        /// </summary>
        [MetricAttribute("3")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "SSID")]
        public static readonly SnmpMetric WlanSSID = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.5", (string)null);

        [MetricAttribute("4")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricUISetup(DisplayName = "Hide SSID")]
        public static readonly SnmpMetric WlanHideSSID = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.6", (string)null);

        [MetricAttribute("5")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricUISetup(DisplayName = "STA Separation")]
        public static readonly SnmpMetric WlanStaSeparation = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.7", (string)null);

        /// <summary>
        /// VLAN ID is plain Numeric, and its arc .59 lies above the arcs .50 and .54 of the two
        /// keys that follow it.
        /// </summary>
        [MetricAttribute("6")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "VLAN ID")]
        public static readonly SnmpMetric WlanVLANID = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.59", (string)null);

        /// <summary>
        /// Security Auth is read through ExtendedCodeMapper2, and key 8 through
        /// SeventeenEntryNameMapper. These are the only mappers in each class other than
        /// BooleanValueMapper.
        /// </summary>
        [MetricAttribute("7")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ExtendedCodeMapper2))]
        [MetricUISetup(DisplayName = "Security Auth")]
        public static readonly SnmpMetric WlanAuth = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.50", (string)null);

        [MetricAttribute("8")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SeventeenEntryNameMapper))]
        [MetricUISetup(DisplayName = "WEP Default Key Index")]
        public static readonly SnmpMetric WlanWepDefaultKeyIdx = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.54", (string)null);

        [MetricAttribute("9")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "Wep Key")]
        public static readonly SnmpMetric WlanWepKey = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.61", (string)null);

        /// <summary>
        /// From key 9 to key 24, every last arc is the key plus 52: key 9 is .61, key 16 is .68 and
        /// key 24 is .76. The unused key 21 lines up with arc .73, which no field reads.
        /// </summary>
        [MetricAttribute("10")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "WPA PSK Passphrase")]
        public static readonly SnmpMetric WlanWpapskPassphrase = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.62", (string)null);


        /// <summary>
        /// The server block (keys 11 to 14) and the accounting block (keys 15 to 19) use the same
        /// shapes: IpAddress for the server, Numeric for port and interval, and String for the
        /// secret. The accounting block adds an enable flag at key 15.
        /// </summary>
        [MetricAttribute("11")]
        [MetricType(MetricValueType.IpAddress)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Server IP")]
        public static readonly SnmpMetric WlanWpaRadiusSrvIP = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.63", (string)null);

        [MetricAttribute("12")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Server Port")]
        public static readonly SnmpMetric WlanWpaRadiusSrvPort = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.64", (string)null);

        [MetricAttribute("13")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Server Secret")]
        public static readonly SnmpMetric WlanWpaRadiusSrvSecret = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.65", (string)null);


        [MetricAttribute("14")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Group Key Update Interval")]
        public static readonly SnmpMetric WlanWpaGroupKeyUpdateInterval = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.66", (string)null);

        [MetricAttribute("15")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricUISetup(DisplayName = "WPA-Enterprise Acc Enable")]
        public static readonly SnmpMetric WlanWpaRadiusAccEnable = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.67", (string)null);

        [MetricAttribute("16")]
        [MetricType(MetricValueType.IpAddress)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Acc Server IP")]
        public static readonly SnmpMetric WlanWpaRadiusAccSrvIP = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.68", (string)null);

        [MetricAttribute("17")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Acc Server Port")]
        public static readonly SnmpMetric WlanWpaRadiusAccSrvPort = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.69", (string)null);

        [MetricAttribute("18")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Acc Server Secret")]
        public static readonly SnmpMetric WlanWpaRadiusAccSrvSecret = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.70", (string)null);


        [MetricAttribute("19")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Acc Group Key Update Interval")]
        public static readonly SnmpMetric WlanWpaInterimAccInterval = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.71", (string)null);

        [MetricAttribute("20")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricUISetup(DisplayName = "Isolation")]
        public static readonly SnmpMetric WlanIsolation = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.72", (string)null);

        /// <summary>
        /// The three traffic shaping columns on arcs .74 to .76 close the table. Download and
        /// upload are plain Numeric values with no DisplayUnits set.
        /// </summary>
        [MetricAttribute("22")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricUISetup(DisplayName = "Traffic Shaping Enable")]
        public static readonly SnmpMetric WlanTrafficShapingEnable = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.74", (string)null);

        [MetricAttribute("23")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Traffic Shaping Download")]
        public static readonly SnmpMetric WlanTrafficShapingDownload = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.75", (string)null);

        [MetricAttribute("24")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Traffic Shaping Upload")]
        public static readonly SnmpMetric WlanTrafficShapingUpload = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.76", (string)null);
    }

    /// <summary>
    /// Field for field, this class matches FreeWaveWlan58Table: the same keys, OIDs, value types,
    /// mappers and labels, and the same unused key 21.
    /// </summary>
    public class FreeWaveWlanTable : MetricTable
    {
        public FreeWaveWlanTable()
        {
        }
        /// <summary>
        /// As in the other class, key 1 alone is required and hidden.
        /// </summary>
        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Index")]
        public static readonly SnmpMetric WlanIndex = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.3", (string)null);

        [MetricAttribute("2")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricUISetup(DisplayName = "Enable")]
        public static readonly SnmpMetric WlanEnable = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.4", (string)null);

        [MetricAttribute("3")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "SSID")]
        public static readonly SnmpMetric WlanSSID = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.5", (string)null);

        [MetricAttribute("4")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricUISetup(DisplayName = "Hide SSID")]
        public static readonly SnmpMetric WlanHideSSID = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.6", (string)null);

        [MetricAttribute("5")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricUISetup(DisplayName = "STA Separation")]
        public static readonly SnmpMetric WlanStaSeparation = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.7", (string)null);

        [MetricAttribute("6")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "VLAN ID")]
        public static readonly SnmpMetric WlanVLANID = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.59", (string)null);

        /// <summary>
        /// Here too, Security Auth uses ExtendedCodeMapper2 and key 8 uses
        /// SeventeenEntryNameMapper.
        /// </summary>
        [MetricAttribute("7")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(ExtendedCodeMapper2))]
        [MetricUISetup(DisplayName = "Security Auth")]
        public static readonly SnmpMetric WlanAuth = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.50", (string)null);

        [MetricAttribute("8")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(SeventeenEntryNameMapper))]
        [MetricUISetup(DisplayName = "WEP Default Key Index")]
        public static readonly SnmpMetric WlanWepDefaultKeyIdx = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.54", (string)null);

        [MetricAttribute("9")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "Wep Key")]
        public static readonly SnmpMetric WlanWepKey = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.61", (string)null);

        [MetricAttribute("10")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "WPA PSK Passphrase")]
        public static readonly SnmpMetric WlanWpapskPassphrase = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.62", (string)null);


        [MetricAttribute("11")]
        [MetricType(MetricValueType.IpAddress)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Server IP")]
        public static readonly SnmpMetric WlanWpaRadiusSrvIP = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.63", (string)null);

        [MetricAttribute("12")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Server Port")]
        public static readonly SnmpMetric WlanWpaRadiusSrvPort = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.64", (string)null);

        [MetricAttribute("13")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Server Secret")]
        public static readonly SnmpMetric WlanWpaRadiusSrvSecret = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.65", (string)null);


        [MetricAttribute("14")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Group Key Update Interval")]
        public static readonly SnmpMetric WlanWpaGroupKeyUpdateInterval = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.66", (string)null);

        [MetricAttribute("15")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricUISetup(DisplayName = "WPA-Enterprise Acc Enable")]
        public static readonly SnmpMetric WlanWpaRadiusAccEnable = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.67", (string)null);

        [MetricAttribute("16")]
        [MetricType(MetricValueType.IpAddress)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Acc Server IP")]
        public static readonly SnmpMetric WlanWpaRadiusAccSrvIP = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.68", (string)null);

        [MetricAttribute("17")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Acc Server Port")]
        public static readonly SnmpMetric WlanWpaRadiusAccSrvPort = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.69", (string)null);

        [MetricAttribute("18")]
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Acc Server Secret")]
        public static readonly SnmpMetric WlanWpaRadiusAccSrvSecret = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.70", (string)null);


        [MetricAttribute("19")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "WPA-Enterprise Acc Group Key Update Interval")]
        public static readonly SnmpMetric WlanWpaInterimAccInterval = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.71", (string)null);

        [MetricAttribute("20")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricUISetup(DisplayName = "Isolation")]
        public static readonly SnmpMetric WlanIsolation = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.72", (string)null);

        /// <summary>
        /// Like its twin, this class ends at key 24, so both declare 23 columns.
        /// </summary>
        [MetricAttribute("22")]
        [MetricType(MetricValueType.Enumeration, ValueMapperType = typeof(BooleanValueMapper))]
        [MetricUISetup(DisplayName = "Traffic Shaping Enable")]
        public static readonly SnmpMetric WlanTrafficShapingEnable = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.74", (string)null);

        [MetricAttribute("23")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Traffic Shaping Download")]
        public static readonly SnmpMetric WlanTrafficShapingDownload = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.75", (string)null);

        [MetricAttribute("24")]
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Traffic Shaping Upload")]
        public static readonly SnmpMetric WlanTrafficShapingUpload = new SnmpMetric("1.3.6.1.4.1.7050.74.1.1.76", (string)null);
    }
}
