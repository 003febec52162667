/*
 * Specialises the SNMP controller for a serial radio whose reads depend on whether the device is
 * remote and which interface it uses. For remote devices, OIDs are rewritten with the interface
 * number, and single-metric reads branch on that number. Batch reads first cache NA for RSSI and
 * SNR when the cached radio mode is Master. RSSI and SNR are derived from the cached Signal and
 * Noise text. Sleep writes one value to an interface-indexed OID.
 */
using Lextm.SharpSnmpLib;
using System;
using System.Collections.Generic;
using System.Linq;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Impl;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class FreeWaveSerialDeviceController : SnmpDeviceController<FreeWaveSerialDevice>
    {
        #region Constructor

        public FreeWaveSerialDeviceController(FreeWaveSerialDevice device)
            : base(device)
        {
        }
        #endregion

        #region Overrides

        /// <summary>
        /// For remote devices, every occurrence of the fixed fragment is replaced with the
        /// interface number's text. Other devices use the base refinement.
        /// </summary>
        protected override string RefineOID(string oid)
        {
            if (Device.IsRemote())
            {
                return oid.Replace(".26543.2.7.1.3.134.1.2.2.1", Device.GetInterfaceNumber().ToString());
            }

            return base.RefineOID(oid);
        }

        /// <summary>
        /// Runs before the base batch read. When the cached radio mode text equals "Master" exactly
        /// (a case-sensitive comparison), RSSI and SNR are cached as NA.
        /// </summary>
        protected override IEnumerable<ReadMetricResult> InternalReadMetricValues(IEnumerable<ReadMetricRequest> targetMetrics)
        {
            if (Device[FreeWaveSerialDevice.Metrics.Configuration.RadioMode] == "Master")
            {
                CacheResultValue(FreeWaveSerialDevice.Metrics.Performance.RSSI,
                    Constants.Messages.NA,
                    null);
                CacheResultValue(FreeWaveSerialDevice.Metrics.Performance.SNR,
                    Constants.Messages.NA,
                    null);
            }

            return base.InternalReadMetricValues(targetMetrics);
        }

        /// <summary>
        /// This is an iterator, so nothing here runs until the caller enumerates it. Remote devices
        /// on interface 0 use the base read and interfaces 1 and 2 get special handling; any other
        /// interface number yields no result.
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
                     
                     switch (readRequest.Metric.Name)
                        {
                        case "Signal":
                           if (Device.IsRemote())
                              {
                              // Assigning OID changes the metric object itself. After the first
                              // rewrite the fragment is gone, so later reads of the same metric
                              // take the else branch.
                              if (((SnmpMetric)readRequest.Metric).OID.Contains(".26543.2.7.1.3.134.1.2.2.1"))
                                 {
                                 ((SnmpMetric)readRequest.Metric).OID = ((SnmpMetric)readRequest.Metric).OID.Replace(".26543.2.7.1.3.134.1.2.2.1", Device.GetInterfaceNumber().ToString());
                                 yield return ReadMetric(readRequest);
                                 yield break;
                                 }
                              else
                                 {
                                 yield return ReadMetric(readRequest);
                                 yield break;
                                 }


                              }

                           if (!Double.TryParse(Device[FreeWaveSerialDevice.Metrics.Performance.Noise], out remoteVariable))
                              {
                              yield return new ReadMetricResult(readRequest.Metric, JALVATRA.RadioTools.Constants.Messages.NA);
                              }
                           else
                              {
                                 yield return new ReadMetricResult(readRequest.Metric, Math.Round(Double.Parse(Device[FreeWaveSerialDevice.Metrics.Performance.Signal]) * -1).ToString());
                              }
                           yield break;
                        default:
                           foreach (var t in base.InternalReadMetricValue(readRequest))
                              {
                              yield return t;
                              }
                           break;

                        }
                     break;
                  }


               }
            else
               {
               double remoteVariable;

               switch (readRequest.Metric.Name)
                  {
                  // For local devices, RSSI is the cached Signal negated and rounded: "-71.6"
                  // gives "72". Math.Round uses banker's rounding, so 70.5 gives "70". Parsing and
                  // formatting use the current culture, and unparseable text gives NA.
                  case "RSSI":
                     if (!Double.TryParse(Device[FreeWaveSerialDevice.Metrics.Performance.Signal], out remoteVariable))
                        {
                        yield return new ReadMetricResult(readRequest.Metric, JALVATRA.RadioTools.Constants.Messages.NA);
                        }
                     else
                        {
                        yield return new ReadMetricResult(readRequest.Metric, Math.Round(Double.Parse(Device[FreeWaveSerialDevice.Metrics.Performance.Signal]) * -1).ToString());
                        }
                     yield break;
                  default:
                     foreach (var t in base.InternalReadMetricValue(readRequest))
                        {
                        yield return t;
                        }
                     break;

                  }
               }
        }

        /// <summary>
        /// SNR is the rounded absolute difference of the cached Signal and Noise, e.g. -70 and -95
        /// give "25". If either fails to parse, the result is NA.
        /// </summary>
        protected override String ReadCustomMetric(DeviceMetric metric)
        {

            if (metric == FreeWaveSerialDevice.Metrics.Performance.SNR)
            {
                double signal;

                if (!Double.TryParse(Device[FreeWaveSerialDevice.Metrics.Performance.Signal], out signal))
                {
                    return Constants.Messages.NA;
                }

                double noise;

                if (!Double.TryParse(Device[FreeWaveSerialDevice.Metrics.Performance.Noise], out noise))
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
        /// Writes duration as an Integer32 to an OID ending in the interface number, e.g. interface
        /// 1 gives ".5.1". The Set result is discarded.
        /// </summary>
        public void Sleep(int duration)
        {
            Connection.Set(".26543.2.7.1.3.134.1.1.101.1.1.5." + Device.GetInterfaceNumber().ToString(), new Integer32(duration), false);
        }

        #endregion
    }
}
