using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Utilities;
using Renci.SshNet;

namespace JALVATRA.RadioTools.Core
{
    /// <summary>
    /// Builds SSH.NET connections to radios: password logins, port 22 for a stored device.
    /// </summary>
    public static class SshConnectionBuilder
    {
        public const int SshPort = 22;

        public static ConnectionInfo Build(string host, int port, string userName, string password)
        {
            return new PasswordConnectionInfo(host, port, userName, password);
        }

        /// <summary>
        /// The device's login as SnmpDevice resolves its SNMP settings: its customization entry,
        /// then its own metric, then the default settings; the default label counts as unset and
        /// passwords are kept hashed.
        /// </summary>
        public static ConnectionInfo Build(SnmpDevice device)
        {
            var entry = device.CustomizationEntry;
            var user = Resolve(entry?.SSHUserId, device.GetSshUserID(), DefaultSettings.Instance.SSH.UserId);
            var password = Resolve(entry?.SSHPassword, device.GetSshPassword(), DefaultSettings.Instance.SSH.Password);
            return Build(device.GetIpAddress(), SshPort, user, password.Unhash());
        }

        public static SshClient CreateSshClient(ConnectionInfo connectionInfo)
        {
            return new SshClient(connectionInfo);
        }

        private static string Resolve(string customized, string stored, string defaultValue)
        {
            var value = string.IsNullOrWhiteSpace(customized) ? stored : customized;
            return string.IsNullOrWhiteSpace(value) || value == DefaultSettings.DefaultValueLabel ? defaultValue ?? string.Empty : value;
        }
    }
}
