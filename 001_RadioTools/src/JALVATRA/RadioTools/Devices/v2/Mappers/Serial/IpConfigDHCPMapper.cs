/*
 * Reduces ipconfig-style text to "DHCP", "Static" or Messages.NotAvailable, based on the
 * DHCP-enabled field that SerialDeviceHelper extracts. The two labels are also listed as the
 * enumeration's values.
 */
using JALVATRA.RadioTools.Constants;
using System;
using System.Collections.Generic;

namespace JALVATRA.RadioTools.Devices.v2.Mappers.Serial
{
    public class IpConfigDHCPMapper : IValueMapper, IEnumerationMapper
    {

        public IpConfigDHCPMapper()
        {
        }

        public string FormatValue(string data, MappingContext context)
        {
            string dhcpenabled = SerialDeviceHelper.GetDHCPEnabledFromIPCONFIG(data);

            if (string.IsNullOrEmpty(dhcpenabled))
            {
                return Messages.NotAvailable;
            }
            else if (dhcpenabled.Trim() != "Yes")
            {
                return "Static";
            }
            return "DHCP";           
        }
        public string ConvertToData(string value, MappingContext context)
        {
            return value;
        }

        /// <summary>
        /// ConvertToData returns its input unchanged, so the acceptable data values and the
        /// formatted values are the same two labels.
        /// </summary>
        public IEnumerable<string> GetAcceptableDataValues(MappingContext context)
        {
            return new List<string>() { "Static", "DHCP" };
        }

        public IEnumerable<string> GetPossibleFormattedValues(MappingContext context)
        {
            return this.GetAcceptableDataValues(context);
        }
    }
}
