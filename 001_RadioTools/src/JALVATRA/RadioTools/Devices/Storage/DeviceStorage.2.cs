using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using JALVATRA.RadioTools.CrossCutting.Extensions;
using JALVATRA.RadioTools.CrossCutting.Utils;
using JALVATRA.RadioTools.Devices.Storage.Base;

#pragma warning disable 1591

namespace JALVATRA.RadioTools.Devices.Storage
{
	/// <summary>
	/// Device storage common
	/// </summary>
	public class DeviceStorage : DeviceStorageBase
	{
		/// <summary>
		/// Gets all.
		/// </summary>
		/// <param name="manufacturerId">The manufacturer identifier.</param>
		/// <param name="devices">The devices to filter.</param>
		/// <returns></returns>
		public static IEnumerable<ac> GetAll(string manufacturerId, IEnumerable<ac> devices)
		{
			// Devices whose c6c equals manufacturerId come first, in input order.
			var modeFilteredList = System.Linq.Enumerable.Where(devices, device => device.c6c == manufacturerId).ToList();
			if (modeFilteredList.Count == 0)
				modeFilteredList.AddRange(System.Linq.Enumerable.Where(devices, y => !modeFilteredList.Contains(y) && !System.Linq.Enumerable.Any(y.c68, x => x.c69 == manufacturerId) && y.c6c != manufacturerId));
			for (int index = 0; index < modeFilteredList.Count; index++)
			{
				// The list grows while it is iterated, so the loop also reaches the appended
				// devices; the Contains check keeps each device from being added twice.
				yield return modeFilteredList[index];
				//Add the device which is never used by devices with this manufacturerId
				modeFilteredList.AddRange(System.Linq.Enumerable.Where(devices, y => !modeFilteredList.Contains(y) && !System.Linq.Enumerable.Any(y.c68, x => x.c69 == manufacturerId) && y.c6c != manufacturerId));
			}
		}
	}
}
