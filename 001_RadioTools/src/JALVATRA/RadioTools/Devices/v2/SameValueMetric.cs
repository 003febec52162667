/*
 * A named metric that points at a source metric. The link is fixed at construction because the
 * setter is private, and the class stores nothing else.
 */
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2
{
    public class SameValueMetric : DeviceMetric
    {
        public SameValueMetric(string name, DeviceMetric sourceMetric) : base(name)
        {
            SourceMetric = sourceMetric;
        }

        private DeviceMetric SourceMetric_;
        public DeviceMetric SourceMetric
        {
            get { return SourceMetric_; }
            private set { SourceMetric_ = value; }
        }
    }
}
