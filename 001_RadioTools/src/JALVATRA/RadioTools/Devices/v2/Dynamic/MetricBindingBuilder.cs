using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic
{
    /// <summary>
    /// Adds value conversions to a JSON-defined metric: each conversion runs on the text its
    /// metric's mapper gives (and in reverse order when a value is written).
    /// </summary>
    internal sealed class MetricBindingBuilder
    {
        private readonly MetricMetadata metadata;

        public MetricBindingBuilder(MetricMetadata metadata)
        {
            this.metadata = metadata;
        }

        public void AppendValueConversion(IValueMapper conversion)
        {
            ((IMetricMapper)metadata).Map(metadata.ValueMapper == null ? conversion : new CompositeValueMapper(metadata.ValueMapper, conversion));
        }
    }
}
