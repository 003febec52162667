/*
 * Adapts a delegate to ICondition: Evaluate just invokes the stored predicate with the device and
 * its context.
 */
using System;
using JALVATRA.RadioTools.Devices.v2;

namespace JALVATRA.RadioTools.Devices
{
   internal class DelegateCondition : ICondition
    {
        /// <summary>
        /// Not checked for null; a null predicate only fails later, when Evaluate invokes it.
        /// </summary>
        private readonly Func<GenericDevice, DeviceContext, bool> predicate;

        public DelegateCondition(Func<GenericDevice, DeviceContext, bool> predicate)
        {
            this.predicate = predicate;
        }

        /// <summary>
        /// A condition on the device alone.
        /// </summary>
        public DelegateCondition(Func<GenericDevice, bool> predicate)
            : this((device, context) => predicate(device))
        {
        }

        /// <summary>
        /// Exposes the stored delegate; for the device-only constructor this is the wrapper that
        /// ignores the context.
        /// </summary>
        public Func<GenericDevice, DeviceContext, bool> GetPredicate()
        {
            return this.predicate;
        }

        public bool Evaluate(GenericDevice device, DeviceContext deviceContext)
        {
            return this.GetPredicate().Invoke(device, deviceContext);
        }
    }
}
