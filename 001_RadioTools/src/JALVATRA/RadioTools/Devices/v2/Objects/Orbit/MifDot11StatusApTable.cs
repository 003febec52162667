/*
 * Defines a table with a single column: the SSID at OID suffix 2.3.1. It is flagged IsRequired in
 * its MetricAttribute and has no MetricType.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Orbit
{
    public class MifDot11StatusApTable : MetricTable
    {
        public MifDot11StatusApTable()
            : base()
        {
        }

        [MetricUISetup(DisplayName = "BBS SSID")]
        [MetricAttribute("1", IsRequired = true)]
        public static readonly SnmpMetric MifDot11ApSsid = new SnmpMetric(Constants.SNMP_ROOT_ORBIT + "2.3.1");
    }
}
