/*
 * Translates Mercury status strings into display text, using a separate table when the unit is an
 * access point. It also maps function strings to the shared device function type constants. Both
 * methods are stateless string lookups.
 */
namespace JALVATRA.RadioTools.Devices
{
    /// <summary>
    /// Mercury functions
    /// </summary>
    public static class MercuryHelper
    {
        /// <summary>
        /// The same status key gives different text depending on isAccessPoint. For example,
        /// "MASTER-ACQUISITION" yields "Searching for Ethernet Devices" for an access point but
        /// "Searching for Master Modem" otherwise. "AP-REMOTE-SEARCH" appears only in the access
        /// point table.
        /// </summary>
        public static string StatusToString(string statusValue, bool isAccessPoint)
        {
            if (isAccessPoint)
            {
                switch (statusValue)
                {
                    case "NETWORK-SEARCH":
                        return "Not Connected";
                    case "MASTER-ACQUISITION":
                        return "Searching for Ethernet Devices";
                    case "MASTER-IDLE":
                        return "Connected to Number of Ethernet Devices";
                    case "REMOTE-ACQUISITION":
                        return "Searching for Master Modem";
                    case "REMOTE-IDLE":
                        return "Connected to Master Modem";
                    case "AP-MASTER-SEARCH":
                        return "AP Searching Ethernet Devices";
                    case "AP-MASTER-IDLE":
                        return "AP Connected to Number of Ethernet Devices";
                    case "AP-REMOTE-SEARCH":
                        return "AP Searching for Master Modem";
                }
            }
            else
            {
                switch (statusValue)
                {
                    case "NETWORK-SEARCH":
                        return "Not Connected";
                    case "MASTER-ACQUISITION":
                        return "Searching for Master Modem";
                    case "MASTER-IDLE":
                        return "Connected to Master Modem";
                    case "REMOTE-ACQUISITION":
                        return "AP Searching Ethernet Devices";
                    case "REMOTE-IDLE":
                        return "AP Connected to Number of Ethernet Devices";
                    case "AP-MASTER-SEARCH":
                        return "AP Searching for Master Modem";
                    case "AP-MASTER-IDLE":
                        return "Searching Ethernet Devices";
                }
            }

            // Any status not in the chosen table, including null, falls through to the AccessPoint
            // function type constant rather than returning the input.
            return JALVATRA.RadioTools.Devices.v2.Constants.DeviceFunctionTypes.AccessPoint;
        }

        /// <summary>
        /// Only "NETWORK-SEARCH" and "MASTER-ACQUISITION" are matched, to Repeater and HaloClient
        /// respectively. Every other value, including null, returns AccessPoint.
        /// </summary>
        public static string DeviceFunctionToString(string functionValue)
        {
            switch (functionValue)
            {
                case "NETWORK-SEARCH":
                    return JALVATRA.RadioTools.Devices.v2.Constants.DeviceFunctionTypes.Repeater;
                case "MASTER-ACQUISITION":
                    return JALVATRA.RadioTools.Devices.v2.Constants.DeviceFunctionTypes.HaloClient;
            }

            return JALVATRA.RadioTools.Devices.v2.Constants.DeviceFunctionTypes.AccessPoint;
        }
    }
}
