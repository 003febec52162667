using System;

namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// The outcome of writing one metric: the value written (or, on failure, the message) and the
    /// exception, if any.
    /// </summary>
    public sealed class WriteMetricResult
    {
        public WriteMetricResult(DeviceMetric metric, bool success, string value)
            : this(metric, success, value, null)
        {
        }

        public WriteMetricResult(DeviceMetric metric, bool success, string value, Exception exceptionObject)
        {
            Metric = metric;
            Success = success;
            Value = value;
            ExceptionObject = exceptionObject;
        }

        public DeviceMetric Metric { get; private set; }
        public bool Success { get; private set; }
        public string Value { get; set; }
        public Exception ExceptionObject { get; private set; }
    }

    /// <summary>
    /// How a write is done: attempts per metric (unset, -1, means one), whether the written value
    /// is read back and compared, and whether it goes to every unit at once.
    /// </summary>
    public class WriteMetricSettings
    {
        public int MaxRetries { get; set; } = -1;
        public bool CheckWrittenValue { get; set; }
        public bool RereadWrittenValue { get; set; }
        public bool BroadcastRequested { get; set; }
    }
}
