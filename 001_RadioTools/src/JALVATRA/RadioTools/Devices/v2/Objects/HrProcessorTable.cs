/*
 * Declares a two-column processor metric table under the Host Resources arc 1.3.6.1.2.1.25, with
 * both columns typed Object.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class HrProcessorTable : MetricTable
    {
        public HrProcessorTable()
        {

        }
        
        [MetricAttribute("1", IsRequired = true, IsHidden = true)]
        [MetricType(MetricValueType.Object)]
        [MetricUISetup(DisplayName = "FrwID")]
        public static readonly SnmpMetric HrProcessorFrwID = new SnmpMetric("1.3.6.1.2.1.25.1.2", (string)null);

        /// <summary>
        /// This is the only field in the table that sets DisplayUnits, to %.
        /// </summary>
        [MetricAttribute("2")]
        [MetricType(MetricValueType.Object)]
        [MetricUISetup(DisplayName = "CPU Load", DisplayUnits="%")]
        public static readonly SnmpMetric HrProcessorLoad = new SnmpMetric("1.3.6.1.2.1.25.3.3.1.2", (string)null);
    }
}
