using System.Globalization;

namespace JALVATRA.RadioTools.Utilities
{
    public static class DataValidation
    {
        /// <summary>
        /// True only for a dotted-quad IPv4 address: four decimal parts of 0-255, e.g.
        /// "192.168.0.1". Short forms that IPAddress.Parse accepts, such as "10.1", are refused.
        /// </summary>
        public static bool IsValidIP(string ipAddress)
        {
            if (string.IsNullOrWhiteSpace(ipAddress))
            {
                return false;
            }

            string[] parts = ipAddress.Trim().Split('.');
            if (parts.Length != 4)
            {
                return false;
            }

            foreach (string part in parts)
            {
                int number;
                if (part.Length == 0 || part.Length > 3
                    || !int.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out number)
                    || number > 255)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
