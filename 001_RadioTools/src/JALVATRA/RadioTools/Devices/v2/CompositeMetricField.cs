/*
 * Describes a metric that pairs an underlying field metric with a modifier string; both are fixed
 * at construction and exposed read-only without validation.
 */
namespace JALVATRA.RadioTools.Devices.v2
{
    public class CompositeMetricField: DeviceMetric
    {
        private readonly DeviceMetric _fieldMetric;
        private readonly string _modifierValue;

        public CompositeMetricField(string name, DeviceMetric fieldMetric, string modifierValue) : base(name)
        {
            _fieldMetric = fieldMetric;
            _modifierValue = modifierValue;
        }

        public DeviceMetric FieldMetric => _fieldMetric;
        public string ModifierValue => _modifierValue;
    }
}
