/*
 * Abstract base shared by device load results, giving each a common parameterless constructor.
 */
namespace JALVATRA.RadioTools.Devices.Storage
{
    public abstract class DeviceLoadResultBase
    {
        public DeviceLoadResultBase()
        {
        }

        public void AssignPropertiesFrom(DeviceLoadResultBase source)
        {

        }
    }
}
