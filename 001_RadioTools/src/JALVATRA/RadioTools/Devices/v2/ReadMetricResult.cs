using System;

namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// class encomapssing a read operation against a read metric
    /// </summary>
    public sealed class ReadMetricResult
    {
        /// <summary>
        /// Results built this way carry a null ExceptionObject.
        /// </summary>
        /// <summary>
        /// A value the controller worked out itself: a successful read of it.
        /// </summary>
        public ReadMetricResult(DeviceMetric metric, string value)
            : this(metric, true, value, null, 0, null)
        {
        }

        public ReadMetricResult(DeviceMetric metric, bool success, string value)
            : this(metric, success, value, null, 0, null)
        {
        }

        public ReadMetricResult(DeviceMetric metric, bool success, string value, Exception exceptionObject)
            : this(metric, success, value, null, 0, exceptionObject)
        {
        }

        public ReadMetricResult(DeviceMetric metric, bool success, string value, 
            string metricModificatorValue, int ordinalIndex)
            : this(metric, success, value, metricModificatorValue, ordinalIndex, null)
        {
        }

        /// <summary>
        /// All fields except Value are fixed at construction.
        /// </summary>
        public ReadMetricResult(DeviceMetric metric, bool success, string value, 
            string metricModificatorValue, int ordinalIndex, Exception exceptionObject)
        {
            Metric = metric;
            Success = success;
            Value = value;
            MetricModificatorValue = metricModificatorValue;
            OrdinalIndex = ordinalIndex;
            ExceptionObject = exceptionObject;
        }

        private DeviceMetric Metric_;
        /// <summary>
        /// metric for the result
        /// </summary>
        public DeviceMetric Metric
        {
            get { return Metric_; }
            private set { Metric_ = value; }
        }

        private bool Success_;
        /// <summary>
        /// true because the read operation successfullu retrieved the value
        /// </summary>
        public bool Success
        {
            get { return Success_; }
            private set { Success_ = value; }
        }

        private string Value_;
        /// <summary>
        /// value of the metric field
        /// </summary>
        public string Value
        {
            get { return Value_; }
            // Value has a public setter, so callers can replace the text after the read, for
            // example to reformat it.
            set { Value_ = value; }
        }

        private string MetricModificatorValue_;
        /// <summary>
        /// outputs the modifier property value is the callers needs to reference it for what ever reason...
        /// </summary>
        public string MetricModificatorValue
        {
            get { return MetricModificatorValue_; }
            private set { MetricModificatorValue_ = value; }
        }

        private int OrdinalIndex_;
        /// <summary>
        /// used to rebuild the command's into their proper order since underlying read protocols may not always
        /// support the same ordering of items...
        /// </summary>
        public int OrdinalIndex
        {
            get { return OrdinalIndex_; }
            private set { OrdinalIndex_ = value; }
        }

        private Exception ExceptionObject_;
        /// <summary>
        /// exception object reference containing the reason why the read failed (possible causes could be timeout, invalid value errors such as bad IP address...)
        /// </summary>
        public Exception ExceptionObject
        {
            get { return ExceptionObject_; }
            private set { ExceptionObject_ = value; }
        }
    }
}
