/*
 * A named metric that holds a reference to another metric, set once in the constructor; the
 * private setter keeps outside code from reassigning it.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2
{
    public class PreviousValueMetric : DeviceMetric
    {
        public PreviousValueMetric(string name, DeviceMetric baseMetric) : base(name)
        {
            BaseMetric = baseMetric;
        }

        private DeviceMetric BaseMetric_;
        public DeviceMetric BaseMetric
        {
            get { return BaseMetric_; }
            private set { BaseMetric_ = value; }
        }
    }
}
