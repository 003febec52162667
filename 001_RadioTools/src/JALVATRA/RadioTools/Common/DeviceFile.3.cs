using System.Collections.Generic;
using System.Linq;

namespace JALVATRA.RadioTools.Common
{
    public static partial class DeviceFile
    {
        /// <summary>
        /// Breadth-first walk: devices grows while it is iterated, so each child is yielded after
        /// all earlier-found devices; the device list is read once up front.
        /// </summary>
        public static IEnumerable<string[]> GetDeviceTree(string rootAddress)
        {
            var allDevices = ReadDeviceList().ToList();

            var devices = allDevices.Where(d => IsRootDevice(d, rootAddress)).ToList();
            var seen = new HashSet<string[]>(devices);

            for (int i = 0; i < devices.Count; i++)
            {
                yield return devices[i];

                // A device that matches as a child of more than one parent, or of its own
                // descendant, is added only once, so each device is yielded once and the walk
                // ends with such data.
                var children = allDevices.Where(d => IsChildDevice(d, devices[i]));

                devices.AddRange(children.Where(seen.Add));
            }
        }
    }
}
