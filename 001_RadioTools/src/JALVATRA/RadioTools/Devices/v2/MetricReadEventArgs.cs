/*
 * Event data for a metric read, holding the read results as one list built from the supplied
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALVATRA.RadioTools.Devices.v2
{
	/// <summary>
	/// Used by the <see cref="GenericDevice.MetrcisRead"/> event.
	/// </summary>
	public class MetricReadEventArgs : EventArgs
	{
		private readonly List<ReadMetricResult> m_result;

		public MetricReadEventArgs(IEnumerable<ReadMetricResult> result)
		{
			// ToList enumerates the source at once, so a null sequence throws here rather than
			// later.
			m_result = result.ToList();
		}

		/// <summary>
		/// Each call returns the same list instance, so every handler sees changes made by earlier
		/// handlers.
		/// </summary>
		public List<ReadMetricResult> Result
		{
			get { return m_result; }
		}
	}
}
