/*
 * A concrete device metric that carries only the name passed to it.
 */
namespace JALVATRA.RadioTools.Devices.v2
{
    public class CustomMetric : DeviceMetric
    {
        public CustomMetric(string name) : base(name)
        {
        }
    }
}
