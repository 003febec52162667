using System;

namespace JALVATRA.RadioTools.Devices.v2.Metadata
{
	/// <summary>
	/// For use when setting up device metrics, this metadata specifies the numeric data type that the metric
	/// value represents.
	/// </summary>
	public class MetricTypeAttribute : Attribute
	{
		/// <summary>
		/// Creates a new instance of MetricTypeAttribute with just the <see cref="MetricValueType"/>
		/// </summary>
		/// <param name="metricValueType">The type of data that the device sends in the metric value.</param>
		public MetricTypeAttribute(MetricValueType metricValueType)
		{
			// Only the value type is required; names, object type and mapper type stay null unless
			// set as named arguments.
			MetricValueType = metricValueType;
		}

		public MetricValueType MetricValueType { get; private set; }

		public string[] EnumValueNames { get; set; }

		public Type ValueObjectType { get; set; }

		/// <summary>
		/// Holds a Type rather than an instance, so whatever reads this attribute must create the
		/// mapper from it.
		/// </summary>
		public Type ValueMapperType { get; set; }

	}
}
