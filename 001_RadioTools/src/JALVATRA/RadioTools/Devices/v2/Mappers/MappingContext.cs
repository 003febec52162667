/*
 * A read-only wrapper that passes a device to value mappers. None of the mappers shown here read
 * it.
 */
namespace JALVATRA.RadioTools.Devices.v2.Mappers
{
    public sealed class MappingContext
    {
        private readonly GenericDevice device;

        public MappingContext(GenericDevice device)
        {
            this.device = device;
        }

        public GenericDevice Device 
        { 
            get { return device; }
        }
    }
}
