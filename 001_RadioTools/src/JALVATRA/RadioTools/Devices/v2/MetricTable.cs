/*
 * Base for classes whose static metric fields describe the columns of a device table.
 * BuildMetricMap walks the fields that GenericDevice.GetMetricFieldsOf returns for the runtime
 * type and keys each field's metric to its MetricAttribute.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace JALVATRA.RadioTools.Devices.v2
{
	public abstract class MetricTable
	{
		static MetricTable()
		{}

		protected MetricTable()
		{}

		internal virtual Dictionary<DeviceMetric, MetricAttribute> BuildMetricMap()
		{
			var map = new Dictionary<DeviceMetric, MetricAttribute>();

			foreach (FieldInfo fieldInfo in GenericDevice.GetMetricFieldsOf(GetType(),  false))
			{
				// GetValue(null) reads a static field; the cast throws if a returned field holds
				// anything but a DeviceMetric.
				var value = (DeviceMetric)fieldInfo.GetValue( null );
				// A field without a MetricAttribute maps to null, and a later field whose metric
				// equals an earlier one overwrites its entry.
				map[value] = fieldInfo.GetCustomAttributes(false).OfType<MetricAttribute>().FirstOrDefault();
			}

			return map;
		}
	}
}
