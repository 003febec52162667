/*
 * Applies the same two-OID fallback reads as the static SNMP variant, but for a dynamic device
 * model whose metrics are resolved by string ID through Device.LookupMetric on every read rather
 * than through static metric fields. Any other custom metric is left to the dynamic SNMP base.
 */
using System;
using System.Net.NetworkInformation;
using JALVATRA.RadioTools.Common;
#pragma warning disable 1591
#pragma warning disable 0419
#pragma warning disable 1587
#pragma warning disable 0168
#pragma warning disable 0414

using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class SierraLS300DynDeviceController : DynamicSnmpDeviceController<SierraLS300DynDevice>
    {
        public SierraLS300DynDeviceController(SierraLS300DynDevice device)
            : base(device)
        {
        }

        protected override string ReadCustomMetric(DeviceMetric metric)
        {
            // The two string IDs must name metrics defined by the dynamic model; a metric that
            // matches neither falls through to the base reader.
            if (metric == Device.LookupMetric("Configuration_cellNetworkVendor"))
                return GetSierraLS300CellNetworkVendor();
            if (metric == Device.LookupMetric("Performance_cellECIOPower"))
                return GetSierraLS300CellECIOPower();
            return base.ReadCustomMetric(metric);
        }

        /// <summary>
        /// A blank or whitespace result from the first OID leads to a Get on the fallback OID,
        /// whose result is returned even if it is blank as well.
        /// </summary>
        private string GetSierraLS300CellNetworkVendor()
        {
            string value = BaseSnmp.ResultToString(Connection.Get("1.3.6.1.4.1.20542.9.1.76.50.0"), SnmpConversionOptions.None);
            if (!String.IsNullOrWhiteSpace(value))
                return value;
            return BaseSnmp.ResultToString(Connection.Get("1.3.6.1.4.1.20542.9.1.1.5.0"), SnmpConversionOptions.None);
        }

        private string GetSierraLS300CellECIOPower()
        {
            string value = BaseSnmp.ResultToString(Connection.Get("1.3.6.1.4.1.20542.9.1.43.42.0"), SnmpConversionOptions.None);
            if (!String.IsNullOrWhiteSpace(value))
                return value;
            return BaseSnmp.ResultToString(Connection.Get("1.3.6.1.4.1.20542.9.1.3.2.0"), SnmpConversionOptions.None);
        }
    }
}
