/*
 * An empty context, created anew whenever a metric's condition is evaluated.
 */
using JALVATRA.RadioTools.Common;

namespace JALVATRA.RadioTools.Devices.v2
{
    public class DeviceContext
    {
        public DeviceContext()
        {
        }        
    }
}
