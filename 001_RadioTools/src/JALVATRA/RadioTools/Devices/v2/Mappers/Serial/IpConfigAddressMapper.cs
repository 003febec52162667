/*
 * Builds one display line from ipconfig-style text by extracting the address, subnet and default
 * gateway with SerialDeviceHelper. ConvertToData returns its input unchanged.
 */
using JALVATRA.RadioTools.Constants;

namespace JALVATRA.RadioTools.Devices.v2.Mappers.Serial
{
    public class IpConfigAddressMapper : IValueMapper
    {

        public IpConfigAddressMapper()
        {
        }

        public string FormatValue(string data, MappingContext context)
        {
            string ipAddress = SerialDeviceHelper.GetIpAddressFromIPCONFIG(data);
            string subnetAddress = SerialDeviceHelper.GetSubnetFromIPCONFIG(data);
            string defualtGateway = SerialDeviceHelper.GetDefaultGatewayFromIPCONFIG(data);

            // If any one of the three parts is empty or null, the whole value becomes
            // Messages.NotAvailable, not a partial line.
            if (string.IsNullOrEmpty(ipAddress) || string.IsNullOrEmpty(subnetAddress) || string.IsNullOrEmpty(defualtGateway))
            {
                return Messages.NotAvailable;
            }
            // For example, parts A, S and G give "Static [A/S]  GW [G]", with two spaces before
            // GW. The Static label is fixed text here.
            return string.Format("Static [{0}/{1}]  GW [{2}]", ipAddress, subnetAddress, defualtGateway);
        }
        public string ConvertToData(string value, MappingContext context)
        {
            return value;
        }
    }
}
