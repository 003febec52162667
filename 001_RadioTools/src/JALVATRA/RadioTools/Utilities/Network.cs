/*
 * Static helpers for IPv4 address strings and local network state: reachability by ICMP ping with
 * retries, text edits on dotted addresses, CIDR parsing, and listing local MAC addresses. The
 * address helpers work on text only, splitting on dots or matching trailing digits.
 * RemoveIPOctetsByNetBits builds on RemoveIPOctets; the other methods stand alone.
 */
using System;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using JALVATRA.RadioTools.Common;

namespace JALVATRA.RadioTools.Utilities
{
    public class Network
    {
        /// <summary>
        /// Sends up to tryCount pings, each waiting up to timeout milliseconds, and returns true on
        /// the first Success reply. Because the loop test follows the body, a tryCount of 0 or less
        /// still sends one ping; tryCount 3 sends at most three.
        /// </summary>
        public static bool Ping(string ipAddress, int timeout = 2000, int tryCount = 1)
        {
            // https://msdn.microsoft.com/en-us/library/system.net.networkinformation.ping.aspx

            var pingSender = new Ping();

            // single threaded call for compability with .NET CF
            PingReply pingReply;
            do
            {
                LogHelper.Logger.Trace("Network.Ping(ip={0}, timeout={1}, tryCount={2})", ipAddress, timeout, tryCount);

                // Send can throw, for example a PingException, instead of returning a failed
                // reply; such exceptions are not caught here and leave the method.
                pingReply = pingSender.Send(ipAddress, timeout);
                if (pingReply != null && pingReply.Status == IPStatus.Success)
                {
                    LogHelper.Logger.Trace("Network.Ping succeed");
                    return true;
                }
                else
                {
                    LogHelper.Logger.Trace("Network.Ping failed");
                }

            } while (--tryCount > 0);

            LogHelper.Logger.Trace("Network.Ping failed: {0} not reachable", ipAddress);

            return false;

        }

        public static string IncrementIPLastOctet(string ipAddress)
        {
            // check given ip
            Match match = Regex.Match(ipAddress, @"\d+$");
            if (!match.Success)
            {
                throw new Exception("Not an valid IP: " + ipAddress);
            }

            // A digit run too long for int makes int.Parse throw an OverflowException before the
            // range check is reached.
            int lastOctet = int.Parse(match.Value);
            if (lastOctet >= 255)
            {
                throw new Exception("IP last octet must be less than 255 to increment: " + ipAddress);
            }

            // increment last octet 
            string nextIp = Regex.Replace(ipAddress, @"\d+$", (lastOctet + 1).ToString());

            return nextIp;
        }

        public static string ReplaceIPFirstOctets(string ipAddress, string prefixOctets)
        {
            var ipOctets = ipAddress.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            var descendingOctets = prefixOctets.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

            string newIpAddress = String.Join(".", descendingOctets.Concat<string>(ipOctets.Skip(descendingOctets.Length)));
            return newIpAddress;
        }

        public static bool TryParseCIDRNotationIP(string cidrNotationIP, out string ip, out int netBits)
        {
            ip = null;
            netBits = 0;

            Match match = Regex.Match(cidrNotationIP, @"^(?<ip>([0-9]{1,3}\.){3}[0-9]{1,3})\/(?<netBits>\d{1,2})$");

            if (!match.Success)
                return false;

            ip = match.Groups["ip"].Value;
            netBits = int.Parse(match.Groups["netBits"].Value);
            return true;
        }

        /// <param name="octetsToRemove">0-3</param>
        public static string RemoveIPOctets(string ipAddress, int octetsToRemove)
        {
            if (octetsToRemove < 0 || octetsToRemove > 3)
                throw new ArgumentOutOfRangeException("octetsToRemove");

            var octets = ipAddress.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

            string networkAddress = String.Join(".", octets.Take(4 - octetsToRemove));
            return networkAddress;
        }

        public static string RemoveIPOctetsByNetBits(string ipAddress, int netbits)
        {
            int octetsToRemove = netbits / 8;
            if ((netbits % 8) > 0)
                octetsToRemove++;

            return Network.RemoveIPOctets(ipAddress, 4 - octetsToRemove);
        }

        /// <summary>
        /// Return all mac addresses ordered by Wireless adapters first,
        /// Ethernet second and others thereafter. 
        /// </summary>
        /// <returns></returns>
        public static List<string> GetAllMACAddresses()
        {
            var result = new List<string>();
            // Keeps adapters that are up and are Wi-Fi or Ethernet, then orders Wi-Fi first and
            // Ethernet second; OrderBy is stable, so adapters of one kind keep the order the
            // system returned.
            var interfaces = NetworkInterface
                .GetAllNetworkInterfaces()
                .Where(adapter => adapter.OperationalStatus == OperationalStatus.Up &&
                                 (adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ||
                                 adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet))
                .OrderBy(nic =>
                         (nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211) ? 0 :
                         (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet) ? 1 :
                         2
                ).ToList();

            result.AddRange(interfaces
                .Select(nic =>
                        {
                            var bs = nic.GetPhysicalAddress().GetAddressBytes();
                            var buffer = new byte[bs.Length * 2];
                            for (int i = 0; i < bs.Length; ++i)
                            {
                                // Writes each byte as two uppercase hex digits, high nibble first,
                                // with no separators: bytes 0x00 0x1A give "001A".
                                buffer[i * 2] = (byte)((bs[i] >> 4) >= 10 ? 'A' - 10 + (bs[i] >> 4) : '0' + (bs[i] >> 4));
                                buffer[i * 2 + 1] = (byte)((bs[i] & 0x0F) >= 10 ? 'A' - 10 + (bs[i] & 0x0F) : '0' + (bs[i] & 0x0F));
                            }
                            return new string(buffer.Select(e => (char)e).ToArray());
                        })
                .Distinct()
                .Where(e => e != "000000000000"));
            return result;
        }
    }
}
