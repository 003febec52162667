/*
 * Defines a device metric built from child metrics that a metric table describes. The table's type
 * is kept as the composition type, the table's metric map gives each child its attribute, and the
 * keys of that map become ChildMetrics.
 */
using System;
using System.Collections.Generic;

namespace JALVATRA.RadioTools.Devices.v2
{
    public abstract class CompositeDeviceMetric : DeviceMetric
    {
        private System.Collections.Generic.Dictionary<DeviceMetric, MetricAttribute> childMetricMap;
        private Type compositionType;
        private IEnumerable<DeviceMetric> childMetricSource;

        /// <summary>
        /// Takes an existing table instance instead of creating one from a generic argument.
        /// </summary>
        internal CompositeDeviceMetric(DeviceMetricTable metricsTable, string name) : base(name)
        {
            SetCompositionType(metricsTable.GetType());
            childMetricMap = metricsTable.BuildMetricMap();
            SetChildMetrics(childMetricMap.Keys);
        }

        /// <summary>
        /// The runtime type must be generic. For CompositeDeviceMetric&lt;T&gt;, its first argument
        /// T is created through Activator, so T needs a public parameterless constructor. A
        /// non-generic subclass of CompositeDeviceMetric&lt;T&gt; fails the check and throws.
        /// </summary>
        public CompositeDeviceMetric(string name) : base(name)
        {
            var derivedType = GetType();
            if (!derivedType.IsGenericType)
                throw new Exception($"{derivedType.Name} is not a generic type");

            SetCompositionType(derivedType.GetGenericArguments()[0]);

            var metricsTable = (MetricTable) Activator.CreateInstance(CompositionClassType);
            childMetricMap = metricsTable.BuildMetricMap();
            SetChildMetrics(childMetricMap.Keys);
        }

        public Type CompositionClassType => compositionType;

        private void SetCompositionType(Type compositionClassType)
        {
            compositionType = compositionClassType;
        }

        /// <summary>
        /// Returns the key collection of the map, so it follows the map rather than holding a copy.
        /// </summary>
        public IEnumerable<DeviceMetric> ChildMetrics => childMetricSource;

        private void SetChildMetrics(IEnumerable<DeviceMetric> childMetrics)
        {
            childMetricSource = childMetrics;
        }

        /// <summary>
        /// A metric that is not a child throws KeyNotFoundException from the dictionary indexer.
        /// </summary>
        internal MetricAttribute GetChildMapping(DeviceMetric sourceMetric)
        {
            return childMetricMap[sourceMetric];
        }
    }

    public class CompositeDeviceMetric<T> : CompositeDeviceMetric where T : MetricTable
    {
        public CompositeDeviceMetric(string name) : base(name)
        {
        }
    }
}
