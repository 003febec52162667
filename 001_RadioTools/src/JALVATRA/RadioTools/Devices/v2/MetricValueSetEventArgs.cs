using System;

namespace JALVATRA.RadioTools.Devices.v2
{
	/// <summary>
	/// Variables pertaining to an event that notifies external consumers that a metric value has been set.
	/// </summary>
	public class MetricValueSetEventArgs : EventArgs
	{
		private readonly DeviceMetric m_metric;
		private readonly string m_value;
		private readonly string m_modifier;
		private readonly string m_oldValue;

		/// <summary>
		/// Value, modifier and old value are kept as strings exactly as given, and any of them may
		/// be null.
		/// </summary>
		public MetricValueSetEventArgs( DeviceMetric metric, string value, string modifier, string oldValue )
		{
			m_metric = metric;
			m_value = value;
			m_modifier = modifier;
			m_oldValue = oldValue;
		}

		public DeviceMetric Metric
		{
			get { return m_metric; }
		}

		public string Value
		{
			get { return m_value; }
		}

		public string Modifier
		{
			get { return m_modifier; }
		}

		public string OldValue
		{
			get { return m_oldValue; }
		}
	}
}
