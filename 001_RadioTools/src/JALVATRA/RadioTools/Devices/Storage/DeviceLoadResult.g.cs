using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2;

namespace JALVATRA.RadioTools.Devices.Storage
{
    public class DeviceLoadResult<T> : DeviceLoadResultBase where T : GenericDevice
    {
        private readonly T device;
        private T parent;
        private List<T> children;
        private readonly Exception loadException;

        public DeviceLoadResult(T device, T parent, List<T> children)
        {
            if (device == null && parent == null && children == null) { throw new ArgumentNullException("The device, parent and children were all null."); }
            this.device = device;
            this.Parent = parent;
            this.Children = children != null ? new List<T>(children) : null;
        }

        public DeviceLoadResult(Exception loadException)
        {
            this.loadException = loadException ?? throw new ArgumentNullException("The provided exception was null.");
        }

        /// <summary>
        /// Gets the <see cref="GenericDevice"/> loaded from the <see cref="IDeviceStorage"/>.
        /// </summary>
        public T Device { get { return device; } }

        /// <summary>
        /// Gets the <see cref="GenericDevice"/> that is the parent to the device loaded. If no parent exists, this returns null.
        /// </summary>
        public T Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// Gets a <see cref="List{TView}"/> of the <see cref="GenericDevice"/>s that are children to the device loaded.
        /// </summary>
        public List<T> Children
        {
            get { return children; }
            set { children = value; }
        }

        public Exception LoadException { get { return loadException; } }
    }
}
