/*
 * Declares metadata for a table of access points as seen from a station, from SSID and BSSID
 * through channel, signal levels, NE state and age, to authentication and the interface flag. Each
 * field is a static readonly SnmpMetric built from a StringTable.ToOid key with a null second
 * argument. Each is tagged with a value type, a MetricAttribute key and, for all but the SSID, a
 * MetricUISetup display name. The keys run from 1 to 18 without gaps. The static initializers run
 * once, in declaration order, on first use of the class.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Cambium
{
    public class CambiumSTAConnectedAPTable : MetricTable
    {
        /// <summary>
        /// The SSID is the only field flagged both IsRequired and IsHidden, and the only one
        /// without a MetricUISetup display name; every other field in this class carries a label.
        /// </summary>
        [MetricType(MetricValueType.String)]
        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        public static readonly SnmpMetric ConnectedAPSSID = new SnmpMetric(StringTable.ToOid(199353195), null);
        /// <summary>
        /// The MAC Address label belongs to the BSSID field, so search by field name rather than by
        /// label when tracing this value.
        /// </summary>
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "MAC Address")]
        [MetricAttribute("2")]
        public static readonly SnmpMetric ConnectedAPBSSID = new SnmpMetric(StringTable.ToOid(199353169), null); 
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Channel")]
        [MetricAttribute("3")]
        public static readonly SnmpMetric ConnectedAPChannel = new SnmpMetric(StringTable.ToOid(199353022), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Frequency")]
        [MetricAttribute("4")]
        public static readonly SnmpMetric ConnectedAPFrequency = new SnmpMetric(StringTable.ToOid(199352993), null);
        /// <summary>
        /// Bandwidth and rate are declared String, while channel and frequency above are Numeric,
        /// so only the latter two are typed as numbers.
        /// </summary>
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "Bandwidth")]
        [MetricAttribute("5")]
        public static readonly SnmpMetric ConnectedAPBandwidth = new SnmpMetric(StringTable.ToOid(199352970), null);
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "Rate")]
        [MetricAttribute("6")]
        public static readonly SnmpMetric ConnectedAPRate = new SnmpMetric(StringTable.ToOid(199353071), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "SNR")]
        [MetricAttribute("7")]
        public static readonly SnmpMetric ConnectedAPSNR = new SnmpMetric(StringTable.ToOid(199353045), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "RSSI")]
        [MetricAttribute("8")]
        public static readonly SnmpMetric ConnectedAPRSSI = new SnmpMetric(StringTable.ToOid(199353024), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Noise")]
        [MetricAttribute("9")]
        public static readonly SnmpMetric ConnectedAPNoise = new SnmpMetric(StringTable.ToOid(199352878), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "INT")]
        [MetricAttribute("10")]
        public static readonly SnmpMetric ConnectedAPINT = new SnmpMetric(StringTable.ToOid(199352855), null);
        /// <summary>
        /// NE State is Numeric, NE Age just below is String, and Scan Age after it is Numeric
        /// again; keep each value type as declared when copying fields between tables.
        /// </summary>
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "NE State")]
        [MetricAttribute("11")]
        public static readonly SnmpMetric ConnectedAPNEState = new SnmpMetric(StringTable.ToOid(199352834), null);
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "NE Age")]
        [MetricAttribute("12")]
        public static readonly SnmpMetric ConnectedAPNEAge = new SnmpMetric(StringTable.ToOid(199352933), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Scan Age")]
        [MetricAttribute("13")]
        public static readonly SnmpMetric ConnectedAPScanAge = new SnmpMetric(StringTable.ToOid(199352914), null);
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Remaining STA")]
        [MetricAttribute("14")]
        public static readonly SnmpMetric ConnectedAPRemainingSTA = new SnmpMetric(StringTable.ToOid(199355829), null);
        /// <summary>
        /// CAPS, the authentication method and the NE attempt criteria are all text values; only
        /// the final interface flag is declared Numeric.
        /// </summary>
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "CAPS")]
        [MetricAttribute("15")]
        public static readonly SnmpMetric ConnectedAPCAPS = new SnmpMetric(StringTable.ToOid(199355803), null);
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "Authentication Method")]
        [MetricAttribute("16")]
        public static readonly SnmpMetric ConnectedAPAuthenticationMethod = new SnmpMetric(StringTable.ToOid(199355777), null);
        [MetricType(MetricValueType.String)]
        [MetricUISetup(DisplayName = "Meet NE Attempt Criteria")]
        [MetricAttribute("17")]
        public static readonly SnmpMetric ConnectedAPMeetNEAttemptCriteria = new SnmpMetric(StringTable.ToOid(199355871), null);
        /// <summary>
        /// This field is typed Numeric despite its Is prefix, so it names no mapper, unlike the
        /// forced-angle Enumeration field in APConnectedSTATable.
        /// </summary>
        [MetricType(MetricValueType.Numeric)]
        [MetricUISetup(DisplayName = "Is Via Interface")]
        [MetricAttribute("18")]
        public static readonly SnmpMetric ConnectedAPIsViaInterface = new SnmpMetric(StringTable.ToOid(199355700), null);

    }
}
