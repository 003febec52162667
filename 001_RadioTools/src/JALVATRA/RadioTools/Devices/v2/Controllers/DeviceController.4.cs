/*
 * Streams metric writes and reads through a controller session: each public method clears the
 * cancel flag and prepares execution only when nothing is prepared yet. In a finally block it
 * cleans up only what it prepared itself, so a call nested in an outer session leaves that session
 * open. Being iterators, none of this runs until the caller starts enumerating. The internal loops
 * turn per-metric failures into unsuccessful results, so one bad metric does not stop the rest.
 * Reads also go through a value cache that is filled from fresh successes and cleared when the
 * public read ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Configuration;
using JALVATRA.RadioTools.Configuration.Context;
using JALVATRA.RadioTools.CrossCutting.Extensions;
using JALVATRA.RadioTools.Devices.v2.Actions;
using JALVATRA.RadioTools.Devices.v2.Controllers.Operations;
using JALVATRA.RadioTools.SimpleInjectorProvider;

namespace JALVATRA.RadioTools.Devices.v2.Controllers
{
    /// <summary>
    /// Base controller allowing to communicate with devices
    /// </summary>
    public abstract partial class DeviceController
    {
        /// <summary>
        /// Writes multiple metric value to the device
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        [Logged(Categories.UserAction)]
        public virtual IEnumerable<WriteMetricResult> WriteMetricValues(IDictionary<DeviceMetric, string> inputs, IProgress<int> progress)
        {
            SetCancelRequested(false);
            // True only when this call did the preparing, which makes it responsible for cleanup.
            bool cleanupRequired = !IsExecutionPrepared();
            if (cleanupRequired)
                PrepareExecution();

            try
            {
                foreach (var result in InternalWriteMetricValues(inputs, progress))
                {
                    yield return result;
                }
            }
            finally
            {
                // The finally runs when enumeration completes or throws, or when the caller
                // disposes the enumerator early, for example by breaking out of foreach.
                if (cleanupRequired)
                    CleanupExecution();
            }
        }

        /// <summary>
        /// Writes each metric value to the device
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        protected virtual IEnumerable<WriteMetricResult> InternalWriteMetricValues(IDictionary<DeviceMetric, string> inputs, IProgress<int> progress)
        {
            foreach (var input in inputs)
            {
                // Cancellation is checked only between metrics, so a write already in progress
                // finishes; the exception ends enumeration and triggers the caller's cleanup.
                if (CancelRequested)
                    throw new OperationCanceledException();

                __logger.Info(cb.qz(95291019), input.Key.GetSafeMetricName(), input.Value);
                WriteMetricResult metricResult;
                try
                {
                    metricResult = InternalWriteMetricData(input.Key, input.Value, progress);
                }
                catch (Exception ex)
                {
                    // A failure becomes an unsuccessful result carrying the exception, so the
                    // remaining inputs are still written.
                    metricResult = new WriteMetricResult(input.Key, false, ex.Message, ex);
                    RefineWriteErrorMessage(metricResult);
                }
                yield return metricResult;
            }
        }

        /// <summary>
        /// Reads multiple metric from the device
        /// </summary>
        /// <param name="inputs"></param>
        /// <returns></returns>
        [Logged(Categories.UserAction)]
        public virtual IEnumerable<ReadMetricResult> ReadMetricValues(IEnumerable<TableMetricDefinition> inputs)
        {
            SetCancelRequested(false);
            bool cleanupRequired = !IsExecutionPrepared();
            if (cleanupRequired)
                PrepareExecution();

            try
            {
                foreach (var result in InternalReadMetricValues(inputs))
                {
                    yield return result;
                }
            }
            finally
            {
                // The cache is cleared at the end of every call, whether or not this call prepared
                // execution, so values cached during this read are not reused by a later call.
                ClearCachedValues();
                if (cleanupRequired)
                    CleanupExecution();
            }
        }

        /// <summary>
        /// Reads each metric from the device or from the cache
        /// </summary>
        /// <param name="inputs"></param>
        /// <returns></returns>
        protected virtual IEnumerable<ReadMetricResult> InternalReadMetricValues(IEnumerable<TableMetricDefinition> inputs)
        {
            foreach (var input in inputs)
            {
                if (CancelRequested)
                    throw new OperationCanceledException();

                __logger.Info(cb.qz(95290695), input.Metric.GetSafeMetricName(), !string.IsNullOrEmpty(input.MetricModificatorValue) ? cb.qz(95290611) + input.MetricModificatorValue + cb.qz(95310081) : string.Empty);
                bool useCachedValue = false;
                List<ReadMetricResult> resultValues;
                try
                {
                    // The lookup is keyed on metric plus modifier value; null means a miss and
                    // triggers a device read.
                    var cachedValue = GetCachedValue(input.Metric, input.MetricModificatorValue);
                    if (cachedValue == null)
                    {
                        // ToList forces the whole read to run inside the try, so its failures are
                        // caught here instead of while yielding.
                        resultValues = InternalReadMetricValue(input).ToList();
                        DoMetricRead(resultValues);
                    }
                    else
                    {
                        useCachedValue = true;
                        __logger.Info(cb.qz(95290726), input.Metric.GetSafeMetricName(), !string.IsNullOrEmpty(input.MetricModificatorValue) ? cb.qz(95290611) + input.MetricModificatorValue + cb.qz(95310081) : string.Empty);
                        resultValues = new[] { new ReadMetricResult(input.Metric, true, cachedValue, input.MetricModificatorValue, 0) }.ToList();
                    }
                }
                catch (Exception ex)
                {
                    resultValues = new[] { new ReadMetricResult(input.Metric, false, ex.Message, exceptionObject: ex) }.ToList();
                    // Fatal errors are rethrown and end the whole enumeration; other errors become
                    // a failed result with a refined message.
                    if (IsFatalReadError(resultValues.First()))
                        throw;

                    RefineReadErrorMessage(resultValues.First());
                }

                bool metricFoundFromResult = false;
                // One input can return several results; metricFoundFromResult records whether the
                // requested metric itself was among them.
                foreach (var resultValue in resultValues)
                {
                    if (resultValue.Metric == input.Metric)
                        metricFoundFromResult = true;

                    // Only fresh successful reads are cached, so a cache hit is never written
                    // back.
                    if (!useCachedValue && resultValue.Success)
                        CacheResultValue(resultValue.Metric, resultValue.Value, resultValue.MetricModificatorValue);

                    if (resultValue.Success)
                        SetValueToDevice(resultValue.Metric, resultValue.Value, resultValue.MetricModificatorValue);

                    yield return resultValue;
                }

                // A composite metric that produced no result for itself is given an empty value on
                // the device.
                if (!metricFoundFromResult && input.Metric is CompositeDeviceMetric)
                {
                    SetValueToDevice(input.Metric, string.Empty, null);
                }
            }
        }

        /// <summary>
        /// Table read
        /// </summary>
        /// <param name="tableDefinition"></param>
        /// <returns></returns>
        [Logged(Categories.UserAction)]
        public virtual IEnumerable<ReadMetricResult> ReadMetricValues(TableMetricDefinition tableDefinition)
        {
            // The cast requires the table definition to hold a CompositeMetricField; any other
            // metric throws InvalidCastException once enumeration starts.
            var tableMetric = (CompositeMetricField)tableDefinition.Metric;
            foreach (var resultValue in ReadMetricValues(new ReadMetricRequest(tableMetric.FieldMetric, tableMetric.ModifierValue)))
            {
                // Each field result is rewrapped under the table metric and its modifier value,
                // keeping success, value, ordinal index and exception.
                yield return new ReadMetricResult(tableMetric, resultValue.Success, resultValue.Value, tableMetric.ModifierValue, resultValue.OrdinalIndex, resultValue.ExceptionObject);
            }
        }
    }
}
