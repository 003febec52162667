using System;

namespace JALVATRA.RadioTools.Devices.v2.Controllers
{
    /// <summary>
    /// The device answered, but is not one of the models its controller supports.
    /// </summary>
    public class UnrecognizedDeviceException : Exception
    {
        public UnrecognizedDeviceException(string message) : base(message)
        {
        }
    }
}
