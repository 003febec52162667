/*
 * Bundles what to read: a metric, an optional modifier string and an optional filter over child
 * metrics.
 */
using System;

namespace JALVATRA.RadioTools.Devices.v2
{
    public sealed class ReadMetricRequest
    {
        public ReadMetricRequest(DeviceMetric metric, string metricModificatorValue)
        {
            Metric = metric;
            MetricModificatorValue = metricModificatorValue;
        }

        /// <summary>
        /// The single-argument form leaves the modifier null.
        /// </summary>
        public ReadMetricRequest(DeviceMetric metric) : this(metric, null)
        {
        }

        private DeviceMetric Metric_;
        public DeviceMetric Metric
        {
            get { return Metric_; }
            private set { Metric_ = value; }
        }

        private string MetricModificatorValue_;
        public string MetricModificatorValue
        {
            get { return MetricModificatorValue_; }
            private set { MetricModificatorValue_ = value; }
        }

        /// <summary>
        /// Unlike the metric and modifier, the filter can be assigned after construction. It stays
        /// null unless set, and it takes a metric and a string and returns a bool.
        /// </summary>
        private Func<DeviceMetric, string, bool> ReadChildMetricFilter_;
        public Func<DeviceMetric, string, bool> ReadChildMetricFilter
        {
            get { return ReadChildMetricFilter_; }
            set { ReadChildMetricFilter_ = value; }

        }
    }
}
