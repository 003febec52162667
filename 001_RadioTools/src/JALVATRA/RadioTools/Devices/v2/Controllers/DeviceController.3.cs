using JALVATRA.Utilities;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.Extensions;
using JALVATRA.RadioTools.Devices.v2.Extensions;
using JALVATRA.RadioTools.Devices.v2.Objects.Narrowband;
using LanExt.CSScripts;
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using MNFreewave = JALVATRA.RadioTools.Devices.v2.Impl.FreeWaveSerialDevice.MetricNames;

namespace JALVATRA.RadioTools.Devices.v2.Controllers
{
    /// <summary>
    /// Abstract class representing a controller for operations on a certain device.
    /// </summary>
    public abstract partial class DeviceController
    {
        #region Reading
        /// <summary>
        /// Internal function to create a connection to the device, read metric values and eventually close the connection being made.
        /// </summary>
        /// <param name="metrics">An enumerable set of metrics to read from the device.</param>
        /// <returns>The result from reading the given metrics from the device.</returns>
        public IEnumerable<ReadMetricResult> ReadMetricValues(IEnumerable<ReadMetricRequest> metrics)
        {
            // Reset the cancellation request
            SetCancelRequested(false);

            // Prepare the execution
            bool isclose = !IsExecutionPrepared();
            // Only the call that finds no prepared execution opens it, and only that call closes
            // it in the finally block, so a nested read reuses the outer connection without
            // closing it early.
            if (isclose)
            {
                PrepareExecution();
            }

            // Because this is an iterator, nothing runs until the caller enumerates, and the
            // finally block runs when enumeration ends, throws or the enumerator is disposed
            // early.
            try
            {
                // Iterate over each metric given
                foreach (ReadMetricResult result in InternalReadMetricValues(metrics))
                {
                    yield return result;
                }
            }
            finally
            {
                // Dereference and close the connection
                ClearCachedValues();
                // Cached values are cleared on every exit, even for nested calls, so a nested read
                // empties the cache the outer read is still filling.
                if (isclose)
                {
                    CleanupExecution();
                }
            }

            yield break;
        }

        /// <summary>
        /// Reads the metric values from the device.
        /// </summary>
        /// <param name="metrics">An enumerable of metrics that will be read from the device.</param>
        /// <returns>A result for each one of the metrics read from the device.</returns>
        public IEnumerable<ReadMetricResult> InternalReadMetricValues(IEnumerable<ReadMetricRequest> metrics)
        {
            // For each metric specified
            foreach (ReadMetricRequest metric in metrics)
            {
                // If the operation has been cancelled, stop right here
                if (CancelRequested)
                {
                    // Cancellation is checked before each metric, so a metric already being read
                    // finishes and no partial result is yielded for the next one.
                    throw new OperationCanceledException();
                }

                // Log the retrieval of the metric value
                string modifier = "";
                if (!string.IsNullOrEmpty(metric.MetricModificatorValue))
                {
                    modifier = " with modifier '" + metric.MetricModificatorValue + "'";
                }

                // Log the reading of the metric
                __logger.Info(Messages.ReadingMetric, metric.Metric.GetSafeMetricName(), modifier);

                // Iterate over each result for the specified metric
                var isRead = false;
                // Every path leaves exactly one list here, so the loop below always has results to
                // yield; a failed read becomes a single unsuccessful result, not an exception.
                List<ReadMetricResult> results;
                try
                {
                    // Read cached value
                    var cached = GetCachedValue(metric.Metric, metric.MetricModificatorValue);
                    // A null cached value means a miss; an empty string is still a hit and skips
                    // the device read.
                    if (cached == null)
                    {
                        // Ask for the values from the device
                        results = (from c in InternalReadMetricValue(metric) select c).ToList();

                        // Process the do-metric-read call
                        DoMetricRead(results);
                    }
                    else
                    {
                        // Log the read of the metric
                        isRead = true;
                        __logger.Info(Messages.ReadingMetricFromCache, metric.Metric.GetSafeMetricName(), modifier);

                        // Create the result set from the cached values
                        results = (from c in Enumerable.Repeat(new ReadMetricResult(metric.Metric, true, cached, metric.MetricModificatorValue, 0, null), 1) select c).ToList();
                    }
                }
                catch (Exception ex)
                {
                    // The failure is wrapped as a result first so that IsFatalReadError can judge
                    // it; only fatal errors end the whole enumeration.
                    results = (from c in Enumerable.Repeat(new ReadMetricResult(metric.Metric, false, ex.Message, null, 0, ex), 1) select c).ToList();

                    // Check if this is a fatal error so that we stop the process immediately
                    if (IsFatalReadError(results.First()))
                    {
                        // A bare rethrow keeps the original stack trace and stops the remaining
                        // metrics from being read.
                        throw;
                    }

                    RefineReadErrorMessage(results.First());
                }

                // Iterate over each result set
                bool hastestedresult = false;
                // One request can yield several results, such as inner metrics of a composite, so
                // the root metric may appear among them, appear once, or not at all.
                foreach (ReadMetricResult result in results)
                {

                    // Check whether we're getting a result for our original set
                    if (ReferenceEquals(result.Metric, metric.Metric))
                    {
                        // We've hit the root
                        hastestedresult = true;
                    }

                    // Values served from the cache and failed reads are not cached; successful
                    // device values are cached under their own metric and modifier.
                    if (!isRead && result.Success)
                    {
                        // Cache the value from the device for future retrieval
                        CacheResultValue(result.Metric, result.Value, result.MetricModificatorValue);
                    }

                    // Set metric value to device
                    SetValueToDevice(result.Metric, result.Value, result.MetricModificatorValue);

                    // Return the read result
                    yield return result;
                }

                // If we're dealing with a composite metric and we haven't hit the root
                if (!hastestedresult && metric.Metric is CompositeDeviceMetric)
                {
                    // Set empty value to the device
                    // This is in-case the inner metric may be
                    // resolved, and the parent's won't
                    // be returned
                    SetValueToDevice(metric.Metric, string.Empty);
                }
            }

            yield break;
        }

        /// <summary>
        /// Reads the inner metric of a composite metric field and returns its results as the field's results.
        /// </summary>
        /// <param name="request">The request holding the composite metric field.</param>
        /// <returns>A result for the composite field for each result of its inner metric.</returns>
        private IEnumerable<ReadMetricResult> ReadSingleRequestValues(ReadMetricRequest request)
        {
            // Get the composite field
            var field = (CompositeMetricField)request.Metric;

            // Read the inner metric and hand its results over to the field
            foreach (ReadMetricResult result in ReadMetricValues(new[] { new ReadMetricRequest(field.FieldMetric, field.ModifierValue) }))
            {
                // Each inner result is re-tagged with the composite field and its modifier so
                // callers see the field they asked for, keeping success, value, index and
                // exception.
                yield return new ReadMetricResult(field, result.Success, result.Value, field.ModifierValue, result.OrdinalIndex, result.ExceptionObject);
            }
        }
        #endregion

        #region Writing
        /// <summary>
        /// Internal function to create a connection to the device, write metric values and eventually close the connection being made.
        /// </summary>
        /// <param name="metricValuePairs">The pairs for metrics and values to be wrote.</param>
        /// <param name="destroy">Forces to destroy the flash on the current device when setting enabled.</param>
        /// <returns>The result for writing the given metrics.</returns>
        public IEnumerable<WriteMetricResult> WriteMetricValues(IEnumerable<KeyValuePair<DeviceMetric, string>> metricValuePairs, bool destroy)
        {
            // Reset the cancellation request
            SetCancelRequested(false);

            // Prepare the execution
            bool isclose = !IsExecutionPrepared();
            // As in reading, only the call that prepared the execution cleans it up, so nested
            // writes share one connection.
            if (isclose)
            {
                PrepareExecution();
            }

            // Unlike reading, the cached values are not cleared after writing.
            try
            {
                // Iterate over each metric given
                foreach (WriteMetricResult result in InternalWriteMetricValues(metricValuePairs, destroy))
                {
                    yield return result;
                }
            }
            finally
            {
                // Dereference and close the connection
                if (isclose)
                {
                    CleanupExecution();
                }
            }

            yield break;
        }

        /// <summary>
        /// Writes the metric values to the device.
        /// </summary>
        /// <param name="metricValuePairs">The pairs for metrics and values for writing.</param>
        /// <param name="destroy">Forces to destroy the flash on the current device when setting enabled.</param>
        /// <returns>A result for each one of the metrics wrote from the device.</returns>
        public IEnumerable<WriteMetricResult> InternalWriteMetricValues(IEnumerable<KeyValuePair<DeviceMetric, string>> metricValuePairs, bool destroy)
        {
            foreach (KeyValuePair<DeviceMetric, string> pair in metricValuePairs)
            {
                // Throw an exception if the write operation has been cancelled
                if (CancelRequested)
                {
                    // A cancellation stops before the next pair is written; results already
                    // yielded stay valid.
                    throw new OperationCanceledException();
                }

                // Log the writing of the metric
                __logger.Info(JALVATRA.RadioTools.Constants.Messages.WritingMetric, pair.Key.GetSafeMetricName(), pair.Value);

                WriteMetricResult result;
                try
                {
                    // Internal operation to write the metric
                    result = InternalWriteMetricData(pair.Key, pair.Value, destroy);
                }
                catch (Exception ex)
                {
                    // A failed write becomes an unsuccessful result and the loop goes on with the
                    // next pair; no write error is treated as fatal.
                    result = new WriteMetricResult(pair.Key, false, ex.Message, ex);
                    RefineWriteErrorMessage(result);
                }
                yield return result;
            }

            yield break;
        }
        #endregion
    }
}
