/*
 * Adds two things to the dynamic SNMP controller for Reason devices: a per-interface statistics
 * clear, and a DC power metric. The power value is computed from three SNMP integers: a scale
 * code, a precision and a raw value.
 */
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using Lextm.SharpSnmpLib;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class GEReasonDynDeviceController : DynamicSnmpDeviceController<GEReasonDynDevice>
    {
        public GEReasonDynDeviceController(GEReasonDynDevice device) : base(device)
        {
        }

        public bool ClearStatistics(string interfaceIndex)
        {
            // The interface index is appended directly to the control OID path, and writing 1 to
            // that OID requests the clear.
            var cntlOID = OID.ReasonCntlPath + interfaceIndex;
            return Connection.Set(cntlOID, new Integer32(1), false);
        }

        protected override string ReadCustomMetric(DeviceMetric metric)
        {
            // Compares by reference against the metric the device looks up by name.
            if (metric == Device.LookupMetric(DeviceMetricNames.ReasonDCPower))
            {
                double dcPower = GetACDCPower();
                // `double.MinValue` is the sentinel for an unknown scale; it is shown as N/A, and
                // any other value is formatted with two decimals.
                if (dcPower != double.MinValue)
                {
                    return dcPower.ToString("N2");
                }
                else
                {
                    return Constants.Messages.NA;
                }
            }

            return base.ReadCustomMetric(metric);
        }

        private double GetACDCPower()
        {
            Integer32 scaleOid = (Integer32)Connection.Get(OID.ReasonPower);
            Integer32 precisionOid = (Integer32)Connection.Get(OID.ReasonPowerPrecision);
            Integer32 valueOid = (Integer32)Connection.Get(OID.ReasonPowerValue);

            //Convert
            var scalePrecision = SnmpHelper.GetSensorScaleValue(scaleOid.ToInt32());
            // An unrecognised scale code gives no scale tuple, so the power cannot be derived.
            if (scalePrecision == null)
            {
                return double.MinValue;
            }

            int precision = precisionOid.ToInt32();
            // Example: a raw value of 12345 with `Item2` of 1 and precision 2 gives 12345, then
            // 12345 / 10^2 = 123.45. A precision of zero or below skips the second division.
            double valuePower = valueOid.ToInt32() / scalePrecision.Item2;
            if (precision > 0)
            {
                valuePower /= Math.Pow(10, precision);
            }
            return valuePower;
        }
    }
}
