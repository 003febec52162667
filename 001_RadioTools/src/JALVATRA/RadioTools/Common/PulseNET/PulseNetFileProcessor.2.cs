/*
 * Lazily turns each entry of rows into a GenericDevice through CreateDevice, tracing the joined
 * fields of every row it tries and yielding only the devices that were built.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using JALVATRA.RadioTools.Common.PulseNET;
using NLog;

namespace JALVATRA.RadioTools.Common.PulseNET
{
    using JALVATRA.RadioTools.Devices.v2;

    public partial class PulseNetFileProcessor
    {
        private IEnumerable<GenericDevice> ReadGenericDevices()
        {
            foreach (var p in rows)
            {
                // Null rows and rows with fewer than ten fields are skipped without a log entry.
                if (p != null && p.Length >= 10)
                {
                    string s = string.Join("; ", p);
                    LogHelper.Logger.Trace("reading device data. Device data: {0}.", s);

                    GenericDevice genericDevice = null;
                    // Only creation sits in the try, since C# allows no yield return inside a try
                    // that has a catch; a thrown error is logged and the row counts as incomplete,
                    // so one bad row does not end the enumeration.
                    try
                    {
                        genericDevice = CreateDevice(p);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Logger.Error("can't read summary data! Record: {0}.", ex.Message);
                        LogHelper.Logger.Trace(ex, "Exception instance to CreateGenericDevice.  Device: {0}.", s);
                    }

                    if (genericDevice != null)
                    {
                        yield return genericDevice;
                    }
                    else
                    {
                        LogHelper.Logger.Trace("incomplete Device: {0}.", StringTable.ToOid(199479099), s);
                    }
                }
            }
        }
    }
}
