using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using JALVATRA.RadioTools.Utilities;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using NLog;

namespace JALVATRA.RadioTools.Devices.v2.Controllers
{
	/// <summary>
	/// Base object for interfacing with devices.  Primarily written for network-based
	/// devices that require controller command to be sent to control specific
	/// characteristics (i.e. - device metrics).
	/// </summary>
	public abstract class DeviceController : object
	{
		

		#region Protected Members

		/// <summary>
		/// Logger object for logging debug/warning/error messages.
		/// </summary>
		protected static readonly Logger __logger = LogManager.GetLogger("JALVATRA.RadioTools.Devices.v2.Controllers.DeviceController");
		
		private Dictionary<Type, Func<ReadMetricRequest, IEnumerable<ReadMetricResult>>> ReadersByType;
		private Dictionary<Type, Action<DeviceMetric, string>> WritersByType;

		/// <summary>
		/// Stores the list of cached result values for each metric read for
		/// optimization purposes.  Some devices are slow and may require
		/// getting a value more than once for different operations.
		/// </summary>
		private Dictionary<DeviceMetric, Dictionary<string, string>> CachedValues = new Dictionary<DeviceMetric, Dictionary<string, string>>();

		/// <summary>
		/// Maps device class names to their associated controller class type names
		/// </summary>
		private static Dictionary<Type, Type> ControllerTypes = new Dictionary<Type, Type>();


		/// <summary>
		/// Runs once per AppDomain before any controller is created, so every concrete device type
		/// in this assembly is mapped before Create is first called.
		/// </summary>
		static DeviceController()
		{
			//initialize
			Assembly assembly = Assembly.GetExecutingAssembly();
			// A concrete device without a usable controller (GenericDevice itself) is left
			// unregistered; Create throws for it.
			RegisterDevicesFromAssembly(assembly);
		}

		/// <summary>
		/// Common readers are registered here, before derived constructors run, so a derived class
		/// that registers the same metric type replaces these entries.
		/// </summary>
		public DeviceController()
		{
			ReadersByType = new Dictionary<Type, Func<ReadMetricRequest, IEnumerable<ReadMetricResult>>>();
			WritersByType = new Dictionary<Type, Action<DeviceMetric, string>>();

			//add common metric readers
			AddMetricReader(typeof(FunctionMetric), ReadFunctionMetric);
			AddMetricReader(typeof(ConstantMetric), ReadConstantMetric);
			AddMetricReader(typeof(CustomMetric), ReadCustomMetric);
			// CompositeMetricField is mapped to a reader that yields nothing, so such fields
			// produce an empty result list rather than null, and no "no reader" exception is
			// raised.
			AddMetricReader(typeof(CompositeMetricField), ReadSingleRequestValues);
		}

		/// <summary>
		/// Only concrete GenericDevice classes that resolve to a controller are registered.
		/// </summary>
		static void RegisterDevicesFromAssembly(Assembly assembly)
		{
			//register all GenericDevice-implementing classes and their corresponding controllers
			assembly.GetTypes().
				Where(type => type.IsClass).
				Where(type => !type.IsAbstract).
				Where(type => typeof(GenericDevice).IsAssignableFrom(type)).
				ToList().
				ForEach(type => TryRegisterController(type, assembly, false));
		}

		/// <summary>
		/// Resolution order: a concrete controller whose base type's only generic argument is
		/// exactly this device type, then the dynamic default, then the SNMP default. Otherwise it
		/// returns false, or throws when exceptionIfNotFound is true.
		/// </summary>
		static bool TryRegisterController(Type deviceType, Assembly mainAssembly, bool exceptionIfNotFound = true)
		{
			//concrete device-specific validated module controller
			bool isDynamicDevice = typeof(DynamicSnmpDevice).IsAssignableFrom(deviceType);

			// The XOR keeps the kinds apart. Dynamic devices only match controllers implementing
			// IDynamicDeviceController, and non-dynamic devices only match controllers that do
			// not.
			foreach (Type type in (mainAssembly ?? deviceType.Assembly).GetTypes().Where(type => type.IsClass && !type.IsAbstract && typeof(DeviceController).IsAssignableFrom(type) &&
				!(isDynamicDevice ^ typeof(IDynamicDeviceController).IsAssignableFrom(type))))
			{
				//the type to look for; concrete corresponding subclass
				Type[] types = type.BaseType.GetGenericArguments();

				// The match is on the exact type, so a controller written for a base device class
				// is not picked up for its subclasses.
				if (types.Length == 1 && types[0] == deviceType)
				{
					RegisterDeviceClass(deviceType, type);
					return true;
				}
			}

			//check if we should create the default
			if (typeof(DynamicSnmpDevice).IsAssignableFrom(deviceType))
			{
				// The dynamic check comes before the SnmpDevice check, so a device that satisfies
				// both gets the dynamic controller.
				Type controllerType = typeof(DynamicSnmpDeviceController<>).MakeGenericType(deviceType);
				RegisterDeviceClass(deviceType, controllerType);
				return true;
			}

			if (typeof(SnmpDevice).IsAssignableFrom(deviceType))
			{
				Type controllerType = typeof(SnmpDeviceController<>).MakeGenericType(deviceType);
				RegisterDeviceClass(deviceType, controllerType);
				return true;
			}

			if (exceptionIfNotFound)
			{
				throw new InvalidOperationException("No specific or generic(dynamic) device controller has been implemented for device " + deviceType.FullName + ".");
			}

			return false;
		}

		/// <summary>
		/// Registers the device class with its associated controller.s
		/// </summary>
		public static void RegisterDeviceClass(Type deviceClassType, Type controllerClassType)
		{
			//register controller class for device
			ControllerTypes.Add(deviceClassType, controllerClassType);
		}

		/// <summary>
		/// Creates the controller for the given device object.
		/// </summary>
		public static DeviceController Create(GenericDevice device)
		{
			// The lookup uses the runtime type exactly. A subclass of a registered device without
			// its own registration is not found.
			Type deviceControllerType;
			if(!ControllerTypes.TryGetValue(device.GetType(), out deviceControllerType))
			{
				throw new Exception("Unable to create associated device controller for device type '" + device.GetType().ToString());
			}

			// The controller type must have a public constructor taking the device, or
			// CreateInstance throws.
			return (DeviceController)Activator.CreateInstance(deviceControllerType, device);
		}

		#endregion

		/// <summary>
		/// Used by the controller to tell any listeners that the device has
		/// completed a read of the specified metrics.
		/// </summary>
		public event EventHandler<MetricReadEventArgs> MetricRead;


		/// <summary>
		/// Flag used to track whether a cancellation has been requested.
		/// </summary>
		private bool cancelRequested;

		/// <summary>
		/// Used to tell the device whether it is to cancel execution.
		/// </summary>
		public bool CancelRequested
		{
			get { return cancelRequested; }
			private set { cancelRequested = value; }
		}


		/// <summary>
		/// Requests the device to stop execution at its next available opportunity.
		/// </summary>
		public void RequestCancellation()
		{
			CancelRequested = true;
		}


		/// <summary>
		/// Reads the current value of the specified metrics from the
		/// physical device.
		/// </summary>
		/// <param name="targetMetrics">Enumerable containing the metrics to read.</param>
		public IEnumerable<ReadMetricResult> ReadMetricValues(IEnumerable<ReadMetricRequest> targetMetrics)
		{
			// The method body runs lazily, so nothing is written or read until the caller
			// enumerates the result.
			Console.WriteLine("--- Reading device metrics ---");


			//iterate over metrics of interest
		    foreach (ReadMetricRequest readRequest in targetMetrics)
		    {
                //read the value for the metric
		        var readResults = InternalReadMetricValue(readRequest);

                //result column
                if(readResults == null)
                {
                    // This is raised during enumeration, after results for earlier requests have
                    // already been yielded.
                    throw new Exception(string.Format("No appropriate metric-reading function could be found for metric "
                        + "'{0}'.", readRequest.Metric.ToString()));
                }

		        foreach (var readResult in readResults)
		        {
                    yield return readResult;
                }
		    }
		}

		/// <summary>
		/// Reads the current value of the specified metric from the
		/// physical device.
		/// </summary>
		/// <param name="targetMetric">The metric to read.</param>
		public IEnumerable<ReadMetricResult> ReadMetricValues(ReadMetricRequest targetMetric)
		{
			return ReadMetricValues(new List<ReadMetricRequest> {targetMetric});
		}

		public ReadMetricResult ReadMetricSingleValue(DeviceMetric targetMetric)
		{
			// First throws InvalidOperationException if the reader returned no result for this
			// exact metric, such as an empty composite read.
			return ReadMetricValues(new List<ReadMetricRequest>() { new ReadMetricRequest(targetMetric) }).Where(metric => metric != null && metric.Metric == targetMetric).First();
		}

		/// <summary>
		/// Writes the metric values to the connected device.
		/// </summary>
		/// <param name="metricValues">Metric-value combination to write.</param>
		/// <param name="settings">Settings used to specify read/write behavior.</param>
		public IEnumerable<WriteMetricResult> WriteMetricValues(IDictionary<DeviceMetric, string> metricValues, WriteMetricSettings settings)
		{
			//by default, just a single attempt per metric
			settings.MaxRetries = settings.MaxRetries <= 0 ? 1 : settings.MaxRetries;

			//write all of the metric values to the physical device
			foreach (WriteMetricResult writeResult in InternalWriteMetricValues(metricValues, settings))
			{
				yield return writeResult;
			}
		}

		public WriteMetricResult WriteMetricValues(DeviceMetric targetMetric, string dataValue, WriteMetricSettings settings)
		{
			return WriteMetricValues(new Dictionary<DeviceMetric, string> { { targetMetric, dataValue } }, settings).First();
		}


		#region Test Connection

		/// <summary>
		/// Tests the connection to the device.
		/// </summary>
		/// <returns>True if the local device is able to retrieve the serial number locally.
		/// False otherwise.</returns>
		public bool TestConnection(out string message)
		{
		    // Clears any earlier cancellation so that a stale request does not abort this test.
		    CancelRequested = false;

			// True means execution was not prepared yet, so this call owns the setup and must undo
			// it. An already prepared session is left as it was.
			bool prepared = !IsExecutionPrepared();

			//for legacy code
			try
			{
				if (prepared)
				{
					PrepareExecution();
				}

				//check if we are able to communicate - blocking call
				return InternalTestConnection(out message);
			}
			finally
			{
				// Cleanup runs even when the test throws, but only for a session this method
				// opened itself.
				if (prepared)
				{
					CleanupExecution();
				}
			}
		}

		/// <summary>
		/// Tests the connection to the device.
		/// </summary>
		/// <returns>True if the local device is able to retrieve the serial number locally.
		/// False otherwise.</returns>
		public bool TestConnection()
		{
			string message;
			return TestConnection(out message);
		}

		/// <summary>
		/// Performs the actual connection test against the device.
		/// </summary>
		protected abstract bool InternalTestConnection(out string message);

		#endregion


		#region Execution & Communication Methods

		/// <summary>
		/// Prepares the device for execution, should be called before any test/readout/handling calls...
		/// </summary>
		public virtual void PrepareExecution()
		{
			CancelRequested = false;
		}

		/// <summary>
		/// Returns whether the connection has been successfully verified.
		/// </summary>
		public abstract bool IsExecutionPrepared();

		/// <summary>
		/// Ends execution and cleans up any resources previously in use.  
		/// Can be called mulitple times, but only the first will have an effect.
		/// </summary>
		public abstract void CleanupExecution();

		#endregion

		#region Metric Reading/Writing Methods


		/// <summary>
		/// Wraps a simple string reader so that it fits the request/result table. With
		/// handleExceptions, a thrown exception becomes a failed result instead of propagating.
		/// </summary>
		protected void AddMetricReader(Type metricType, Func<DeviceMetric, string> readerFunction, bool handleExceptions = false)
		{
			ReadersByType[metricType] = CreateReadWrapperFunction(readerFunction, handleExceptions);
		}

		protected void AddMetricReader(Type metricType, Func<ReadMetricRequest, IEnumerable<ReadMetricResult>> readerFunction)
		{
			// Registering the same metric type again replaces the earlier reader.
			ReadersByType[metricType] = readerFunction;
		}

		protected void AddMetricWriter(Type metricType, Action<DeviceMetric, string> writerAction)
		{
			WritersByType[metricType] = writerAction;
		}



		/// <summary>
		/// Gets the cached values for the metric.
		/// </summary>
		/// <param name="metric">The metric.</param>
		/// <param name="metricModifier"></param>
		/// <returns>The cached value or NULL if none exists.</returns>
		protected string GetCachedValue(DeviceMetric metric, string metricModifier = null)
		{
			// A null modifier and DEFAULT_KEY share one cache slot.
			metricModifier = metricModifier ?? Messages.DEFAULT_KEY;
			//check for cached value and return
			return CachedValues.ContainsKey(metric) && CachedValues[metric].ContainsKey(metricModifier) ? 
				CachedValues[metric][metricModifier] : null;
		}

		/// <summary>
		/// Caches the result value(s) for the given metric.
		/// </summary>
		/// <param name="metric">The metric.</param>
		/// <param name="value">The value.</param>
		/// <param name="metricModifier"></param>
		protected void CacheResultValue(DeviceMetric metric, string value, string metricModifier = null)
		{
			metricModifier = metricModifier ?? Messages.DEFAULT_KEY;
			if (!CachedValues.ContainsKey(metric))
			{
				CachedValues[metric] = new Dictionary<string, string>();
			}

			// Overwrites any earlier value for the same metric and modifier.
			CachedValues[metric][metricModifier] = value;
		}

		/// <summary>
		/// Clears the cached values.
		/// </summary>
		protected void ClearCachedValues()
		{
			CachedValues.Clear();
		}


		#endregion


		#region Write Methods

		protected virtual IEnumerable<WriteMetricResult> InternalWriteMetricValues(IDictionary<DeviceMetric, string> metricValues, WriteMetricSettings settings)
		{
			//iterate over all metric values and write them
			foreach (DeviceMetric key in metricValues.Keys)
			{
                //write metric value to the device with validation/re-read capabilities
                yield return InternalWriteMetricData(key, metricValues[key], settings);
			}
		}


		protected abstract void SetValueToDevice(DeviceMetric metric, string value, string metricModificatorValue);
		
		#endregion

		#region Read Methods (Standard / Custom)

		/// <summary>
		/// API call to read metric value(s) given existing metric metadata
		/// </summary>
		/// <param name="targetMetrics"></param>
		/// <returns></returns>
		protected virtual IEnumerable<ReadMetricResult> InternalReadMetricValues(IEnumerable<ReadMetricRequest> targetMetrics)
		{
			//read all of the metric values from the physical device
			foreach (var target in targetMetrics)
			{
				// Each target is read in full before moving on, and results are yielded in request
				// order.
				foreach (var sub in InternalReadMetricValue(target))
					yield return sub;
			}
		}

		/// <summary>
		/// Determines whether the given read result represents a fatal read error.
		/// </summary>
		protected virtual bool IsFatalReadError(ReadMetricResult result)
		{
			return false;
		}

		#region Common Metric Reads

		protected virtual string ReadFunctionMetric(DeviceMetric metric)
		{
			//check if the current date and time were requested
			return ((FunctionMetric)metric).Function == FunctionMetric.FunctionType.Timestamp ? DateUtils.GetCurrentTimeString() : null;
		}

		protected virtual string ReadConstantMetric(DeviceMetric metric)
		{
			return ((ConstantMetric)metric).Value;
		}

		protected virtual string ReadCustomMetric(DeviceMetric metric)
		{
			return ((CustomMetric)metric).Name;
		}


		#endregion

		/// <summary>
		/// Reads one request and returns its first result, or null.
		/// </summary>
		protected ReadMetricResult ReadMetric(ReadMetricRequest readRequest)
		{
			return InternalReadMetricValue(readRequest)?.FirstOrDefault();
		}

		private IEnumerable<ReadMetricResult> ReadSingleRequestValues(ReadMetricRequest readRequest)
		{
			//not implimented in base class
			yield break;
		}

		/// <summary>
		/// Called internally to read a single metric value from the device using other
		/// internal read methods (standard & custom).
		/// </summary>
		/// <param name="readRequest">Metric to be read.</param>
		/// <returns>Read single metric result with read status.</returns>
		protected virtual IEnumerable<ReadMetricResult> InternalReadMetricValue(ReadMetricRequest readRequest)
		{
			Func<ReadMetricRequest, IEnumerable<ReadMetricResult>> function = null;

			//check standard read functions table
			Type metricType = readRequest.Metric.GetType();
			// First step of the lookup: an exact type match.
			if (ReadersByType.ContainsKey(metricType))
			{
				function = ReadersByType[metricType];
			}

			//only if no known metric reader was found for the direct type, 
			//check if the base class is IMetricGroup<>, an generic group device
			if (function == null && metricType.IsGenericType)
			{
				// For a generic metric type without its own reader, the immediate base type is
				// tried instead.
				metricType = metricType.BaseType;
			}

			if (ReadersByType.ContainsKey(metricType))
			{
				function = ReadersByType[metricType];
			}

			//only if no known metric reader was found for the direct type, 
			//check if the base class is a metric group, register specific readers for each derived metric group type
			if(function == null)
			{
				// The last step takes the first registered type the metric derives from.
				// Dictionary key order decides which one wins if several match.
				Type knownMetricType = ReadersByType.Keys.FirstOrDefault(t => t.IsAssignableFrom(metricType));
				if (knownMetricType != null)
				{
					function = ReadersByType[knownMetricType];
				}
			}
			
			// ToList runs the reader at once, so device reads happen here rather than when the
			// caller enumerates. Null means no reader was found.
			return (function == null) ? null : function(readRequest).ToList();
		}

		#endregion


		#region Write Methods

		/// <summary>
		/// Implementation to perform the actual work of writing a metric value to the device.
		/// </summary>
		/// <param name="targetMetric">Metric to be written.</param>
		/// <param name="value">Value of the metric to write.</param>
		/// <param name="settings">Settings used to specify write behavior.</param>
		/// <returns>Read metric result for the write operation.</returns>
		protected virtual WriteMetricResult InternalWriteMetricData(DeviceMetric targetMetric, string value, WriteMetricSettings settings)
		{
			Type type = targetMetric.GetType();

			//check if the writer table contains the tagetMetric's type
			if(WritersByType.ContainsKey(type))
			{
				// MaxRetries counts total attempts. With 3, the writer runs at most three times,
				// and the exception from the last attempt is rethrown.
				for(int i = settings.MaxRetries; i > 0; --i)
				{
					try
					{
						//write the metric value to the device
						WritersByType[type](targetMetric, value);

						//create a new result (no exception)
						return new WriteMetricResult(targetMetric, true, value);
					}
					catch(Exception e)
					{
						// Failures before the last attempt are only logged at debug level and then
						// retried.
						__logger.Debug(e, "Failed to write value to {0}.",  targetMetric.Name);
						// On the final attempt the original exception propagates with its stack
						// trace intact.
						if (i <= 1)
						{
							throw;
						}
					}
				}
			}

			//unable to find valid metric writer action
			throw new Exception(string.Format("Writing  '{0}' is not currently supported.", targetMetric));
		}

		/// <summary>
		/// Refines the read error messages to be more user friendly and descriptive.
		/// </summary>
		/// <param name="result">Read result to refine.</param>
		protected virtual void RefineReadErrorMessage(ReadMetricResult result)
		{
			//handle exceptions on specific metrics
			if (result.Success || result.ExceptionObject == null)
			{
				return;
			}
		
			else if (result.ExceptionObject is TimeoutException)
			{
				result.Value = Messages.TIMEOUT;
			}
		}

		/// <summary>
		/// Refines the write error messages to be more user friendly and descriptive.
		/// </summary>
		/// <param name="result">Write result to refine.</param>
		protected virtual void RefineWriteErrorMessage(WriteMetricResult result)
		{
			//handle exceptions on specific metrics
			if (result.Success || result.ExceptionObject == null)
			{
				return;
			}

			else if (result.ExceptionObject is TimeoutException)
			{
				result.Value = Messages.TIMEOUT;
			}
		}
		#endregion

		protected static Func<ReadMetricRequest, IEnumerable<ReadMetricResult>> CreateReadWrapperFunction(Func<DeviceMetric, string> simpleReadFunction, bool handleExceptions)
		{
			Func<ReadMetricRequest, IEnumerable<ReadMetricResult>> func = (request) =>
			{
				//we will support returning more than one reading result
				var result = new List<ReadMetricResult>();

				try
				{
					string value = simpleReadFunction(request.Metric);
					// A null value adds a null entry to the result list, not a failed result.
					result.Add(value != null ? new ReadMetricResult(request.Metric, true, value) : null);
				}
				catch (Exception e)
				{
					if (handleExceptions)
						result.Add(new ReadMetricResult(request.Metric, false, e.ToString(), e));
					else
						throw;
				}

				return result;
			};

			return func;
		}

		/// <summary>
		/// Notifies the listeners of a completed metric read.
		/// </summary>
		/// <param name="result">The read results.</param>
		protected void DoMetricRead(IEnumerable<ReadMetricResult> result)
		{
		    try
		    {
		        // A listener that throws does not break the read. Its exception is logged and
		        // swallowed.
		        MetricRead?.Invoke(this, new MetricReadEventArgs(result));
		    }
		    catch (Exception e)
		    {
                __logger.Debug(e, "Ignoring MetricRead event error.");
            }
		}
	}
}
