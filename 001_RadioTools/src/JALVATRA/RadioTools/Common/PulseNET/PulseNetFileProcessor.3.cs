/*
 * Turns the raw rows held in data into GenericDevice objects on demand, one per usable row, and
 * logs each row it handles. Each enumeration calls CreateDevice again for every row.
 */
using JALVATRA.RadioTools.Common.Entities;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;


namespace JALVATRA.RadioTools.Common.PulseNET
{
    public partial class PulseNetFileProcessor
    {


        internal IEnumerable<GenericDevice> ListOfDevices
        {
            get
            {
                foreach (string[] device in data)
                {
                    // Null rows and rows with fewer than 10 columns are dropped without any log
                    // entry.
                    if (device == null || device.Length < 10)
                    {
                        continue;
                    }
                    string deviceDescription = string.Join(",", device);
                    LogHelper.Logger.Trace("Device {0}", deviceDescription);

                    GenericDevice d = null;
                    // A row whose creation throws is logged, then treated like an unknown row, so
                    // one bad row does not end the enumeration.
                    try
                    {
                        d = CreateDevice(device);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Logger.Error("Device Create Error {0}", ex.Message);
                        LogHelper.Logger.Trace(ex, "Device {0}", deviceDescription);
                    }

                    if (d != null)
                    {
                        yield return d;
                    }
                    else
                    {
                        LogHelper.Logger.Trace("{0} {1}", "Unknown Device", deviceDescription);
                    }
                }
            }
        }
    }
}
