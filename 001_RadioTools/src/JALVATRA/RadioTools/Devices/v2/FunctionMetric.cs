/*
 * Device metric that also records which computed function it represents. The function is fixed at
 * construction because its setter is private.
 */
namespace JALVATRA.RadioTools.Devices.v2
{
    public class FunctionMetric : DeviceMetric
    {
        public FunctionMetric(string name, FunctionType function) : base(name)
        {
            Function = function;
        }

        public FunctionType Function { get; private set; }

        public enum FunctionType
        {
            Timestamp = 0,
            IpAddress = 1,
            UIViewMember = 2,
        }
    }
}
