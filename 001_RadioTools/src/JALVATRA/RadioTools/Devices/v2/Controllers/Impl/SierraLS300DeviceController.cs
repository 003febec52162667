/*
 * Reads its device over SNMP through the shared SNMP controller, overriding two custom metrics:
 * the cell network vendor and the cell ECIO power. Each is read from a first OID and, when that
 * reads back blank, from a fallback OID; every other custom metric goes to the base reader.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Impl;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class SierraLS300DeviceController : SnmpDeviceController<SierraLS300Device>
    {
        public SierraLS300DeviceController(SierraLS300Device device)
            : base(device)
        {
        }

        protected override string ReadCustomMetric(DeviceMetric metric)
        {
            if (metric == SierraLS300Device.Metrics.Configuration.CellNetworkVendor)
                return GetSierraLS300CellNetworkVendor();
            if (metric == SierraLS300Device.Metrics.Performance.CellECIOPower)
                return GetSierraLS300CellECIOPower();
            return base.ReadCustomMetric(metric);
        }

        /// <summary>
        /// Only an empty or whitespace result from the first Get triggers the second, and that
        /// second result is returned as is, even when it is blank too.
        /// </summary>
        private string GetSierraLS300CellNetworkVendor()
        {
            string value = BaseSnmp.ResultToString(Connection.Get("1.3.6.1.4.1.20542.9.1.76.50.0"), SnmpConversionOptions.None);
            if (!String.IsNullOrWhiteSpace(value))
                return value;
            return BaseSnmp.ResultToString(Connection.Get("1.3.6.1.4.1.20542.9.1.1.5.0"), SnmpConversionOptions.None);
        }

        /// <summary>
        /// Same fallback as the vendor read: a blank first result costs a second SNMP Get.
        /// </summary>
        private string GetSierraLS300CellECIOPower()
        {
            string value = BaseSnmp.ResultToString(Connection.Get("1.3.6.1.4.1.20542.9.1.43.42.0"), SnmpConversionOptions.None);
            if (!String.IsNullOrWhiteSpace(value))
                return value;
            return BaseSnmp.ResultToString(Connection.Get("1.3.6.1.4.1.20542.9.1.3.2.0"), SnmpConversionOptions.None);
        }
    }
}
