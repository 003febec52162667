/*
 * Builds table rows for every stored device that shares the given device's setup. Each device's
 * metric values are first cut down to one string per metric. They then pass through the caller's
 * filters in list order. A row is kept only if every usable threshold holds for it. Each kept row
 * yields the Name value followed by one cell per requested metric id. GroupByParentDevice has the
 * filter shape and reorders rows into parent and child branches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.v2.Metadata;

internal sealed partial class DeviceMetricQuery
{
	/// <summary>
	/// This is an iterator, so the setup check and the storage query run only when enumeration
	/// begins, not at the call.
	/// </summary>
	public static IEnumerable<List<string>> CreateMetricRows(GenericDevice device, List<Func<IEnumerable<IDictionary<DeviceMetric, string>>, IEnumerable<IDictionary<DeviceMetric, string>>>> filters, List<Threshold> thresholds, List<string> metricIds)
	{
		Type deviceType = device.GetType();
		DeviceSetupAttribute deviceSetup = GenericDevice.GetDeviceSetup(deviceType);
		if (deviceSetup == null) throw new InvalidOperationException(String.Format(StringTable.bpv(-2109392962), deviceType));

		// Only devices whose setup attribute compares equal by == to the given device's setup are
		// gathered.
		List<GenericDevice> devices =
			DeviceStorageFactory.Default
				.List()
				.Where(d => GenericDevice.GetDeviceSetup(d.GetType()) == deviceSetup)
				.ToList();
		List<Dictionary<DeviceMetric, Dictionary<string, string>>> groups = devices.Select(d => d.GetValues()).ToList();
		// Each metric keeps only its first value, or null when its inner dictionary is empty.
		List<IDictionary<DeviceMetric, string>> rows = groups.Select(g => g.ToDictionary(v => v.Key, v => v.Value.Values.FirstOrDefault()) as IDictionary<DeviceMetric, string>).ToList();

		// Each filter receives the previous filter's output, and ToList fixes each stage before
		// the next one runs.
		foreach (Func<IEnumerable<IDictionary<DeviceMetric, string>>, IEnumerable<IDictionary<DeviceMetric, string>>> filter in filters)
			rows = filter(rows).ToList();

		List<Tuple<DeviceMetric, Func<string, string, bool?>, string>> conditionFunctions = new List<Tuple<DeviceMetric, Func<string, string, bool?>, string>>();
		foreach (Threshold threshold in thresholds) {
			// A threshold whose metric id is unknown, or whose value type and operator give no
			// comparison function, is skipped and restricts nothing.
			DeviceMetric metric = device.FindMetricById(threshold.TargetMetric);
			if (metric == null) continue;

			Func<string, string, bool?> op = GetComparisonFunction(GenericDevice.GetMetricMetadata(metric).ValueType, threshold.Operator);
			if (op == null) continue;

			conditionFunctions.Add(new Tuple<DeviceMetric, Func<string, string, bool?>, string>(metric, op, threshold.Value));
		}

		foreach (IDictionary<DeviceMetric, string> row in rows) {
			bool matched = true;
			foreach (Tuple<DeviceMetric, Func<string, string, bool?>, string> cond in conditionFunctions) {
				DeviceMetric metric = cond.Item1;
				Func<string, string, bool?> op = cond.Item2;
				string condValue = cond.Item3;

				string value;
				// A missing metric fails the row, and so does a comparison that returns false or
				// null.
				if (!row.TryGetValue(metric, out value) || !op.Invoke(value, condValue).GetValueOrDefault(false)) {
					matched = false;
					break;
				}
			}

			if (!matched) continue;

			List<string> resultRow = new List<string>();
			// The indexer throws if a row has no Name entry.
			resultRow.Add(row[GenericDevice.Metrics.Name]);
			foreach (string metricKey in metricIds) {
				string value;
				DeviceMetric keyMetric = device.FindMetricById(metricKey);
				// An unknown id or an absent metric gives an empty cell, so every row has
				// metricIds.Count + 1 cells.
				if (keyMetric == null || !row.TryGetValue(keyMetric, out value))
					value = String.Empty;

				resultRow.Add(value);
			}

			yield return resultRow;
		}
	}

	private sealed class MetricFilterFunctions
	{
		/// <summary>
		/// Rows that name no parent head branches. Items join a branch by serial number, or by
		/// model name when they have no serial. Only units that have child units are yielded, each
		/// followed by its children.
		/// </summary>
		internal static IEnumerable<IDictionary<DeviceMetric, string>> GroupByParentDevice(IEnumerable<IDictionary<DeviceMetric, string>> rows)
		{
			NarrowbandDevice narrowbandDevice = new NarrowbandDevice();
			// A row that names no parent device heads a branch; every other row is an item.
			List<IDictionary<DeviceMetric, string>> parents = rows.Where(row => !row.ContainsKey(GenericDevice.Metrics.ParentDevice) || String.IsNullOrEmpty(row[GenericDevice.Metrics.ParentDevice])).ToList();
			List<IDictionary<DeviceMetric, string>> items = rows.Except(parents).ToList();

			foreach (IDictionary<DeviceMetric, string> parent in parents) {
				List<IDictionary<DeviceMetric, string>> branch = new List<IDictionary<DeviceMetric, string>>();
				branch.Add(parent);

				// The branch grows while it is scanned, so children of newly added items are also
				// found. Removing a matched item from items lets it join one branch at most.
				for (int i = 0; i < branch.Count; i++) {
					string name = branch[i][GenericDevice.Metrics.Name];
					string serialNumber = branch[i][GenericDevice.Metrics.DeviceSerialNumber].Replace(StringTable.bpv(-2109368410), String.Empty);
					if (String.IsNullOrWhiteSpace(serialNumber))
						serialNumber = branch[i][((GenericDevice)narrowbandDevice).GetSpecialMetric(MetricValueMeaning.SerialNumber).First()];

					int j = 0;
					while (j < items.Count) {
						string parentSerialNumber = items[j][GenericDevice.Metrics.ParentDeviceSerialNumber].Replace(StringTable.bpv(-2109368404), String.Empty);
						string parentModel = items[j][GenericDevice.Metrics.ParentDevice];
						// With parent serial "" and ParentDevice "ab", an item joins a branch row
						// named "AB".
						if ((!String.IsNullOrEmpty(parentSerialNumber) && parentSerialNumber == serialNumber)
							|| (String.IsNullOrEmpty(parentSerialNumber) && parentModel.Equals(name, StringComparison.OrdinalIgnoreCase))) {
							branch.Add(items[j]);
							items.RemoveAt(j);
						} else {
							j++;
						}
					}
				}

				// Yielded children are removed from branch, so they never head a group later. A
				// row with no children that is not itself a child is not yielded.
				for (int i = 0; i < branch.Count; i++) {
					string networkLevel = branch[i][NarrowbandDevice.Metrics.DeviceUnitID];
					List<IDictionary<DeviceMetric, string>> subBranches = branch.Skip(i + 1).Where(b => b[NarrowbandDevice.Metrics.ParentUnitID] == networkLevel).ToList();
					if (subBranches.Count <= 0) continue;

					yield return branch[i];
					foreach (IDictionary<DeviceMetric, string> subBranch in subBranches) {
						yield return subBranch;
						branch.Remove(subBranch);
					}
				}
			}
		}
	}
}
