using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Constants;

namespace JALVATRA.RadioTools.Devices.v2.Controllers
{
	/// <summary>
	/// Base object for interfacing with devices.  Primarily written for network-
	/// based devices that require controller command to be sent to control
	/// specific characteristics.
	/// </summary>
	public abstract class DeviceController<T> : DeviceController
		where T : GenericDevice
	{
		public DeviceController(T device)
		{
			//initialize
			Device = device;
			// Device is assigned first because the mapping context and the metric scan below both
			// read it.
			m_mappingContext = new MappingContext(Device);

			//add metric readers
			AddMetricReader(typeof(SetupMetric), ReadSetupMetric);
			// These are added after the base constructor has registered the common readers, so
			// they extend that table.
			AddMetricReader(typeof(PreviousValueMetric), ReadPreviousValueMetric);
			AddMetricReader(typeof(SameValueMetric), ReadSameValueMetric);

			//prepare to longer store an unlimited amount of previous values (decoupled from ModifiedValuesContainer, so the metrics may exist in any device)
			PreviousMetricValues = new Dictionary<DeviceMetric, string>();
			// Only base metrics that some PreviousValueMetric refers to get a slot.
			// SetValueToDevice records history only for metrics that have a slot, and duplicates
			// are skipped.
			foreach (DeviceMetric deviceMetric in Device.AllMetrics.OfType<PreviousValueMetric>().Select(previousValueMetric => previousValueMetric.BaseMetric))
			{
				if (!PreviousMetricValues.ContainsKey(deviceMetric))
				{
					// Null marks a slot that has no previous value yet. ReadPreviousValueMetric
					// reports this as Messages.NA.
					PreviousMetricValues.Add(deviceMetric, null);
				}
			}
		}

		/// <summary>
		/// Logical device object of interest.
		/// </summary>
		protected T Device { get; private set; }

		/// <summary>
		/// A cache of previously set values.
		/// </summary>
		protected Dictionary<DeviceMetric, string> PreviousMetricValues { get; private set; }

		protected MappingContext m_mappingContext { get; set; }

		/// <summary>
		/// Sets the value to device metric.
		/// </summary>
		/// <param name="metric">The metric.</param>
		/// <param name="value">The value.</param>
		protected override void SetValueToDevice(DeviceMetric metric, string value, string metricModificatorValue)
		{
			//check for previous value generation support
			if (PreviousMetricValues.ContainsKey(metric))
			{
				//store the previous value (will be different from set value in some modes?)
				PreviousMetricValues[metric] = Device[metric];
			}

			//default for validation
			//may be overriden in derived class(es)
			Device.SetValue(metric, value, metricModificatorValue);
		}


		/// <summary>
		/// Reads the value for the specified metric from the device.  Derived classes
		/// should override this method to return the correct values.
		/// These reads do not pass the metric to be read to avoid recursion/infinite loops.
		/// </summary>
		/// <param name="metric">Metric whose value is to be read.</param>
		/// <returns>The value that was assigned.</returns>
		/// <exception cref="IndexOutOfRangeException">If the specified metric is not
		/// supported.</exception>
		protected virtual string ReadSetupMetric(DeviceMetric metric)
		{
			return Device[metric];
		}

		protected virtual string ReadSameValueMetric(DeviceMetric metric)
		{
			SameValueMetric sm = ((SameValueMetric)metric);

			// Reads the source metric's stored value on the device, not the metric passed in.
			return Device[sm.SourceMetric];
		}

		protected virtual string ReadPreviousValueMetric(DeviceMetric metric)
		{
			PreviousValueMetric pm = ((PreviousValueMetric)metric);

			decimal previousValue;
			// A missing slot, no history yet or a non-numeric stored value all give Messages.NA.
			// Parsing uses the current culture.
			if (!PreviousMetricValues.ContainsKey(pm.BaseMetric) || PreviousMetricValues[pm.BaseMetric] == null || 
				!decimal.TryParse(PreviousMetricValues[pm.BaseMetric], out previousValue))
			{
				return Messages.NA;
			}

			//make sure we don't have a divide by zero... 
			if (previousValue == 0.0m)
			{
				return Messages.NA;
			}

			decimal currentValue;
			if (Device[pm.BaseMetric] == null || !decimal.TryParse(Device[pm.BaseMetric], out currentValue))
			{
				return Messages.NA;
			}

			// Percent change relative to the previous value. For previous 50 and current 60:
			// 60/50*100-100 = 20.0, and the result is "50&20.0".
			decimal percent = currentValue/previousValue*100 - 100;

			//return the previous value and the percentage as a string
			return String.Format("{0}&{1}", previousValue, percent);
		}

		/// <summary>
		/// Reads the metric values from the device, skipping metrics whose
		/// configuration condition is not met.
		/// </summary>
		/// <param name="targetMetrics">Metrics to be read.</param>
		/// <returns>Read metric results with read status.</returns>
		protected override IEnumerable<ReadMetricResult> InternalReadMetricValues(IEnumerable<ReadMetricRequest> targetMetrics)
		{
			//filter out metric that don't meet configuration condition(s) per metric
			//so that things like DeviceStreet, which is not available to certain devices... doesn't cause errors during readouts
			return base.InternalReadMetricValues(targetMetrics.Where(request => request.Metric.ConditionPassed(Device)));
		}

		protected override IEnumerable<ReadMetricResult> InternalReadMetricValue(ReadMetricRequest readRequest)
		{
            // The base returns an already materialized list, or null when no reader applies.
            IEnumerable<ReadMetricResult> targetMetricReadOut = base.InternalReadMetricValue(readRequest);
            if(targetMetricReadOut == null)
            {
                throw new Exception(string.Format("No applicable way to read metric of type {0} found. Metric has not been assigned a reading, metric group, or generation mechanism.",
                    readRequest.Metric.ToString()));
            }

            foreach (var readResult in targetMetricReadOut)
            {
                //custom value mapper handling - pre-handling phase
                MetricMetadata readMetadata = GenericDevice.GetMetricMetadata(readResult.Metric);
                // Only metrics with a nonzero TargetPage go through value mapping. A failed read
                // replaces its value, such as the error text, with Messages.NA.
                if (readMetadata.TargetPage != 0)
                {
                    readResult.Value = !readResult.Success ? Messages.NA : ProcessMetricDataValue(readResult.Metric, readMetadata, readResult.Value);
                }

                yield return readResult;
            }
        }

        protected override WriteMetricResult InternalWriteMetricData(DeviceMetric targetMetric, string value, WriteMetricSettings settings)
        {
            MetricMetadata writeMetadata = GenericDevice.GetMetricMetadata(targetMetric);
            // Uses the explicit mapper from the metadata when one is set, otherwise the type-based
            // default.
            IValueMapper valueMapper = writeMetadata.ValueMapper ?? GetDefaultValueMapper(targetMetric, writeMetadata);

            //convert to target data pre-value(indexM, to user output) - user data-to-device data mapping
            string dataValue = valueMapper.ConvertToData(value, m_mappingContext);

            //do the write
            WriteMetricResult result = base.InternalWriteMetricData(targetMetric, dataValue, settings);

            //post process the metric value if needed (upm to indexM) - device data-to-user output mapping
            if (result.Success && writeMetadata.TargetPage != 0)
            {
                // Formats the written device value back into user form for the result.
                result.Value = valueMapper.FormatValue(result.Value, m_mappingContext);

                //re-read or validate to ensure that the value was properly set...
                if (settings.RereadWrittenValue || settings.CheckWrittenValue)
                {
                    // Gives the device time to apply the write before the verification read.
                    Thread.Sleep(500);
                    // This reads directly, bypassing the condition filter and the MetricRead
                    // event. It is already mapped, so it compares against the user-form value.
                    ReadMetricResult reRead = InternalReadMetricValue(new ReadMetricRequest(targetMetric)).FirstOrDefault();

                    //will throw the base exception if no re-read result is found(that way it still overwrites on error re-write...)
                    if (reRead == null)
                    {
                        throw new Exception("Odd behavior, no validation re-read result found after writing metric.");
                    }
                    //added : don't allow to pass if we were not able to read the written metric (fix for the next if to properly run!!!)
                    if (!reRead.Success)
                    {
                        // A failed re-read fails the write, using the original exception when
                        // there is one.
                        throw reRead.ExceptionObject ?? new Exception(reRead.Value);
                    }

                    //check if the re-read produced a value different from what we intended to set
                    if (settings.CheckWrittenValue && reRead.Value != value)
                    {
                        throw new Exception(string.Format("Re-read after writing metric produced different value {0} vs. {1}.",
                            reRead.Value, value));
                    }

                    //use the re-read value 
                    result.Value = reRead.Value;
                }

                //set the value all setup metrics that are set internally (in the app)
                Device.SetValue(result.Metric, result.Value, null);
            }
            return result;
        }

        protected virtual IValueMapper GetValueMapper(DeviceMetric metric, MetricMetadata metadata)
        {
            return metadata.ValueMapper ?? GetDefaultValueMapper(metric, metadata);
        }

		protected virtual string ProcessMetricDataValue(DeviceMetric metric, MetricMetadata metadata, string value)
        {
            return GetValueMapper(metric, metadata).FormatValue(value, m_mappingContext);
        }

        /// <summary>
        /// Boolean metrics get a boolean mapper. Every other value type passes through the default
        /// mapper.
        /// </summary>
        public virtual IValueMapper GetDefaultValueMapper(DeviceMetric targetMetric, MetricMetadata metadata)
        {
            if (metadata.ValueType == MetricValueType.Boolean)
            {
                return new BooleanValueMapper();
            }

            //return a generic deformatting mapper that returns no formatting
            return new DefaultValueMapper2();
        }
    }
}
