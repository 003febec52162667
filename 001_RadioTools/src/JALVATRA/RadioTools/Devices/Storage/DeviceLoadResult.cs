using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Utilities;
using JALVATRA.RadioTools.Devices.v2;

namespace JALVATRA.RadioTools.Devices.Storage
{
    /// <summary>
    /// The non-generic result that storage backends return. Load&lt;T&gt; converts it to a typed
    /// result.
    /// </summary>
    public class DeviceLoadResult : DeviceLoadResult<GenericDevice>
    {
        public DeviceLoadResult(GenericDevice device, GenericDevice parent, List<GenericDevice> children) 
            : base(device, parent, children)
        {
        }

        public DeviceLoadResult(Exception loadException) : base(loadException)
        {
        }

        /// <summary>
        /// Determines if the load result was a success. A successful result is one that returned a valid <see cref="GenericDevice"/>.
        /// </summary>
        public bool Success
        {
            // A result is successful when any of device, parent or children is set. A result built
            // from an exception is never successful.
            get { return Device != null || Parent != null || Children != null; }
        }
    }
}
