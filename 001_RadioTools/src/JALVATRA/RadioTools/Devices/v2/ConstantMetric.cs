/*
 * A named metric holding a fixed string value, set once through the constructor; the private
 * setter leaves no way to change it later.
 */
namespace JALVATRA.RadioTools.Devices.v2
{
    public class ConstantMetric : DeviceMetric
    {
        private string _value;

        public ConstantMetric(string name, string value) : base(name)
        {
            SetValue(value);
        }

        public string Value => _value;

        private void SetValue(string value)
        {
            _value = value;
        }
    }
}
