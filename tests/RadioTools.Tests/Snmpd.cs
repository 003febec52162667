using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>
    /// Starts the snmpd stand-in (stubs/snmpd/start.sh) on a free port of 127.0.0.1 with fresh
    /// state for the tests of a collection, and stops it after them.
    /// </summary>
    public sealed class Snmpd : IDisposable
    {
        public const string Host = "127.0.0.1";
        private readonly Process process;
        /// <summary>
        /// A state folder of its own per instance keeps each agent's stored values apart; Dispose
        /// deletes it.
        /// </summary>
        private readonly string stateDir = Path.Combine(Path.GetTempPath(), "snmpd-" + Guid.NewGuid().ToString("N"));

        public Snmpd() : this(null)
        {
        }

        /// <summary>With a configuration file of a test's own, read after stubs/snmpd/snmpd.conf.</summary>
        internal Snmpd(string conf)
        {
            // Binding to port 0 lets the system choose a UDP port, which is freed again before
            // snmpd binds it.
            Port = FreeUdpPort();
            var script = ExternalToolsTests.Checkout("stubs", "snmpd", "start.sh");
            // With a file of the test's own, -c lists the base snmpd.conf and then that file,
            // comma-separated. Without one, nothing is added.
            var confs = conf == null ? "" : $" -c \"{Path.Combine(Path.GetDirectoryName(script), "snmpd.conf")},{conf}\"";
            process = Process.Start(new ProcessStartInfo("sh", $"\"{script}\" {Port} \"{stateDir}\" -f{confs}")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            });
            // The agent is polled for sysName until it answers: up to 50 tries of a 200 ms timeout
            // plus 100 ms, about 15 s. ThrowExceptions off makes a silent agent give null instead
            // of throwing. If it never answers, the constructor still returns.
            var probe = V2c("private");
            probe.Timeout = 200;
            probe.ThrowExceptions = false;
            for (var i = 0; i < 50 && probe.Get("1.3.6.1.2.1.1.5.0") == null; i++)
            {
                Thread.Sleep(100);
            }
        }

        public int Port { get; }

        public BaseSnmp V2c(string community)
        {
            return new BaseSnmp(new SnmpConnectionProperties(Host, Port, community, community, SnmpVersion.Ver2)) { Timeout = 2000 };
        }

        public BaseSnmp V3(string user, AuthenticationDigests digest, string authPassword, PrivacyProtocols privacy, string privacyKey)
        {
            return new BaseSnmp(new SnmpConnectionProperties(Host, Port, user, authPassword, SnmpVersion.Ver3, digest, privacy, privacyKey)) { Timeout = 2000 };
        }

        public static int FreeUdpPort()
        {
            using (var socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                return ((IPEndPoint)socket.Client.LocalEndPoint).Port;
            }
        }

        public void Dispose()
        {
            // Killing only a running process, and waiting up to 5 s, keeps the state folder from
            // being deleted while snmpd still holds it.
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit(5000);
            }
            Directory.Delete(stateDir, true);
        }
    }

    [CollectionDefinition("snmpd")]
    public class SnmpdCollection : ICollectionFixture<Snmpd>
    {
    }
}
