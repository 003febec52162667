#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Serialization;
using JALVATRA.RadioTools.Utilities;
using static JALVATRA.RadioTools.Common.DeviceCustomizationFile;

#endregion

namespace JALVATRA.RadioTools.Devices.v2 {
	public partial class GenericDevice {
		public const string CONNECTIONTYPE_NETWORK = "Network";
		public const string CONNECTIONTYPE_SERIAL = "COM";

		public const string RELATIONSHIP_MASTER = "Master";
		public const string RELATIONSHIP_REMOTE = "Remote";
		public const string RELATIONSHIP_SAF = "SAF";
		/// <summary>
		/// Metric metadata is built once per concrete device type and then shared by all instances.
		/// See GetDeviceMetricsMetadata.
		/// </summary>
		private static IDictionary<Type, IDictionary<DeviceMetric, MetricMetadata>> MetadataCacheByType = new Dictionary<Type, IDictionary<DeviceMetric, MetricMetadata>>();

		/// <summary>
		/// A generic device vendor name to be used when there's no matching device class
		/// </summary>
		public const string GenericVendorName = "Generic Abstract Vendor";

		/// <summary>
		/// A generic device model name to be used when there's no matching device class
		/// </summary>
		public const string GenericModelName = "Generic Abstract Model";

		public const string MODIFIER_PREVIOUS = "::previous";

		/// <summary>
		/// Model names are looked up without regard to case, so "abc" and "ABC" resolve to the same
		/// device class.
		/// </summary>
		protected static readonly Dictionary<string, Tuple<Type, DeviceSetupAttribute>> __deviceRegistry = new Dictionary<string, Tuple<Type, DeviceSetupAttribute>>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// This serializer is built from a plain GenericDevice. It is used only to detect the model
		/// before the specific device class is known.
		/// </summary>
		private static IDeviceDataSerializer DataSerializer = new DeviceDataSerializer(new GenericDevice());

		/// <summary>
		/// Holds the first metadata registered for each metric across all device types. Later
		/// registrations of the same metric are ignored.
		/// </summary>
		private static Dictionary<DeviceMetric, MetricMetadata> GlobalMetricMetadata = new Dictionary<DeviceMetric, MetricMetadata>();

		/// <summary>
		/// Device metric values
		/// </summary>
		private Dictionary<DeviceMetric, Dictionary<string, string>> metricValueStore;

		/// <summary>
		/// Device's unique identifier (ID) in local storage.
		/// </summary>
		private string deviceId;
		/// <summary>
		/// Unique identifier of the parent device
		/// </summary>
		private string parentId;
		
		/// <summary>
		/// Corresponding customization file entry 
		/// </summary>
		private FileEntry customizationEntry;

		/// <summary>
		/// Device configuration
		/// </summary>
		private DeviceConfig deviceConfig;

		/// <summary>
		/// Last modified date on local storage
		/// </summary>
		private DateTime? storageModifiedDate;

		/// <summary>
		/// Serial number from parent device in case of relationship of SAFATT,SAFREM,SAFGate
		/// </summary>
		private string parentSerialNumber;

		/// <summary>
		/// Initilizes static members of the <see cref="GenericDevice"/> class
		/// </summary>
		static GenericDevice() {
			// Class discovery will start from the assembly containing this class
			RegisterDeviceClass(new GenericDevice());
			// Discover device classes in Core device assembly
			DiscoverDeviceClasses(System.Reflection.Assembly.GetExecutingAssembly());
		}

		public GenericDevice()
			: this(System.Guid.NewGuid().ToString("N")) {}

		/// <summary>
		/// The metadata is primed before any value is set. If the type has a registered setup with
		/// a model name, that name is seeded into the Model metric, so a freshly created device
		/// already reports its model.
		/// </summary>
		public GenericDevice(string id) {
			AssignId(id);
			metricValueStore = new Dictionary<DeviceMetric, Dictionary<string, string>>();
			AssignConfig(new DeviceConfig());
			GetDeviceMetricsMetadata();

			var deviceSetup = GetDeviceSetup(GetType());
			if (!string.IsNullOrWhiteSpace(deviceSetup?.ModelName)) {
				SetValue(Metrics.Model, deviceSetup.ModelName);
			}
		}

		/// <summary>
		/// Gets the device unique identifier.
		/// </summary>
		/// <value>The device unique identifier.</value>
		public string Id => deviceId;

		private void AssignId(string value) {
			deviceId = value;
		}

		/// <summary>
		/// Gets the device's parent unique identifier.
		/// </summary>
		public string ParentId => parentId;

		private void AssignParentId(string value) {
			parentId = value;
		}

		/// <summary>
		/// Gets the vendor name of this device
		/// </summary>
		public virtual string VendorName {
			get { return GetDeviceSetup(GetType())?.VendorName ?? GenericVendorName; }
		}
		/// <summary>
		/// Gets the device model of this device when is of this type
		/// </summary>
		public virtual string ModelName {
			get { return GetDeviceSetup(GetType())?.ModelName ?? GenericModelName; }
		}

		/// <summary>
		/// Gets the device metric value given its enumeration value.
		/// </summary>
		/// <param name="metric">The device metric.</param>
		public string this[DeviceMetric metric] {
			get { return GetValue(metric); }
		}

		/// <summary>
		/// Gets the corresponding file entry from the customization file (its backing representation)
		/// </summary>
		public FileEntry CustomizationEntry =>  customizationEntry;

		private void AssignCustomizationEntry(FileEntry value) {
			customizationEntry = value;
		}

		/// <summary>
		/// Gets the device configuration
		/// </summary>
		public DeviceConfig Config =>  deviceConfig;

		private void AssignConfig(DeviceConfig value) {
			deviceConfig = value;
		}

		/// <summary>
		/// Last modified date on local storage
		/// </summary>
		public DateTime? StorageModifiedDate => storageModifiedDate;

		private void AssignStorageModifiedDate(DateTime? value) {
			storageModifiedDate = value;
		}

		/// <summary>Gets the device metric values.</summary>
		/// <value>The metric values.</value>
		public Dictionary<DeviceMetric, Dictionary<string, string>> MetricValues => metricValueStore;

		public void SetId(string id) {
			AssignId(id);
		}

		public void SetParentId(string parentId) {
			AssignParentId(parentId);
		}

		public void SetStorageModifiedDate(DateTime? modified) {
			AssignStorageModifiedDate(modified);
		}

		public void SetDeviceConfig(DeviceConfig config) {
			AssignConfig(config);
		}

		/// <summary>
		/// Returns true whether the device corresponds to a Master, false otherwise
		/// </summary>
		public bool IsMaster() {
			var relationship = this[Metrics.Relationship];
			return relationship != null && 
				(relationship.Equals(RELATIONSHIP_MASTER,StringComparison.OrdinalIgnoreCase) || relationship.Equals(RELATIONSHIP_SAF,StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Returns true whether the device corresponds to a Remote, false otherwise.
		/// </summary>
		public bool IsRemote() {
			if (GetRelationship() == null) {
				return false;
			}

			return GetRelationship().Equals(RELATIONSHIP_REMOTE, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Returns true whether the device corresponds to a SAF (SAF_Master, SAF_Remote or SAF_Gate)
		/// </summary>
		public bool IsSAF() {
			if (GetRelationship() == null) {
				return false;
			}

			return GetRelationship().Equals(RELATIONSHIP_SAF, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Sets the device metric values and the customization file entry.
		/// </summary>
		/// <param name="values">The values.</param>
		/// <param name="customizationEntry">The customization entry.</param>
		/// <param name="includesOldValues">if set to <c>true</c> the given values already hold the previous values</param>
		public void SetValues(Dictionary<DeviceMetric, Dictionary<string, string>> values, FileEntry customizationEntry, bool includesOldValues) {
			// Set up values
			var oldValues = new Dictionary<DeviceMetric, Dictionary<string, string>>();
			// Snapshot only the current values per modifier; keys ending in "::previous" are
			// dropped so a backup never gets backed up again on the next call.
			foreach (var metrix in metricValueStore) {
				oldValues[metrix.Key] = new Dictionary<string, string>();
				foreach (var modified in metrix.Value.Where(z => !z.Key.EndsWith(MODIFIER_PREVIOUS))) {
					oldValues[metrix.Key].Add(modified.Key, modified.Value);
				}
			}

			// The store is cleared before the new values are copied in, so a metric missing from
			// the given values disappears entirely, including its previous values.
			metricValueStore.Clear();
			if (values != null) {
				foreach (var metrix in values) {
					// The incoming inner dictionary is copied, so later SetValue calls never
					// change the caller's dictionary.
					metricValueStore[metrix.Key] = new Dictionary<string, string>(metrix.Value);

					Dictionary<string, string> actualMetricDict;

					// Previous values are added only when the caller says the input does not
					// already hold them. With includesOldValues set to true, the input is stored
					// exactly as given. Add throws if a "::previous" key for the same modifier is
					// already present in the input.
					if (!includesOldValues && oldValues.TryGetValue(metrix.Key, out actualMetricDict)) {
						foreach (var oldMetric in actualMetricDict) {
							metricValueStore[metrix.Key].Add(oldMetric.Key + MODIFIER_PREVIOUS, oldMetric.Value);
						}
					}
				}
			}

			if (MetricValueSet != null) {
				// Raise metric value set events
				IEnumerable<DeviceMetric> allMetrics = oldValues.Keys.AsEnumerable();
				if (values != null) {
					allMetrics = allMetrics.Union(values.Keys);
				}

				foreach (var metric in allMetrics) {
					List<string> allMetricModifiers = new List<string>();
					if (oldValues.ContainsKey(metric)) {
						allMetricModifiers.AddRange(oldValues[metric].Keys);
					}
					if (values?.ContainsKey(metric) == true) {
						// Modifiers are merged so that every modifier present before or after
						// raises exactly one event. The old snapshot holds no "::previous" keys,
						// so those keys are reported only when they come from the new values.
						allMetricModifiers = allMetricModifiers.Union(values[metric].Keys).ToList();
					}

					foreach (var metricModifier in allMetricModifiers) {
						string newMetricValue = values?.GetMetricValue(metric, metricModifier);
						string oldMetricValue = oldValues.GetMetricValue(metric, metricModifier);

						// The previous-modifier constant is reported as a null modifier, so that
						// subscribers see the same null they would get from SetValue without a
						// modifier.
						this.RaiseMetricValueSet(metric,
							newMetricValue,
							metricModifier == Constants.DeviceBaseMetricPreviousModifier ? null : metricModifier,
							oldMetricValue);
					}
				}
			}

			AssignCustomizationEntry(customizationEntry);
		}

		public void SetValue(DeviceMetric metric, string value, string metricModifierValue = null) {
			// The old value is read before the write so that it can be stored as the backup and
			// reported in the event.
			var oldValue = GetValue(metric, metricModifierValue);

			// A null modifier is stored under the base modifier constant, so calls with and
			// without it address the same slot.
			var metricModifier = metricModifierValue ?? Constants.DeviceBaseMetricModifier;
			// Set the new value
			if (!metricValueStore.ContainsKey(metric)) {
				metricValueStore.Add(metric, new Dictionary<string, string>());
			}

			// An indexer assignment is used so that setting a value again overwrites it instead of
			// throwing.
			metricValueStore[metric][metricModifier] = value;

			// Backup the old value
			if (oldValue != null && !metricModifier.EndsWith(MODIFIER_PREVIOUS)) {
				metricValueStore[metric][metricModifier + MODIFIER_PREVIOUS] = oldValue;
			}
			// The caller's original modifier, which may be null, is passed on rather than the
			// resolved storage key.
			RaiseMetricValueSet(metric, value, metricModifierValue, oldValue);
		}

		/// <summary>
		/// Raises the <see cref="E:MetricValueSet"/> event.
		/// </summary>
		/// <param name="metric">The metric.</param>
		/// <param name="newValue">The new value.</param>
		/// <param name="oldValue">The old value.</param>
		private void RaiseMetricValueSet(DeviceMetric metric, string newValue, string metricModifierValue, string oldValue) {
			// Exceptions from subscribers are swallowed, so a failing handler can neither stop a
			// store update nor stop the events for other metrics in SetValues.
			try {
				MetricValueSet?.Invoke(this, new MetricValueSetEventArgs(metric, newValue, metricModifierValue, oldValue));
			} catch (Exception) {}
		}

		/// <summary>
		/// Occurs when a device metric is set.
		/// </summary>
		public event EventHandler<MetricValueSetEventArgs> MetricValueSet;


		/// <summary>
		/// Gets the UI page names.
		/// </summary>
		/// <value>The UI page names.</value>
		public virtual IEnumerable<string> UIPageNames => new List<string> { "Details", "Setup", "Logs" };

		/// <summary>
		/// Gets the specific device UI page name given its device page enum value.
		/// </summary>
		/// <param name="uiPage">The UI page.</param>
		/// <returns>The specific device UI page name.</returns>
		public string GetUIPageName(UIPage uiPage) {
			// UIPage values are treated as starting at 1, so page 1 maps to index 0. With the
			// default three names, value 3 gives "Logs". Values past the end of the list fall back
			// to the enum name.
			var pageNameIndex = (int)uiPage - 1;
			var pageNames = UIPageNames.ToList();
			if (pageNameIndex < pageNames.Count) return pageNames[pageNameIndex];

			// default to the enum value
			return Enum.GetName(typeof(UIPage), uiPage);
		}

		/// <summary>
		/// Gets all metrics supported by this device model.
		/// </summary>
		/// <value>All metrics.</value>
		public IEnumerable<DeviceMetric> AllMetrics { get { return GetAllDeviceMetrics(true); } }

		/// <summary>
		/// Creates the data serializer.
		/// </summary>
		/// <returns>IDeviceDataSerializer.</returns>
		public virtual IDeviceDataSerializer CreateDataSerializer() {
			var serializer = new DeviceDataSerializer(this);
			// Only metrics affiliated with the inventory record are bound to delimited columns.
			// All other affiliation types are left out of serialization.
			foreach (var item in GetDeviceMetricsMetadata()) {
				switch (item.Value.AffiliationType) {
					case MetricAffiliationType.InventoryRecord:
						serializer.RegisterMetric(item.Key, item.Value.DelimitedColumn);
						break;
				}
			}
			return serializer;
		}

		/// <summary>
		/// Creates and registers all non-abstract device classes found in the given assembly
		/// </summary>
		/// <param name="assembly">The assembly to search for device classes</param>
		public static void DiscoverDeviceClasses(Assembly assembly) {
			assembly.GetTypes()
				.Where(t => typeof(GenericDevice).IsAssignableFrom(t))
				.Where(t => !t.IsAbstract)
				.ToList()
				.ForEach(type => {
					// The static constructor is run first, so that the type's static metric fields
					// are initialized before reflection reads them.
					RuntimeHelpers.RunClassConstructor(type.TypeHandle);
					RegisterDeviceClass(type);
				});
		}

		/// <summary>
		/// Registers a device class, it is called when a device class is instantiated
		/// </summary>
		/// <param name="deviceType">The device class to be registered</param>
		public static void RegisterDeviceClass(Type deviceType) {
			if (!typeof(GenericDevice).IsAssignableFrom(deviceType)) {
				throw new ArgumentException("The given type doesn't subclass device", nameof(deviceType));
			}
			RuntimeHelpers.RunClassConstructor(deviceType.TypeHandle);
			RegisterDeviceSetup(deviceType);
			// An instance is required because metadata is collected from instance methods. The
			// type therefore needs a public parameterless constructor, or Activator throws.
			RegisterDeviceClass(CreateInstance(deviceType));
		}

		/// <summary>
		/// Registers the model names of the class's DeviceSetup attribute; a model name already
		/// taken by an earlier class stays with that class.
		/// </summary>
		private static void RegisterDeviceSetup(Type deviceType) {
			var setup = deviceType.GetCustomAttributes(typeof(DeviceSetupAttribute), false).OfType<DeviceSetupAttribute>().FirstOrDefault();
			if (setup == null) {
				return;
			}
			lock (__deviceRegistry) {
				foreach (var modelName in setup.ModelNames) {
					if (!__deviceRegistry.ContainsKey(modelName)) {
						__deviceRegistry.Add(modelName, Tuple.Create(deviceType, setup));
					}
				}
			}
		}

		/// <summary>
		/// The metric id: the field's MetricId attribute, else the metric name.
		/// </summary>
		public static string CreateMetricInfo(DeviceMetric metric, FieldInfo field, GenericDevice device) {
			return field?.GetCustomAttribute<MetricIdAttribute>()?.Id ?? metric.Name;
		}

		/// <summary>
		/// Builds the metadata of a metric field from its attributes. The page comes from the field's
		/// MetricUISetup or else from the nearest declaring class that has one; fields of a metric
		/// table are table columns, fields bound to a delimited column belong to the inventory record.
		/// </summary>
		protected internal static MetricMetadata ExtractMetricMetadata(DeviceMetric metric, FieldInfo field, GenericDevice device) {
			var type = field.GetCustomAttribute<MetricTypeAttribute>();
			var ui = field.GetCustomAttribute<MetricUISetupAttribute>();
			var column = field.GetCustomAttribute<BindDelimitedColumnAttribute>();

			var page = UIPage.Unset;
			var secondaryPage = UIPage.Unset;
			if (ui != null && ui.SecondaryPageSpecified) {
				secondaryPage = ui.SecondaryPage;
			}
			if (ui != null && ui.PageSpecified) {
				page = ui.Page;
			} else {
				for (var declaring = field.DeclaringType; declaring != null; declaring = declaring.DeclaringType) {
					var classUi = declaring.GetCustomAttribute<MetricUISetupAttribute>();
					if (classUi != null && classUi.PageSpecified) {
						page = classUi.Page;
						break;
					}
				}
			}

			var affiliation = typeof(MetricTable).IsAssignableFrom(field.DeclaringType) ? MetricAffiliationType.TableColumn
				: column != null ? MetricAffiliationType.InventoryRecord : MetricAffiliationType.Standalone;
			var mapper = type?.ValueMapperType != null ? (IValueMapper) Activator.CreateInstance(type.ValueMapperType, true) : null;

			// A metric declared in a class that has a Condition field applies only where it holds.
			return new MetricMetadata(
				CreateMetricInfo(metric, field, device), null, GetConditionInstance(field.DeclaringType), affiliation,
				type?.MetricValueType ?? MetricValueType.String,
				field.GetCustomAttribute<MetricMeaningAttribute>()?.MetricValueMeaning ?? MetricValueMeaning.Unspecified,
				type?.ValueObjectType, mapper, type?.EnumValueNames,
				field.GetCustomAttributes(false).OfType<IWriteableMetricSettings>().FirstOrDefault(),
				page, null, secondaryPage, null,
				ui?.DisplayName ?? metric.Name, ui?.DisplayUnits, ui?.Hidden ?? false,
				column?.Position ?? 0, null, 0);
		}

		public static MetricMetadata GetMetricMetadata(DeviceMetric metric) {
			lock (GlobalMetricMetadata) {
				if (GlobalMetricMetadata.ContainsKey(metric)) {
					return GlobalMetricMetadata[metric];
				}
				return null;
			}
		}

		/// <summary>
		/// Retrieves the collection of device metrics that have the specified metric value meaning
		/// </summary>
		public IEnumerable<DeviceMetric> GetSpecialMetric(MetricValueMeaning metricValueMeaning) {
			return GetSpecialMetric(metricValueMeaning, MetricRetrieveOptions.Empty);
		}

		/// <summary>
		/// Retrieves the collection of device metrics that have the specified metric value meaning, allowing related options for the retrieved metrics
		/// </summary>
		public virtual IEnumerable<DeviceMetric> GetSpecialMetric(MetricValueMeaning metricValueMeaning, MetricRetrieveOptions retrieveOptions) {
			var specialMetrics = new List<DeviceMetric>();
			
			specialMetrics.AddRange(
				GetDeviceMetricsMetadata()
					.Where(m => m.Value.MetricMeaning == metricValueMeaning)
					.Where(m => retrieveOptions.Slot == null || m.Value.Slot == retrieveOptions.Slot)
					.Where(m => retrieveOptions.Port == null || m.Value.Port == retrieveOptions.Port)
					.Where(m => m.Value.HasConstraint == retrieveOptions.RequiresConstraintsDefined)
					.Select(m => m.Key));

			return specialMetrics;
		}

		/// <summary>
		/// Gets real serial number of the device.
		/// </summary>
		/// <returns>Device serial number or null</returns>
		public virtual string GetSerialNumber() {
			string value = null;
			var snMetricList = GetSpecialMetric(MetricValueMeaning.SerialNumber).ToList();
			foreach (var snmetric in snMetricList) {
				if (MetricValues.ContainsKey(snmetric) && MetricValues[snmetric].Count > 0) {
					// Only the first stored value of the metric is examined, whatever its
					// modifier.
					var metricSerialNumber = MetricValues[snmetric].Values.ElementAt(0);

					if (metricSerialNumber != null && !String.IsNullOrWhiteSpace(metricSerialNumber.Replace(Constants.Messages.NA, string.Empty))) {
						// The NA marker, NUL characters and whitespace are all stripped. For
						// example, "SN123\0\0 " becomes "SN123". A value that is only NA is
						// skipped and the next serial-number metric is tried.
						value = metricSerialNumber.Replace(Constants.Messages.NA, string.Empty).Trim(new Char[] { '\0' }).Trim();
						break;
					}
				}
			}
			return value;
		}

		/// <summary>
		/// Gets real serial number of the parent device.
		/// </summary>
		/// <returns>ParentDevice serial number or null</returns>
		public string GetParentSerialNumber() {
			// The cleaned parent serial number is cached on first success and never refreshed
			// afterwards. An empty result is not cached.
			if (parentSerialNumber != null) {
				return parentSerialNumber;
			}

			if (MetricValues.ContainsKey(Metrics.ParentDeviceSerialNumber) && MetricValues[Metrics.ParentDeviceSerialNumber].Count > 0) {
				return parentSerialNumber = Strings.CleanupSNString(this[Metrics.ParentDeviceSerialNumber]);
			}

			return string.Empty;
		}

		/// <summary>
		/// Gets the more precise device model which is useful to retrieve properties (e.g. number of ports).
		/// </summary>
		/// <returns>Model of the device</returns>
		public virtual string GetPreciseDeviceModel() {
			string value = GetModel();
			var metric = GetSpecialMetric(MetricValueMeaning.DeviceModel).FirstOrDefault();
			if (metric != null && !String.IsNullOrWhiteSpace(this[metric])) {
				value = this[metric];
			}
			return value;
		}

		/// <summary>
		/// Gets the device known function.
		/// </summary>
		/// <returns>Detected function or unknown</returns>
		public virtual DeviceFunctionType GetDeviceFunction() {
			var metric = GetSpecialMetric(MetricValueMeaning.DeviceFunction).FirstOrDefault();
			if (metric == null) {
				return DeviceFunctionType.Unknown;
			}

			var metricValue = GetValue(metric);
			if (String.IsNullOrWhiteSpace(metricValue)) {
				return DeviceFunctionType.Unknown;
			}

			metricValue = metricValue.ToLowerInvariant().Trim();
			if (Strings.ContainsAny(metricValue, "access", "point")) {
				return DeviceFunctionType.AccessPoint;
			}

			if (Strings.ContainsAny(metricValue, "remote", GenericDevice.RELATIONSHIP_REMOTE)) {
				return DeviceFunctionType.Remote;
			}

			return DeviceFunctionType.Unknown;
		}

		public virtual string GetName() {
			return this[Metrics.Name];
		}

		public virtual string GetModel() {
			return this[Metrics.Model];
		}

		public virtual string GetConnectionType() {
			return this[Metrics.ConnectionType];
		}

		public virtual string GetDeviceGroup() {
			return this[Metrics.DeviceGroup];
		}

		public virtual string GetExplicitModel() {
			return this[Metrics.ExplicitModel];
		}

		/// <summary>
		/// Where the device came from ("PulseNET" for one a PulseNET sync imported); empty for one
		/// entered by hand.
		/// </summary>
		public string EnumOrigin => this[Metrics.Origin] ?? string.Empty;

		public virtual string GetParentDevice() {
			return this[Metrics.ParentDevice];
		}

		/// <summary>
		/// The parent reference a device hierarchy is built from: the parent device name.
		/// </summary>
		public string GetParentSource() {
			return GetParentDevice();
		}

		/// <summary>
		/// The device type held in the type column (the connection type metric); the radio kinds
		/// list their device types by these names.
		/// </summary>
		public string DeviceType => GetConnectionType();

		public virtual string GetRelationship() {
			return this[Metrics.Relationship];
		}

		/// <summary>
		/// Gets the refined device options. A DeviceMetric is enumerable, the GridSetup Corresponding Widget will populate the container based on result of this method.
		/// </summary>
		/// <returns>Refined collection of options or null if no values are posible.</returns>
		/// <param name="metric">Device metric.</param>
		public virtual string[] GetRefinedEnumerationOptions(DeviceMetric metric) {
			return null;
		}

		/// <summary>
		/// Finds the device metric with the specified name.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns>DeviceMetric.</returns>
		public DeviceMetric FindMetricByName(string name) {
			// First throws InvalidOperationException when no metric matches, rather than returning
			// null. Column fields are included here, unlike in AllMetrics.
			return GetAllDeviceMetrics(false).First(x => x.Name == name);
		}

		/// <summary>
		/// Finds the device metric by identifier.
		/// </summary>
		/// <param name="metricId">The metric identifier.</param>
		/// <returns>DeviceMetric.</returns>
		public DeviceMetric FindMetricById(string metricId) {
			return GetAllDeviceMetrics(false).FirstOrDefault(x => x.ID == metricId);
		}

		/// <summary>
		/// Create an instance of a device class given its model name
		/// </summary>
		public static GenericDevice Create(string deviceModel, bool throwExceptions = true) {
			Type deviceType = null;

			Tuple<Type, DeviceSetupAttribute> deviceTypeTuple;
			// An unknown model leaves deviceType null and then either throws or returns null,
			// depending on throwExceptions.
			if (__deviceRegistry.TryGetValue(deviceModel, out deviceTypeTuple)) {
				deviceType = deviceTypeTuple.Item1;
			}
			if (deviceType == null) {
				if (throwExceptions) {
					throw new Exception($"No device class matches the device model '{deviceModel}'.");
				}
				return null;
			}
			return CreateInstance(deviceType);
		}

		public static GenericDevice CreateInstance(Type deviceType) {
			return (GenericDevice) Activator.CreateInstance(deviceType);
		}


		/// <summary>
		/// Create a new instance of a device based on its input raw data
		/// </summary>
		public static GenericDevice CreateFromData(string rawData) {
			var deviceModelName = DataSerializer.DetectDeviceModel(rawData);
			if (string.IsNullOrWhiteSpace(deviceModelName)) {
				throw new Exception("The device model could not be detected from device data");
			}
			
			var device = Create(deviceModelName);
			var deserializedValues = device.CreateDataSerializer().Deserialize(rawData);

			// The values are loaded first so that GetSerialNumber can read them. The entries
			// filtered out below are discarded by the second SetValues.
			device.SetValues(deserializedValues, customizationEntry: null, includesOldValues: true);
			// Metrics whose base value is missing or equals the empty-model marker are dropped
			// before the final load.
			deserializedValues = deserializedValues
				.Where(m => m.Value.ContainsKey(Constants.DeviceBaseMetricModifier) && m.Value[Constants.DeviceBaseMetricModifier] != Constants.EmptyModelMetricValue)
				.ToDictionary(z => z.Key,
					z => z.Value);

			FileEntry customizationEntry = null;
			var deviceSerialNumber = device.GetSerialNumber();
			if (string.IsNullOrWhiteSpace(deviceSerialNumber) || deviceSerialNumber == Constants.Messages.NA) {
				deviceSerialNumber = null;
			}

			if (!String.IsNullOrWhiteSpace(deviceSerialNumber)) {
				// The customization entry is looked up only when a real serial number exists,
				// because the lookup is keyed by serial number and model.
				customizationEntry = DeviceCustomizationFile.Find(deviceSerialNumber, deviceModelName);
			}

			device.SetValues(deserializedValues, customizationEntry, includesOldValues: true);

			// The legacy ID is "Name" + delimiter + serial number. A missing serial number becomes
			// the literal "N/A", so two unnamed devices without a serial number get the same ID.
			device.SetId(GenerateId(device, useLegacyFormat: true) );

			var deviceParentID = device.GetParentDevice();
			if (!string.IsNullOrWhiteSpace(deviceParentID)) {
				string deviceParentSN = device.GetParentSerialNumber();
				if (string.IsNullOrWhiteSpace(deviceParentSN) || deviceParentSN == Constants.Messages.NA) {
					deviceParentSN = null;
				}
				// The parent ID follows the same name-plus-serial format as the legacy device ID,
				// so that it can match the parent's Id.
				device.SetParentId(deviceParentID + Constants.FIELD_DELIMITER + (deviceParentSN ?? "N/A"));
			}
			return device;
		}

		public static string GenerateId(GenericDevice device, bool useLegacyFormat = false) {
			if (useLegacyFormat) {
				var sn = device.GetSerialNumber();
				if (string.IsNullOrWhiteSpace(sn) || sn == Constants.Messages.NA) {
					sn = null;
				}
				return device.GetName() + Constants.FIELD_DELIMITER + (sn ?? "N/A");
			}
			return Guid.NewGuid().ToString("N");
		}

		/// <summary>
		/// Returns the value corresponding to the indicated metric. This method is typically used to obtain a representative string of the corresponding metric value.
		/// </summary>
		/// <param name="metric">Metric.</param>
		/// <param name="metricModifierValue">The metric modifier.</param>
		/// <returns>String that represent the metric value.</returns>
		public virtual string GetValue(DeviceMetric metric, string metricModifierValue = null) {
			return MetricValues.GetMetricValue(metric, metricModifierValue);
		}

		protected static void RegisterDeviceClass(GenericDevice device) {
			RegisterMetricMetadata(device);
		}

		/// <summary>
		/// Gets the device setup information given a device type if exists
		/// </summary>
		/// <param name="deviceType"></param>
		public static DeviceSetupAttribute GetDeviceSetup(Type deviceType) {
			// This is a linear search over the registry values. When several model names map to
			// the same type, the first match wins.
			return __deviceRegistry.FirstOrDefault(z => z.Value.Item1 == deviceType).Value?.Item2; // Item1 - The Type, Item2 - Device Setup Attribute
		}

		private static void RegisterMetricMetadata(GenericDevice device) {
			var deviceMetadata = device.GetDeviceMetricsMetadata();

			lock (GlobalMetricMetadata) {

				foreach (var item in deviceMetadata) {
					// Only the first registration of a metric is kept, so registration order
					// decides which device type's metadata wins globally.
					if (!GlobalMetricMetadata.ContainsKey(item.Key)) {
						GlobalMetricMetadata.Add(item.Key, item.Value);
					}
				}
			}
		}

		/// <summary>
		/// Gets the device metrics metadata. 
		/// The device class (or inheriting) must implement the CreateDeviceMetrics in order to assign MetricMetadata information to each device metric record.
		/// </summary>
		/// <returns><see cref="IDictionary{DeviceMetric, MetricMetadata}"/>.</returns>
		protected IDictionary<DeviceMetric, MetricMetadata> GetDeviceMetricsMetadata() {
			var type = GetType();

			// The first check runs without the lock, to keep the common path cheap. The second
			// check under the lock stops two threads from both building and adding metadata for
			// the same type, which would make Add throw.
			if (MetadataCacheByType.ContainsKey(type)) {
				return MetadataCacheByType[type];
			}

			lock (MetadataCacheByType) {
				if (MetadataCacheByType.ContainsKey(type)) {
					return MetadataCacheByType[type];
				}

				var metrics = InternalGetDeviceMetricsMetadata();
				MetadataCacheByType.Add(type, metrics);
			}

			return MetadataCacheByType[type];
		}

		protected virtual IDictionary<DeviceMetric, MetricMetadata> CreateDeviceMetrics() {
			var dict = new Dictionary<DeviceMetric, MetricMetadata>();
			foreach (var field in GetMetricFields()) {
				// Fields are static, so the instance argument is ignored. A metric that appears in
				// more than one scanned type makes Add throw.
				var metric = (DeviceMetric) field.GetValue(this);
				var metadata = ExtractMetricMetadata(metric, field, this);
				dict.Add(metric, metadata);
			}
			return dict;
		}

		protected virtual IDictionary<DeviceMetric, MetricMetadata> InternalGetDeviceMetricsMetadata() {
			return CreateDeviceMetrics();
		}

		/// <summary>
		/// Gets all device metrics 
		/// </summary>
		/// <param name="skipColumns">option to boost up enumeration for performance: assume no metric inherits from a column definition.</param>
		public IEnumerable<DeviceMetric> GetAllDeviceMetrics(bool skipColumns) {
			var fields = GetMetricFields();

			foreach (var field in fields) {
				// Column-typed fields are skipped only when skipColumns is set.
				if (typeof(CompositeMetricField).IsAssignableFrom(field.FieldType) && skipColumns == true)
					continue;
				var metric = (DeviceMetric) field.GetValue(this);
				yield return metric;
			}
		}

		private IEnumerable<System.Reflection.FieldInfo> GetMetricFields() {
			return GetMetricFieldsOf(GetType(), true);
		}

		internal static IEnumerable<System.Reflection.FieldInfo> GetMetricFieldsOf(Type deviceType, bool includeCustomTypes) {
			var bindingFlags = System.Reflection.BindingFlags.Public;

			var typesToScan = new List<Type>();

			if (includeCustomTypes) {
				// Public nested types of the device and its parents are scanned, together with
				// their nested types two levels deep, so that custom metric groups are discovered
				// along with the Metrics class.
				foreach (var deviceMetricType in deviceType.GetNestedTypesIncludingParents(bindingFlags)) {
					// Add custom types
					typesToScan.AddRange(deviceMetricType.GetNestedTypes(bindingFlags).SelectMany(z => new[] { z }.Concat(z.GetNestedTypes(bindingFlags))));
					typesToScan.Add(deviceMetricType);
				}
			}

			// Include declaring type
			typesToScan.Add(deviceType);

			var fields = new List<System.Reflection.FieldInfo>();

			foreach (var scanType in typesToScan) {
				// FlattenHierarchy also picks up inherited public static fields, so a type's
				// fields may repeat those already collected from its base.
				var deviceMetricTypeFields = scanType.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy).Where(z => typeof(DeviceMetric).IsAssignableFrom(z.FieldType)).ToList();
				fields.AddRange(deviceMetricTypeFields);
			}

			return fields;
		}

		internal static ICondition GetConditionInstance(Type deviceType) {
			var field = FindConditionField(deviceType);
			return (ICondition)field?.GetValue(null);
		}

		internal static System.Reflection.FieldInfo  FindConditionField(Type deviceType) {
			var conditionFields = deviceType.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy).
				Where(z => typeof(ICondition).IsAssignableFrom(z.FieldType)).FirstOrDefault();

			return conditionFields;
		}

		[MetricUISetup(UIPage.Setup)]
		public static class Metrics {

			/// <summary>
			/// The numbers in BindDelimitedColumn give zero-based column positions in the inventory
			/// record. Gaps, such as 2, 3, 5 and 6, are columns that no metric here binds.
			/// </summary>
			[BindDelimitedColumn(0)]
			public static readonly SetupMetric Name = new SetupMetric("Name");

			[BindDelimitedColumn(1)]
			public static readonly SetupMetric ConnectionType = new SetupMetric("Interface");

			[BindDelimitedColumn(4)]
			public static readonly SetupMetric Model = new SetupMetric("ModelNumber");

			[BindDelimitedColumn(7)]
			public static readonly SetupMetric ParentDevice = new SetupMetric("ParentDevice");

			[BindDelimitedColumn(8)]
			public static readonly SetupMetric Relationship = new SetupMetric("Relationship");

			[BindDelimitedColumn(9)]
			[MetricMeaning(MetricValueMeaning.SerialNumber)]
			public static readonly SetupMetric DeviceSerialNumber = new SetupMetric("DeviceSerialNumber");

			[BindDelimitedColumn(10)]
			public static readonly SetupMetric ParentDeviceSerialNumber = new SetupMetric("ParentSN");

			[BindDelimitedColumn(11)]
			public static readonly SetupMetric DeviceGroup = new SetupMetric("DeviceGroup");

			[BindDelimitedColumn(20)]
			public static readonly SetupMetric ExplicitModel = new SetupMetric("ExplicitModel");

			public static readonly SetupMetric Origin = new SetupMetric("Origin");
		}
	}

}
