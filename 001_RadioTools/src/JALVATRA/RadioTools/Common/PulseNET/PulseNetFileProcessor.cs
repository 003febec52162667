/*
 * Reads a comma-separated export into rows and turns each row into a GenericDevice, then links
 * those devices into parent-child relationships. For each row, DetermineDeviceType picks a
 * device-type string from one of two columns through an ordered list of substring rules, and in
 * one case it follows a parent-key reference into another row. CreateDevice then stacks metric
 * bindings in a fixed order: generic bindings, SNMP bindings for SnmpDevice instances, then the
 * per-type set registered in the constructor. ApplyMetrics copies or formats each bound column
 * into the device. GetDevices builds the full device list before AssignParentIds groups it by
 * radio kind and sets parent ids from a built hierarchy.
 */
namespace JALVATRA.RadioTools.Common.PulseNET
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using JALVATRA.RadioTools.Devices.Storage;
	using JALVATRA.RadioTools.Devices.v2;
	using JALVATRA.RadioTools.Devices.v2.Impl;
	using JALVATRA.RadioTools.Utilities;

	// PulseNetFileProcessor converts given PulseNet FormatX.csv files into device representations
	public partial class PulseNetFileProcessor
	{
		/// <summary>
		/// Each row holds the raw comma-split fields of one line. These fields are not padded and
		/// keep their quotes, and both CreateDevices and FindRowByKey read from this same list.
		/// </summary>
		private readonly List<string[]> rows;
		/// <summary>
		/// In the shown code these settings are read only by ResolveSnmpVersion.
		/// </summary>
		private readonly DefaultSettings.PulseNetSettings settings;

		/// <summary>
		/// contains the metric sets for specific device types that convert row data into devices
		/// </summary>
		private readonly Dictionary<string, MetricCollection> metricSetsByType = new Dictionary<string, MetricCollection>();

		// storage for device row lookups by key
		private Dictionary<string, string[]> rowCache = new Dictionary<string, string[]>();

		// parent keys currently being followed by DetermineDeviceType
		private readonly HashSet<string> resolvingParentKeys = new HashSet<string>();

		/// <summary>
		/// Constructs a <see cref="PulseNetFileProcessor"/>
		/// </summary>
		/// <param name="pulseNetFile">The path to the PulseNet FormatX.csv file export</param>
		/// <param name="settings">Default settings for the processor to use for various potential settings</param>
		public PulseNetFileProcessor(string pulseNetFile, DefaultSettings.PulseNetSettings settings)
		{
			// Every line of the file becomes a row, and each line is split on every comma. Quote
			// characters are not used to group fields here; CreateDevice strips them later from
			// its own copy of the row.
			rows = File.ReadAllLines(pulseNetFile)
				.Select(i => i.Split(','))
				.ToList();

			this.settings = settings;

			// store our metric sets for later use
			metricSetsByType[StringTable.ToOid(199476848)] = BuildNarrowbandMetrics();
			// The keys are the same device-type strings that DetermineDeviceType returns.
			// CreateDevice looks them up with TryGetValue, so a returned type with no entry here
			// gets only the generic layer and, for an SnmpDevice, the SNMP layer.
			metricSetsByType[StringTable.ToOid(199476815)] = BuildFreeWaveFgr2Metrics();
			metricSetsByType[StringTable.ToOid(199475644)] = BuildSnmpIpMetrics();
			metricSetsByType[StringTable.ToOid(199479069)] = BuildFreeWaveWp201Metrics();
			metricSetsByType[StringTable.ToOid(199479049)] = BuildFreeWaveZumlinkMetrics();
			metricSetsByType[StringTable.ToOid(199476836)] = BuildINetMetrics();
			// This set and the one registered from BuildBlankMetrics are empty. Registering them
			// makes the lookup succeed but adds no bindings.
			metricSetsByType[StringTable.ToOid(199479159)] = BuildEmptyMetrics();
			metricSetsByType[StringTable.ToOid(199476825)] = BuildMercuryMetrics();
			metricSetsByType[StringTable.ToOid(199475602)] = BuildOrbitMetrics();
			metricSetsByType[StringTable.ToOid(199475590)] = BuildBlankMetrics();
			metricSetsByType[StringTable.ToOid(199479140)] = BuildSierraLs300Metrics();
			metricSetsByType[StringTable.ToOid(199479121)] = BuildSierraRavenMetrics();
		}

		/// <summary>
		/// The caller receives devices whose parent ids are already set by AssignParentIds.
		/// </summary>
		public IEnumerable<GenericDevice> GetDevices()
		{
			// ToList runs the lazy CreateDevices pass exactly once. The hierarchy step needs every
			// device to exist first, and a second enumeration would otherwise create a fresh set
			// of devices.
			var devices = CreateDevices().ToList();
			AssignParentIds(devices);
			return devices;
		}

		private IEnumerable<GenericDevice> CreateDevices()
		{
			foreach (string[] row in rows)
			{
				GenericDevice device = CreateDevice(row);
				if (device != null)
					yield return device;
			}
		}

		// pulls the relationships between devices:
		//  1. group the devices by their radio kind
		//  2. build the radio hierarchy for each kind with at least two devices
		//  3. walk each hierarchy and set the parent id of every device whose parent
		//     is a real device rather than a group wrapper
		private void AssignParentIds(List<GenericDevice> devices)
		{
			// first, iterate over each radio kind class
			foreach (RadioKindItem kind in RadioKindItem.KnownItems)
			{
				// A device whose DeviceType is in no kind's RadioTypes never enters a hierarchy,
				// so it gets no parent id here.
				var currentKindDevices = devices.Where(x => kind.RadioTypes.Contains(x.DeviceType))
				.ToList();

				// if we have less than two, we don't have anything to assign relationships to
				// so, move on to the next element
				if (currentKindDevices.Count < 2)
					continue;

				// now we build the entire tree
				var builder = new RadioHierarchyBuilder(currentKindDevices);
				// Build receives true only for the Narrowband kind.
				IEnumerable<RadioHierarchyItem> radioHierarchyItems =
					builder.Build(kind.Kind == RadioKind.Narrowband);

				foreach (RadioHierarchyItem radio in radioHierarchyItems)
				{
					// This walks every node reachable through ChildItems. A node is skipped if it
					// is a group, if it has no parent, or if its parent is a group, so a parent id
					// is set only between two real devices.
					foreach (RadioHierarchyItem node in radio
						.EnumerateHierarchy(x => x.ChildItems))
					{
						// ignore any of the group wrappers
						if (node.IsGroupNode || node.Parent == null || node.Parent.IsGroupNode)
							continue;

						// of the device list, find our device and set the parent id
						currentKindDevices
							.First(dev => dev.Id == node.DeviceId)
							.SetParentId(node.Parent.DeviceId);
					}
				}
			}
		}

		/// <summary>
		/// This returns null when DetermineDeviceType finds no type, and CreateDevices drops such
		/// rows.
		/// </summary>
		private GenericDevice CreateDevice(string[] line)
		{
			// Rows are padded with empty strings up to 100 fields so that fixed column indexes
			// cannot run past the end. For example, a 40-field row gains 60 empty fields, while a
			// 120-field row keeps its 120. Leading and trailing double quotes are then trimmed
			// from every field. Only this local copy changes; the entry in rows keeps its original
			// form.
			line = line.Concat(Enumerable.Repeat(string.Empty, Math.Max(0, 100 - line.Length))).Select(s => s.Trim('"')).ToArray();

			// When the 199479106 column contains the 199478965 string, the whole field is replaced
			// by the 199478954 string before any metric reads it.
			if (line[Converters.A1NameToNumber(StringTable.ToOid(199479106))].Contains(StringTable.ToOid(199478965)))
				line[Converters.A1NameToNumber(StringTable.ToOid(199479106))] = StringTable.ToOid(199478954);

			// determine which device type to use
			string usedField = DetermineDeviceType(line);

			// exit early - no usable indicator for the device type
			if (usedField == null)
				return null;

			// The same usedField string selects the device class here and the per-type metric set
			// below.
			GenericDevice device = GenericDevice.Create(usedField, true);

			// retrieve our metric base
			MetricCollection dataLayout = BuildGenericMetrics(usedField);

			// then the snmp metrics for snmp devices
			if (device is SnmpDevice)
				dataLayout.AddRange(BuildSnmpMetrics(usedField));

			// then the metrics of the device type
			if (metricSetsByType.TryGetValue(usedField, out MetricCollection layout))
				dataLayout.AddRange(layout);

			// iterate over and apply the metrics to the device instance
			ApplyMetrics(device, dataLayout, line);

			// Bindings are applied in the order generic, SNMP, per-type. A per-type binding on the
			// same metric, such as IpAddress in BuildSnmpIpMetrics, is therefore set after the
			// SNMP one.
			return device;
		}

		/// <summary>
		/// The rules are checked in order and the first match wins, so moving a block changes which
		/// type a value maps to. The checks use case-sensitive Contains, except the lowercase test
		/// and the case-insensitive StartsWith. The method returns null when no rule matches.
		/// </summary>
		private string DetermineDeviceType(string[] row)
		{
			// The 199478937 column is tried first; the 199478929 column is used only when that one
			// is blank or whitespace.
			string portindex = row[Converters.A1NameToNumber(StringTable.ToOid(199478937))];

			if (string.IsNullOrWhiteSpace(portindex))
				portindex = row[Converters.A1NameToNumber(StringTable.ToOid(199478929))];

			// Any value containing the 199478920 string, compared in lower case, stops the row
			// from becoming a device.
			if (portindex.ToLower().Contains(StringTable.ToOid(199478920)))
				return null;

			if (portindex.Contains(StringTable.ToOid(199476836))
				|| portindex.Contains(StringTable.ToOid(199476825))
				|| portindex.Contains(StringTable.ToOid(199479036))
				|| portindex.Contains(StringTable.ToOid(199475602)))
			{
				// The inner tests run in their own order. A value containing both the 199479021
				// and 199479036 strings maps to 199479069, because that test comes first. The
				// 199479021 test is reached only when one of the four outer strings is present; if
				// none of the inner tests match, checking falls through to the next block.
				if (portindex.Contains(StringTable.ToOid(199476836)))
					return StringTable.ToOid(199476836);
				if (portindex.Contains(StringTable.ToOid(199476825)))
					return StringTable.ToOid(199476825);
				if (portindex.Contains(StringTable.ToOid(199479021)))
					return StringTable.ToOid(199479069);
				if (portindex.Contains(StringTable.ToOid(199479036)))
					return StringTable.ToOid(199476815);
				if (portindex.Contains(StringTable.ToOid(199475602)))
					return StringTable.ToOid(199475602);
			}

			// Both strings must be present. The result then depends on whether the 199478981
			// string is absent (199478847) or present (199478835).
			if (portindex.Contains(StringTable.ToOid(199479000)) && portindex.Contains(StringTable.ToOid(199478995)))
			{
				if (!portindex.Contains(StringTable.ToOid(199478981)))
					return StringTable.ToOid(199478847);
				return StringTable.ToOid(199478835);
			}

			if (portindex.Contains(StringTable.ToOid(199478816)) || portindex.Contains(StringTable.ToOid(199478801)) || portindex.Contains(StringTable.ToOid(199478795))
				|| portindex.Contains(StringTable.ToOid(199478909)) || portindex.Contains(StringTable.ToOid(199478903)) || portindex.Contains(StringTable.ToOid(199478894)))
			{
				// This is an exact equality test, not Contains. Only a value equal to the
				// 199478894 string follows the parent-key column into another row; every other
				// match in this block goes straight to the 199476848 type.
				if (portindex == StringTable.ToOid(199478894))
				{
					// This reads the parent key from the same column that the ParentDevice and
					// SyncToParent metrics bind to.
					var newIndex = row[Converters.A1NameToNumber(StringTable.ToOid(199478883))];

					// we go one level deeper to see if the referenced row names a more specific type
					if (!string.IsNullOrWhiteSpace(newIndex) && resolvingParentKeys.Add(newIndex))
					{
						// resolvingParentKeys holds the keys along the current chain of lookups.
						// In a cycle where row A names B and B names A again, Add returns false
						// for A and the recursion stops. The finally block removes the key so
						// other rows can still follow it.
						try
						{
							// FindRowByKey returns the stored row without the padding that
							// CreateDevice adds.
							var args = FindRowByKey(newIndex);

							if (args != null)
							{
								// The child takes the parent's type only when the parent resolves
								// to a non-blank type. Otherwise it falls back to the 199476848
								// type below.
								var tmpIndex = DetermineDeviceType(args);
								if (!string.IsNullOrWhiteSpace(tmpIndex))
								{
									return tmpIndex;
								}
							}
						}
						finally
						{
							resolvingParentKeys.Remove(newIndex);
						}
					}
				}

				// 199476848 is the key registered with BuildNarrowbandMetrics.
				return StringTable.ToOid(199476848);
			}

			if (portindex.Contains(StringTable.ToOid(199478875)) || portindex.Contains(StringTable.ToOid(199478862))
				|| portindex.Contains(StringTable.ToOid(199477693)) || portindex.Contains(StringTable.ToOid(199477681)))
			{
				// The 199477670 and 199477640 strings are not part of the outer condition, so they
				// only matter when one of the four outer strings also matched. If no inner test
				// matches, checking continues with the later rules.
				if (portindex.Contains(StringTable.ToOid(199478875)) || portindex.Contains(StringTable.ToOid(199477670)))
					return StringTable.ToOid(199479140);
				if (portindex.Contains(StringTable.ToOid(199477693)) || portindex.Contains(StringTable.ToOid(199477681)))
					return StringTable.ToOid(199479121);
				if (portindex.Contains(StringTable.ToOid(199477640)))
					return StringTable.ToOid(199479140);
			}

			// This is the only prefix test, and it ignores case.
			if (portindex.StartsWith(StringTable.ToOid(199477750), StringComparison.OrdinalIgnoreCase) || portindex.Contains(StringTable.ToOid(199477736)))
				return StringTable.ToOid(199475590);

			if (portindex.Contains(StringTable.ToOid(199479159)))
				return StringTable.ToOid(199479159);

			if (portindex.Contains(StringTable.ToOid(199477727)))
				return StringTable.ToOid(199475608);

			if (portindex.Contains(StringTable.ToOid(199477710)) || portindex.Contains(StringTable.ToOid(199477698)))
				return StringTable.ToOid(199479049);

			if (portindex.Contains(StringTable.ToOid(199477552)) || portindex.Contains(StringTable.ToOid(199477541)))
				return StringTable.ToOid(199475644);

			// None of these three results has a metric set registered in the constructor. If none
			// of the inner strings match, checking falls through.
			if (portindex.Contains(StringTable.ToOid(199477535)))
			{
				if (portindex.Contains(StringTable.ToOid(199477517)))
					return StringTable.ToOid(199477510);
				if (portindex.Contains(StringTable.ToOid(199477617)))
					return StringTable.ToOid(199477611);
				if (portindex.Contains(StringTable.ToOid(199477594)))
					return StringTable.ToOid(199475679);
			}

			// Here the second matched string is returned as the type itself, and the next rule
			// works the same way with the first string.
			if (portindex.Contains(StringTable.ToOid(199477583)) && portindex.Contains(StringTable.ToOid(199477437)))
				return StringTable.ToOid(199477437);

			if (portindex.Contains(StringTable.ToOid(199477427)) && portindex.Contains(StringTable.ToOid(199477414)))
				return StringTable.ToOid(199477427);

			if (portindex.Contains(StringTable.ToOid(199475627)))
				return StringTable.ToOid(199475627);

			// A null result reaches CreateDevice, which then skips the row.
			return null;
		}

		/// <summary>
		/// Each binding reads the cell at the index that Converters.A1NameToNumber gives for its
		/// label. If a formatter is present, it receives that cell and the whole row and returns
		/// the value to store; otherwise the cell is stored unchanged.
		/// </summary>
		private void ApplyMetrics(GenericDevice device, MetricCollection dataLayout, string[] rowData)
		{
			foreach (MetricBinding layout in dataLayout)
			{
				// the formatter will reformat or produce 'final' data as appropriate
				string val = rowData[Converters.A1NameToNumber(layout.Label())];

				device.SetValue(layout.Metric(), layout.Formatter() != null ? layout.Formatter().Invoke(val, rowData) : val, null);
			}
		}

		/// <summary>
		/// This returns the 199478312 column of the row whose key matches, which is the same column
		/// bound to the Name metric. It returns an empty string when no row matches.
		/// </summary>
		private string GetRowValueByKey(string key)
		{
			string[] rel = FindRowByKey(key);
			if (rel != null)
				return rel[Converters.A1NameToNumber(StringTable.ToOid(199478312))];

			return string.Empty;
		}

		/// <summary>
		/// A key found in rowCache is returned directly. Otherwise rows are scanned in file order
		/// and the first row whose quote-trimmed 199479230 column equals the key is returned, so a
		/// duplicate key resolves to its earliest row. Rows with fewer than three fields are
		/// skipped, and null means no row matched.
		/// </summary>
		private string[] FindRowByKey(string key)
		{
			if (rowCache.ContainsKey(key))
				return rowCache[key];

			foreach (string[] args in rows)
			{
				if (args.Length < 3)
					continue;

				if (!key.Equals(args[Converters.A1NameToNumber(StringTable.ToOid(199479230))].Trim('"')))
					continue;

				return args;
			}

			return null;
		}

		private string ResolveRadioMode(string[] row)
		{
			string parentValue = string.Empty;
			string parentKey = row[Converters.A1NameToNumber(StringTable.ToOid(199478883))];
			// Three replacements normalise the mode text, and two of them map onto the same
			// 199477484 string.
			string mode = row[Converters.A1NameToNumber(StringTable.ToOid(199479106))]
				.Replace(StringTable.ToOid(199477400), StringTable.ToOid(199477384))
				.Replace(StringTable.ToOid(199477378), StringTable.ToOid(199477484))
				.Replace(StringTable.ToOid(199477475), StringTable.ToOid(199477484));

			// The parent's value is looked up only when the mode is not the 199478954 string
			// (compared in upper case) and a parent key exists.
			if (!mode.ToUpper().Equals(StringTable.ToOid(199478954)) && parentKey != string.Empty)
				parentValue = GetRowValueByKey(parentKey);

			// An empty mode becomes 199477484 when the parent lookup produced nothing, for example
			// when there is no parent key or no matching row. It becomes 199477384 when the lookup
			// produced a value.
			if (mode == string.Empty)
				mode = parentValue == string.Empty ? StringTable.ToOid(199477484) : StringTable.ToOid(199477384);

			return mode;
		}

		private static string ReverseBracketedPath(string path)
		{
			// All leading '[' and trailing ']' characters are removed. The text is then split on
			// the 199478386 string and the segments are joined in reverse order with the 199477459
			// string, so three segments a, b, c come back as c, b, a.
			return string.Join(StringTable.ToOid(199477459), path.TrimStart('[').TrimEnd(']')
				.Split(new string[] { StringTable.ToOid(199478386) }, StringSplitOptions.None)
				.Reverse());
		}

		/// <summary>
		/// deviceType is the usedField passed through BuildSnmpMetrics. The two keys tested here
		/// are the ones registered with BuildSierraLs300Metrics and BuildSierraRavenMetrics.
		/// </summary>
		private int ResolveSnmpVersion(string[] row, string deviceType)
		{
			bool supportsV2 = !deviceType.Equals(StringTable.ToOid(199479140)) && !deviceType.Equals(StringTable.ToOid(199479121));
			// A version counts as enabled only when its column equals the 199477443 string
			// exactly. v1 is read for every type, while v2 and v3 are never enabled for the two
			// excluded types.
			bool snmpV1 = row[Converters.A1NameToNumber(StringTable.ToOid(199477451))] == StringTable.ToOid(199477443);
			bool snmpV2 = supportsV2 && row[Converters.A1NameToNumber(StringTable.ToOid(199477300))] == StringTable.ToOid(199477443);
			bool snmpV3 = !deviceType.Equals(StringTable.ToOid(199479140)) && !deviceType.Equals(StringTable.ToOid(199479121)) && row[Converters.A1NameToNumber(StringTable.ToOid(199477197))] == StringTable.ToOid(199477443);

			// -- evaluate the settings
			int defaultSnmpVersion = 0; // 0 = default none, 1 v1, 2 v2, 3 v3
			// The chosen default applies only when that version is enabled in the row. For
			// example, a default of 2 with only v3 enabled leaves the result at 0 here.
			if (!settings.SNMPUseHighestVersion)
			{
				// user has selected their own default
				if (settings.SNMPUseDefaultVersion == 1 && snmpV1)
					defaultSnmpVersion = 1;
				if (settings.SNMPUseDefaultVersion == 2 && snmpV2)
					defaultSnmpVersion = 2;
				if (settings.SNMPUseDefaultVersion == 3 && snmpV3)
					defaultSnmpVersion = 3;
			}
			// The fallback picks v3 over v2. It returns 1 even when the row enables no version at
			// all, so with nothing enabled the result is 1.
			if (defaultSnmpVersion == 0)
			{
				// default to v1, otherwise the highest enabled version
				defaultSnmpVersion = 1;
				if (snmpV3)
					defaultSnmpVersion = 3;
				else if (snmpV2)
					defaultSnmpVersion = 2;
			}

			// A stored device whose name and IP address match the row overrides every rule above.
			// Any integer the stored device reports is returned as is, and a non-numeric version
			// keeps the computed value.
			if (settings.SNMPKeepVersion)
			{
				// pull the snmp version from the existing stored device
				var pulsenetDatabaseFind = DeviceStorageFactory.Default.List()
					.Where(m => m.GetName() == row[Cols.OPTIONAL_RADIO_NAME_PNET])
					.Where(m => (m as SnmpDevice)?.GetIpAddress() == row[Cols.RADIO_IP])
					.FirstOrDefault() as SnmpDevice;

				if (pulsenetDatabaseFind != null && int.TryParse(pulsenetDatabaseFind.GetSnmpVersion(), out int version))
				{
					defaultSnmpVersion = version;
				}
			}

			return defaultSnmpVersion;
		}

		// -- provide the metric sets

		private MetricCollection BuildGenericMetrics(string serialNumber)
		{
			// serialNumber receives the device-type string from CreateDevice, and that string is
			// what the Model formatter stores.
			MetricCollection metrics = new MetricCollection();
			metrics.Add(GenericDevice.Metrics.Name, StringTable.ToOid(199478312));
			metrics.Add(GenericDevice.Metrics.Origin, (val, row) => "PulseNET");
			metrics.Add(GenericDevice.Metrics.Model, (val, row) => serialNumber);
			// The parent key column is passed through GetDeviceKey, while ParentDeviceSerialNumber
			// below stores the same column unchanged.
			metrics.Add(GenericDevice.Metrics.ParentDevice, StringTable.ToOid(199478883), (val, row) => GetDeviceKey(val));
			metrics.Add(GenericDevice.Metrics.Relationship, (val, row) => GetDeviceKey(val));
			metrics.Add(GenericDevice.Metrics.DeviceSerialNumber, StringTable.ToOid(199479230));
			metrics.Add(GenericDevice.Metrics.ParentDeviceSerialNumber, StringTable.ToOid(199478883));
			metrics.Add(GenericDevice.Metrics.DeviceGroup, StringTable.ToOid(199477292), (val, row) =>
			{
				// The group is derived twice, once from this column and once from the
				// Cols.DEVICE_IP column. If they agree, that value is used. Otherwise the first
				// wins unless it is "Unknown", so "Unknown" against "X" yields "X".
				string restructureResult = DeviceGroup(val);
				string pingResult = DeviceGroup(row[Cols.DEVICE_IP]);

				if (restructureResult == pingResult)
					return restructureResult;

				switch (restructureResult == "Unknown")
				{
					case false:
						return restructureResult;
					case true:
						return pingResult;
				}

				return string.Empty;
			});
			return metrics;
		}

		/// <summary>
		/// ipAddress receives the device-type string from CreateDevice and is passed to
		/// ResolveSnmpVersion as deviceType.
		/// </summary>
		private MetricCollection BuildSnmpMetrics(string ipAddress)
		{
			MetricCollection metrics = new MetricCollection();
			metrics.Add(SnmpDevice.Metrics.IpAddress, StringTable.ToOid(199478342));
			metrics.Add(SnmpDevice.Metrics.IpPort, (val, row) => PortAssignment(val, row));
			metrics.Add(SnmpDevice.Metrics.SnmpReadCommunity, StringTable.ToOid(199477284));
			// Read and write community are both taken from the same column.
			metrics.Add(SnmpDevice.Metrics.SnmpWriteCommunity, StringTable.ToOid(199477284));
			// The version is resolved separately for each row when this formatter runs, not when
			// the collection is built.
			metrics.Add(SnmpDevice.Metrics.SnmpVersion, (val, row) => ResolveSnmpVersion(row, ipAddress).ToString());
			return metrics;
		}

		/// <summary>
		/// These bindings are added only for the type key registered with this builder. The same
		/// applies to every per-type builder below.
		/// </summary>
		private MetricCollection BuildSierraLs300Metrics()
		{
			MetricCollection metrics = new MetricCollection();
			metrics.Add(SierraLS300Device.Metrics.Configuration.IMSI, StringTable.ToOid(199477279));
			metrics.Add(SierraLS300Device.Metrics.Configuration.CellPhoneNumber, StringTable.ToOid(199477270));
			metrics.Add(SierraLS300Device.Metrics.Performance.CellRSSI, StringTable.ToOid(199477257));
			metrics.Add(SierraLS300Device.Metrics.Configuration.CellNetworkServiceType, StringTable.ToOid(199477248));
			metrics.Add(SierraLS300Device.Metrics.Configuration.CellNetworkChannel, StringTable.ToOid(199477371));
			metrics.Add(SierraLS300Device.Metrics.Configuration.SID, StringTable.ToOid(199477362));
			metrics.Add(SierraLS300Device.Metrics.Configuration.NID, StringTable.ToOid(199477349));
			metrics.Add(SierraLS300Device.Metrics.Configuration.ALEOSSWVersion, StringTable.ToOid(199477340));
			metrics.Add(SierraLS300Device.Metrics.Performance.CellBatteryVoltage, StringTable.ToOid(199477335));
			metrics.Add(SierraLS300Device.Metrics.Performance.CellBytesSent, StringTable.ToOid(199477326));
			metrics.Add(SierraLS300Device.Metrics.Performance.CellBytesReceived, StringTable.ToOid(199477313));
			return metrics;
		}

		private MetricCollection BuildSierraRavenMetrics()
		{
			MetricCollection metrics = new MetricCollection();
			metrics.Add(SierraRavenDevice.Metrics.Configuration.CellPhoneNumber, StringTable.ToOid(199477270));
			metrics.Add(SierraRavenDevice.Metrics.Performance.CellRSSI, StringTable.ToOid(199477257));
			metrics.Add(SierraRavenDevice.Metrics.Configuration.CellNetworkServiceType, StringTable.ToOid(199477248));
			metrics.Add(SierraRavenDevice.Metrics.Configuration.CellNetworkChannel, StringTable.ToOid(199477371));
			metrics.Add(SierraRavenDevice.Metrics.Configuration.ModemSWVersion, StringTable.ToOid(199478200));
			metrics.Add(SierraRavenDevice.Metrics.Configuration.ModemHWVersion, StringTable.ToOid(199478195));
			metrics.Add(SierraRavenDevice.Metrics.Performance.CellBatteryVoltage, StringTable.ToOid(199477335));
			metrics.Add(SierraRavenDevice.Metrics.Performance.BytesSent, StringTable.ToOid(199478186));
			metrics.Add(SierraRavenDevice.Metrics.Performance.BytesReceived, StringTable.ToOid(199478173));
			return metrics;
		}

		/// <summary>
		/// iNET and Mercury use identical column layouts. Their three last-poll metrics all read
		/// the 199478164 column.
		/// </summary>
		private MetricCollection BuildINetMetrics()
		{
			MetricCollection metrics = new MetricCollection();
			// This formatter passes the parent-key column through DeviceFunction instead of
			// storing it raw.
			metrics.Add(iNETDevice.Metrics.Summary.SummaryLastPoll, StringTable.ToOid(199478164));
			metrics.Add(iNETDevice.Metrics.Summary.DeviceModel, StringTable.ToOid(199478937));
			metrics.Add(iNETDevice.Metrics.Summary.DeviceFunction, StringTable.ToOid(199478883), (val, row) => DeviceFunction(val));
			metrics.Add(iNETDevice.Metrics.Summary.SystemName, StringTable.ToOid(199478312));
			metrics.Add(iNETDevice.Metrics.Configuration.ConfigurationLastPoll, StringTable.ToOid(199478164));
			metrics.Add(iNETDevice.Metrics.Configuration.ImageVersion1, StringTable.ToOid(199478159));
			metrics.Add(iNETDevice.Metrics.Configuration.ImageVersion2, StringTable.ToOid(199478151));
			metrics.Add(iNETDevice.Metrics.Configuration.SerialNumber, StringTable.ToOid(199479230));
			metrics.Add(iNETDevice.Metrics.Performance.PerformanceLastPoll, StringTable.ToOid(199478164));
			metrics.Add(iNETDevice.Metrics.Performance.RSSI, StringTable.ToOid(199478271));
			metrics.Add(iNETDevice.Metrics.Performance.SNR, StringTable.ToOid(199478262));
			return metrics;
		}

		private MetricCollection BuildMercuryMetrics()
		{
			MetricCollection metrics = new MetricCollection();
			metrics.Add(MercuryDevice.Metrics.Summary.SummaryLastPoll, StringTable.ToOid(199478164));
			metrics.Add(MercuryDevice.Metrics.Summary.DeviceModel, StringTable.ToOid(199478937));
			metrics.Add(MercuryDevice.Metrics.Summary.DeviceFunction, StringTable.ToOid(199478883), (val, row) => DeviceFunction(val));
			metrics.Add(MercuryDevice.Metrics.Summary.SystemName, StringTable.ToOid(199478312));
			metrics.Add(MercuryDevice.Metrics.Configuration.ConfigurationLastPoll, StringTable.ToOid(199478164));
			metrics.Add(MercuryDevice.Metrics.Configuration.ImageVersion1, StringTable.ToOid(199478159));
			metrics.Add(MercuryDevice.Metrics.Configuration.ImageVersion2, StringTable.ToOid(199478151));
			metrics.Add(MercuryDevice.Metrics.Configuration.SerialNumber, StringTable.ToOid(199479230));
			metrics.Add(MercuryDevice.Metrics.Performance.PerformanceLastPoll, StringTable.ToOid(199478164));
			metrics.Add(MercuryDevice.Metrics.Performance.RSSI, StringTable.ToOid(199478271));
			metrics.Add(MercuryDevice.Metrics.Performance.SNR, StringTable.ToOid(199478262));
			return metrics;
		}

		/// <summary>
		/// Only four platform metrics are bound for this type.
		/// </summary>
		private MetricCollection BuildOrbitMetrics()
		{
			MetricCollection metrics = new MetricCollection();
			metrics.Add(OrbitDevice.Metrics.Platform.PlatformCfgLastPoll, StringTable.ToOid(199478164));
			metrics.Add(OrbitDevice.Metrics.Platform.DeviceModel, StringTable.ToOid(199478937));
			metrics.Add(OrbitDevice.Metrics.Platform.SystemName, StringTable.ToOid(199478312));
			metrics.Add(OrbitDevice.Metrics.Platform.CoreSerial, StringTable.ToOid(199479230));
			return metrics;
		}

		private MetricCollection BuildFreeWaveFgr2Metrics()
		{
			MetricCollection metrics = new MetricCollection();
			metrics.Add(FreeWaveFGR2Device.Metrics.Summary.SummaryLastPoll, StringTable.ToOid(199478164));
			metrics.Add(FreeWaveFGR2Device.Metrics.Summary.DeviceModel, StringTable.ToOid(199478937));
			metrics.Add(FreeWaveFGR2Device.Metrics.Summary.DeviceFunction, StringTable.ToOid(199478883), (val, row) => DeviceFunction(val));
			metrics.Add(FreeWaveFGR2Device.Metrics.Summary.SystemName, StringTable.ToOid(199478312));
			metrics.Add(FreeWaveFGR2Device.Metrics.Configuration.ConfigurationLastPoll, StringTable.ToOid(199478164));
			metrics.Add(FreeWaveFGR2Device.Metrics.Configuration.Image1Version, StringTable.ToOid(199478159));
			metrics.Add(FreeWaveFGR2Device.Metrics.Configuration.Image2Version, StringTable.ToOid(199478151));
			metrics.Add(FreeWaveFGR2Device.Metrics.Configuration.SerialNumber, StringTable.ToOid(199479230));
			metrics.Add(FreeWaveFGR2Device.Metrics.Performance.PerformanceLastPoll, StringTable.ToOid(199478164));
			return metrics;
		}

		private MetricCollection BuildFreeWaveWp201Metrics()
		{
			MetricCollection metrics = new MetricCollection();
			metrics.Add(FreeWaveWP201Device.Metrics.Summary.SummaryLastPoll, StringTable.ToOid(199478164));
			metrics.Add(FreeWaveWP201Device.Metrics.Summary.DeviceModel, StringTable.ToOid(199478937));
			metrics.Add(FreeWaveWP201Device.Metrics.Summary.DeviceFunction, StringTable.ToOid(199478883), (val, row) => DeviceFunction(val));
			metrics.Add(FreeWaveWP201Device.Metrics.Summary.SystemName, StringTable.ToOid(199478312));
			metrics.Add(FreeWaveWP201Device.Metrics.Configuration.ConfigurationLastPoll, StringTable.ToOid(199478164));
			metrics.Add(FreeWaveWP201Device.Metrics.Configuration.FWVersion, StringTable.ToOid(199478159));
			metrics.Add(FreeWaveWP201Device.Metrics.Performance.PerformanceLastPoll, StringTable.ToOid(199478164));
			return metrics;
		}

		private MetricCollection BuildFreeWaveZumlinkMetrics()
		{
			MetricCollection metrics = new MetricCollection();
			metrics.Add(FreeWaveZumlinkDevice.Metrics.Summary.SummaryLastPoll, StringTable.ToOid(199478164));
			metrics.Add(FreeWaveZumlinkDevice.Metrics.Summary.DeviceModel, StringTable.ToOid(199478937));
			metrics.Add(FreeWaveZumlinkDevice.Metrics.Summary.SystemName, StringTable.ToOid(199478312));
			metrics.Add(FreeWaveZumlinkDevice.Metrics.Summary.DeviceSerial, StringTable.ToOid(199479230));
			metrics.Add(FreeWaveZumlinkDevice.Metrics.Configuration.ConfigurationLastPoll, StringTable.ToOid(199478164));
			metrics.Add(FreeWaveZumlinkDevice.Metrics.Performance.PerformanceLastPoll, StringTable.ToOid(199478164));
			return metrics;
		}

		private MetricCollection BuildSnmpIpMetrics()
		{
			MetricCollection metrics = new MetricCollection();
			// The stored address comes from DeviceApcIp(row) and the port is PNEvaluation.ApcPort,
			// so the 199478249 cell itself is not stored. Because these run after
			// BuildSnmpMetrics, they set IpAddress and IpPort last.
			metrics.Add(SnmpDevice.Metrics.IpAddress, StringTable.ToOid(199478249), (val, row) => DeviceApcIp(row));
			metrics.Add(SnmpDevice.Metrics.IpPort, StringTable.ToOid(199478249), (val, row) => PNEvaluation.ApcPort.ToString());
			return metrics;
		}

		private MetricCollection BuildNarrowbandMetrics()
		{
			MetricCollection metrics = new MetricCollection();
			metrics.Add(NarrowbandDevice.Metrics.DeviceIpAddress, StringTable.ToOid(199478241));
			metrics.Add(NarrowbandDevice.Metrics.DeviceIpPort, StringTable.ToOid(199478232));
			// The 199479230 column feeds three metrics: DeviceUnitID and UnitID pass it through
			// DeviceUnitId, and SerialNumber stores it raw.
			metrics.Add(NarrowbandDevice.Metrics.DeviceUnitID, StringTable.ToOid(199479230), (val, row) => DeviceUnitId(val));
			metrics.Add(NarrowbandDevice.Metrics.Summary.SummaryLastPoll, StringTable.ToOid(199478164));
			metrics.Add(NarrowbandDevice.Metrics.Summary.SoftwareRevision, StringTable.ToOid(199478227));
			metrics.Add(NarrowbandDevice.Metrics.Summary.SoftwareVersion, StringTable.ToOid(199478218));
			metrics.Add(NarrowbandDevice.Metrics.Summary.MACAddress, StringTable.ToOid(199477205));
			metrics.Add(NarrowbandDevice.Metrics.Summary.DeviceModel, StringTable.ToOid(199478937));
			metrics.Add(NarrowbandDevice.Metrics.Summary.SerialNumber, StringTable.ToOid(199479230));
			metrics.Add(NarrowbandDevice.Metrics.Configuration.ConfigurationLastPoll, StringTable.ToOid(199478164));
			metrics.Add(NarrowbandDevice.Metrics.Configuration.UnitID, StringTable.ToOid(199479230), (val, row) => DeviceUnitId(val));
			// The 199478378 column is passed through NbBaudRate before it is stored.
			metrics.Add(NarrowbandDevice.Metrics.Configuration.BaudRateAttributes, StringTable.ToOid(199478378), (val, row) => NbBaudRate(val));
			metrics.Add(NarrowbandDevice.Metrics.Configuration.CTSTimer, StringTable.ToOid(199478077));
			metrics.Add(NarrowbandDevice.Metrics.Configuration.DTYPE, StringTable.ToOid(199478068));
			metrics.Add(NarrowbandDevice.Metrics.Configuration.ExtensionAddress, StringTable.ToOid(199478063));
			metrics.Add(NarrowbandDevice.Metrics.Configuration.ExtensionMap, StringTable.ToOid(199478054));
			metrics.Add(NarrowbandDevice.Metrics.Configuration.NetworkAddress, StringTable.ToOid(199478041));
			// The 199478342 column is also bound to SnmpDevice IpAddress in BuildSnmpMetrics; here
			// it is passed through NbIp.
			metrics.Add(NarrowbandDevice.Metrics.Configuration.IpAddress, StringTable.ToOid(199478342), (val, row) => NbIp(val));
			metrics.Add(NarrowbandDevice.Metrics.Configuration.OwnerName, StringTable.ToOid(199478032));
			metrics.Add(NarrowbandDevice.Metrics.Configuration.OwnerMessage, StringTable.ToOid(199478027));
			metrics.Add(NarrowbandDevice.Metrics.Configuration.PrimaryExtensionAddress, StringTable.ToOid(199478018));
			metrics.Add(NarrowbandDevice.Metrics.Configuration.RadioMode, StringTable.ToOid(199479106));
			metrics.Add(NarrowbandDevice.Metrics.Configuration.RTUConfig, StringTable.ToOid(199478133));
			metrics.Add(NarrowbandDevice.Metrics.Configuration.SeamlessSetting, StringTable.ToOid(199478124));
			// The raw parent-key column is stored here. It is the same column DetermineDeviceType
			// follows to resolve a type from another row.
			metrics.Add(NarrowbandDevice.Metrics.Configuration.SyncToParent, StringTable.ToOid(199478883));
			metrics.Add(NarrowbandDevice.Metrics.Performance.PerformanceLastPoll, StringTable.ToOid(199478164));
			metrics.Add(NarrowbandDevice.Metrics.Performance.RSSI, StringTable.ToOid(199478271));
			metrics.Add(NarrowbandDevice.Metrics.Performance.SNR, StringTable.ToOid(199478262));
			return metrics;
		}

		/// <summary>
		/// This builder is registered under 199475590 and the one below under 199479159. Both
		/// return an empty collection, so those types carry only the generic and SNMP layers.
		/// </summary>
		private MetricCollection BuildBlankMetrics()
		{
			return new MetricCollection();
		}

		private MetricCollection BuildEmptyMetrics()
		{
			return new MetricCollection();
		}
	}
}
