/*
 * Predicate over a device and its context that returns true when the condition holds.
 */
namespace JALVATRA.RadioTools.Devices.v2
{
    public interface ICondition
    {
        bool Evaluate(GenericDevice device, DeviceContext context);
    }
}
