/*
 * Controls a serial radio described by a dynamic model, resolving each metric at run time by name
 * through Device.LookupMetric. For remote devices, OIDs are rewritten with the interface number.
 * Batch reads cache NA for RSSI and SNR in Master mode. RSSI is the rounded negated Signal, and
 * SNR is the rounded distance between Signal and Noise. Sleep writes to an interface-indexed OID.
 */
using Lextm.SharpSnmpLib;
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class FreeWaveSerialDynDeviceController : DynamicSnmpDeviceController<FreeWaveSerialDynDevice>
    {
        #region Constructor

        public FreeWaveSerialDynDeviceController(FreeWaveSerialDynDevice device)
            : base(device)
        {
        }
        #endregion

        #region Overrides

        /// <summary>
        /// For remote devices, every occurrence of the fixed fragment becomes the interface
        /// number's text. Other devices use the base refinement.
        /// </summary>
        protected override string RefineOID(string oid)
        {
            if (Device.IsRemote())
            {
                return oid.Replace(".26543.2.7.1.3.134.1.2.2.1", Device.GetInterfaceNumber().ToString());
            }

            return base.RefineOID(oid);
        }

        protected override IEnumerable<ReadMetricResult> InternalReadMetricValues(IEnumerable<ReadMetricRequest> targetMetrics)
        {
            // The metrics are looked up by these name strings on every batch read. When the mode
            // text equals "Master" exactly, RSSI and SNR are cached as NA before the base read.
            if (Device[Device.LookupMetric("Configuration.RadioMode")] == "Master")
            {
                CacheResultValue(Device.LookupMetric("Performance.RSSI"),
                    Constants.Messages.NA,
                    null);
                CacheResultValue(Device.LookupMetric("Performance.SNR"),
                    Constants.Messages.NA,
                    null);
            }

            return base.InternalReadMetricValues(targetMetrics);
        }

        /// <summary>
        /// This is an iterator and runs only when enumerated. Remote interface 0 uses the base
        /// read, while remote interfaces 1 and 2 and local devices share the same RSSI rule. A
        /// remote device with any other interface number yields no result.
        /// </summary>
        protected override IEnumerable<ReadMetricResult> InternalReadMetricValue(ReadMetricRequest readRequest)
        {
            int interfaceNumber = Device.GetInterfaceNumber();


            if (Device.IsRemote())
            {
                switch (interfaceNumber)
                {
                    case 0:
                        foreach (var t in base.InternalReadMetricValue(readRequest))
                        {
                            yield return t;
                        }
                        break;
                    case 1:
                    case 2:

                        double remoteVariable;

                        // The requested metric is compared with == against the looked-up RSSI
                        // metric. A match is derived from the cached Signal, e.g. "-64.4" gives
                        // "64".
                        if (Device.LookupMetric("Performance.RSSI") == readRequest.Metric)
                        
                        { 
                              if (!Double.TryParse(Device[Device.LookupMetric("Performance.Signal")], out remoteVariable))
                              {
                               yield return new ReadMetricResult(readRequest.Metric, JALVATRA.RadioTools.Constants.Messages.NA);
                               }
                              else
                              {
                               yield return new ReadMetricResult(readRequest.Metric, Math.Round(Double.Parse(Device[Device.LookupMetric("Performance.Signal")]) * -1).ToString());
                              }
                              yield break;

                        }
                        else
                        {
                              // Metrics other than RSSI on interfaces 1 and 2 go to the base read.
                              foreach (var t in base.InternalReadMetricValue(readRequest))
                              {
                              yield return t;
                              }
                              break;
                        }


                }


            }
            else
            {
                double remoteVariable;

                // Local devices use the same RSSI rule. Parse and TryParse both use the current
                // culture, so text that passes TryParse also parses here.
                if (Device.LookupMetric("Performance.RSSI") == readRequest.Metric)
                {
                    if (!Double.TryParse(Device[Device.LookupMetric("Performance.Signal")], out remoteVariable))
                    {
                        yield return new ReadMetricResult(readRequest.Metric, JALVATRA.RadioTools.Constants.Messages.NA);
                    }
                    else
                    {
                        yield return new ReadMetricResult(readRequest.Metric, Math.Round(Double.Parse(Device[Device.LookupMetric("Performance.Signal")]) * -1).ToString());
                    }
                    yield break;
                }
                else
                {
                    foreach (var t in base.InternalReadMetricValue(readRequest))
                    {
                        yield return t;
                    }
                }
           }
        }

        /// <summary>
        /// SNR is the rounded absolute difference of the looked-up Signal and Noise, e.g. -70 and
        /// -95 give "25". Either value failing to parse gives NA.
        /// </summary>
        protected override String ReadCustomMetric(DeviceMetric metric)
        {

            if (metric == Device.LookupMetric("Performance.SNR"))
            {
                double signal;

                if (!Double.TryParse(Device[Device.LookupMetric("Performance.Signal")], out signal))
                {
                    return Constants.Messages.NA;
                }

                double noise;

                if (!Double.TryParse(Device[Device.LookupMetric("Performance.Noise")], out noise))
                {
                    return Constants.Messages.NA;
                }

                return Math.Round(Math.Abs(signal - noise)).ToString();
            }

            return base.ReadCustomMetric(metric);
        }

        #endregion

        #region Set SNMP

        /// <summary>
        /// Writes duration as an Integer32 to an OID whose last arc is the interface number. The
        /// Set result is discarded.
        /// </summary>
        public void Sleep(int duration)
        {
            Connection.Set(".26543.2.7.1.3.134.1.1.101.1.1.5." + Device.GetInterfaceNumber().ToString(), new Integer32(duration), false);
        }

        #endregion
    }
}
