using JALVATRA.RadioTools.Devices.v2;

namespace JALVATRA.RadioTools.Predicates
{
    /// <summary>
    /// What a predicate is evaluated against: the device and its current metric values.
    /// </summary>
    public class RuntimeContext
    {
        public RuntimeContext(GenericDevice device)
        {
            Device = device;
        }

        public GenericDevice Device { get; private set; }
    }

    public class EvaluationResult
    {
        public EvaluationResult(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }
}
