/*
 * Builds, lazily, the list of client rows from the device file and grows it with related rows as
 * it goes; the file is read only when enumeration starts.
 */
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.Implementations.Cambium;
using JALVATRA.RadioTools.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;


namespace JALVATRA.RadioTools.Common
{
    public partial class DeviceFile
    {
        /// <summary>
        /// Reads a DeviceFile and returns the client rows together with the rows that share their device id and MAC index.
        /// </summary>
        public IEnumerable<string[]> ReadOBJDList(DFClientType clientType)
        {
            List<string[]> deviceList = ReadDeviceList().ToList();
            List<string[]> clients = deviceList.Where(a => clientType.IsMatch(a[DeviceFileColumnIndices.DeviceType])).ToList();
            // clients grows during the loop, so matched rows are yielded after all the original
            // clients and are matched in turn. Example: for clients [A, B], where row X shares A's
            // device id and MAC index, the output is A, B, X.
            int index = 0;
            while (index < clients.Count)
            {
                yield return clients[index];
                // Contains compares array references, so a row already queued is skipped but an
                // identical copy elsewhere is not. The lambda captures index, so AddRange must
                // enumerate it before index++ runs.
                IEnumerable<string[]> nxt = deviceList.Where(a => a[DeviceFileColumnIndices.DeviceId] == clients[index][DeviceFileColumnIndices.DeviceId]
                                                                 && a[DeviceFileColumnIndices.MacIndex] == clients[index][DeviceFileColumnIndices.MacIndex]
                                                                 && !clients.Contains(a));
                clients.AddRange(nxt);
                index++;
            }
        }
    }
}
