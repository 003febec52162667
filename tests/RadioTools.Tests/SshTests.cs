using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Devices.v2.Controllers.Impl;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Utilities;
using Renci.SshNet;
using Xunit;
using static RadioTools.Tests.FormDriver;

namespace RadioTools.Tests
{
    /// <summary>
    /// The sshd stand-in, one for all SSH tests (each start resets the user's password), on
    /// 127.0.0.1:22 because SshBatchForm connects to no other port: it cannot start if 22 is taken.
    /// </summary>
    public sealed class SshServer : IDisposable
    {
        public const int Port = 22;
        public readonly string Dir = StandIn.TempDir();
        private readonly StandIn sshd;

        public SshServer()
        {
            // StandIn waits for sshd's listening line before the tests connect.
            sshd = new StandIn("bash", "stubs/sshd/start.sh " + Port + " " + Dir, "Server listening on 127.0.0.1 port " + Port);
        }

        /// <summary>
        /// Each read goes to the file the script wrote, so the password set by the latest start is
        /// the one returned.
        /// </summary>
        public string User => Read("user");
        public string Password => Read("password");

        public string Read(string file) => File.ReadAllText(Path.Combine(Dir, file)).Trim();

        /// <summary>The commands recorded from the given log line on, by connection (client port).</summary>
        public List<string[]> Sessions(int fromLine, string kind) =>
            File.ReadAllLines(Path.Combine(Dir, "commands.log")).Skip(fromLine).Select(l => l.Split('\t'))
                .Where(f => f[1] == kind).GroupBy(f => f[0]).Select(g => g.Select(f => f[2]).ToArray()).ToList();

        /// <summary>
        /// The log's current length. Tests take it before acting and pass it to Sessions, so only
        /// their own commands count. Each log line is client port, kind and command, separated by
        /// tabs.
        /// </summary>
        public int LogLines => File.ReadAllLines(Path.Combine(Dir, "commands.log")).Length;

        public void Dispose() => sshd.Dispose();
    }

    [CollectionDefinition("ssh")]
    public class SshCollection : ICollectionFixture<SshServer> { }

    [Collection("ssh")]
    public class SshTests
    {
        private readonly SshServer server;

        public SshTests(SshServer server) => this.server = server;

        [Fact]
        public void OrbitCommandsRunOverSshAndTheirOutputIsParsed()
        {
            // The state file sets what the server answers: the eth0 address and the firmware file
            // offered over FTP.
            File.WriteAllText(Path.Combine(server.Dir, "state"), "interface.eth0=10.20.30.40\nftp.files=fw.bin\n");
            using (var ssh = SshConnectionBuilder.CreateSshClient(SshConnectionBuilder.Build("127.0.0.1", SshServer.Port, server.User, server.Password)))
            {
                ssh.Connect();
                string output = ssh.RunCommand(OrbitRadioHelper.BuildShowInterfaceIpAddressCommand("eth0")).Result;
                Assert.Equal("10.20.30.40", OrbitRadioHelper.ParseShowInterfaceIpAddressResponse(output));
                // An interface the radio does not know parses to null.
                Assert.Null(OrbitRadioHelper.ParseShowInterfaceIpAddressResponse(ssh.RunCommand(OrbitRadioHelper.BuildShowInterfaceIpAddressCommand("eth9")).Result));

                using (var reprogrammer = new OrbitReprogrammer("master", ssh, false))
                {
                    // The status is whatever the server reports for a started download: 25 %, "in
                    // progress", "none".
                    Assert.True(reprogrammer.Initiate("fw.bin", "127.0.0.1", "ftpuser", "secret"));
                    reprogrammer.RefreshStatus();
                    Assert.Equal(25, reprogrammer.StatusPercent);
                    Assert.Equal("in progress", reprogrammer.StatusState);
                    Assert.Equal("none", reprogrammer.StatusMessage);
                }
                // The radio refuses a second download while one runs.
                using (var second = new OrbitReprogrammer("master", ssh, false))
                {
                    // The running download is part of the server's state, not of the first
                    // reprogrammer, so a new one is refused and stays not initiated.
                    var error = Assert.Throws<Exception>(() => second.Initiate("fw.bin", "127.0.0.1", null, null));
                    Assert.Contains("already in progress", error.Message);
                    Assert.False(second.Initiated);
                }
            }
        }

        // NetConfForm sends StringTable.Get(-2109430484) as its RPC: the stand-in's number is no XML,
        // so the load stops at SendReceiveRpc, after the NETCONF session is open and before anything
        // is sent. The form's own error path reports it, as it reports a refused login.
        [Fact]
        public void NetConfLoadConnectsAndReportsWhatFails()
        {
            using (var form = new NetConfForm())
            {
                form.Show();
                Field<TextBox>(form, "hostTextBox").Text = "127.0.0.1";
                Field<NumericUpDown>(form, "portSpinEditor").Value = SshServer.Port;
                Field<TextBox>(form, "userTextBox").Text = server.User;
                // A wrong password makes the load report one message holding the server's
                // "Permission denied".
                Field<TextBox>(form, "passwordTextBox").Text = server.Password + "x";
                var texts = Answer(() => Field<Button>(form, "loadButton").PerformClick(), 1);
                Assert.Contains("Permission denied", Assert.Single(texts));

                Field<TextBox>(form, "passwordTextBox").Text = server.Password;
                // The expected message comes from loading the same text, so the test follows
                // whatever error the parser gives.
                var rpcError = Assert.Throws<XmlException>(() => new XmlDocument().LoadXml(StringTable.Get(-2109430484)));
                Assert.Equal(new[] { rpcError.Message }, Answer(() => Field<Button>(form, "loadButton").PerformClick(), 1));
                // The save button stays hidden after a failed load.
                Assert.False(Field<Button>(form, "saveButton").Visible);
            }
        }

        // The form's excluded paths and their namespaces are hidden strings (numbers, which
        // SelectNodes refuses), and so is its RPC: this test gives the form paths of its own and
        // sends the get-config itself through the form's connection, then cleans the answer with
        // the form's code. The hidden indent and line-end texts are the stand-in's numbers.
        [Fact]
        public void NetConfConfigurationLosesTheExcludedNodes()
        {
            // The server answers a get-config of the running source with this file.
            File.WriteAllText(Path.Combine(server.Dir, "netconf-running.xml"),
                "<system xmlns=\"urn:t:sys\"><name>r1</name><user><login>admin</login><secret>x</secret></user></system>" +
                "<interfaces xmlns=\"urn:t:if\"><interface><name>eth0</name><counters><in>5</in></counters></interface></interfaces>");
            using (var form = new NetConfForm())
            {
                // The prefixes s and i used in the paths below are bound to the two namespaces of
                // the served configuration.
                Set(form, "namespaces", new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("s", "urn:t:sys"), new KeyValuePair<string, string>("i", "urn:t:if") });
                Set(form, "excludedPaths", new[] { "//s:secret", "//i:counters" });
                string text;
                using (var client = (NetConfClient)Call(form, "ConnectClient", "127.0.0.1", SshServer.Port, server.User, server.Password, true))
                {
                    var rpc = new XmlDocument();
                    // The reply echoes message-id 7, which the expected XML checks.
                    rpc.LoadXml("<rpc message-id=\"7\" xmlns=\"urn:ietf:params:xml:ns:netconf:base:1.0\"><get-config><source><running/></source></get-config></rpc>");
                    text = (string)Call(form, "CleanConfiguration", client.SendReceiveRpc(rpc));
                }
                var saved = new XmlDocument();
                // The form's indent and line-end texts are removed so that the XML can be compared
                // as one line.
                saved.LoadXml(text.Replace(StringTable.Get(-2109349959), "").Replace(StringTable.Get(-2109364284), ""));
                // Only the matched nodes go: secret and counters are removed, while their siblings
                // login and name remain.
                Assert.Equal("<rpc-reply xmlns=\"urn:ietf:params:xml:ns:netconf:base:1.0\" message-id=\"7\"><data>" +
                    "<system xmlns=\"urn:t:sys\"><name>r1</name><user><login>admin</login></user></system>" +
                    "<interfaces xmlns=\"urn:t:if\"><interface><name>eth0</name></interface></interfaces></data></rpc-reply>", saved.OuterXml);
            }
        }

        private static readonly string[] TopologyCommands =
        {
            "configure terminal", "voice-mgr station-admin 10.20.30.0", "ip address 10.20.30.1 255.255.255.255 10.20.30.0",
            "exit", "exit", "write memory", "exit", "write memory", "reload"
        };

        [Fact]
        public void BatchSendsEachCsvStationItsCommands()
        {
            string csv = Path.Combine(server.Dir, "stations.csv");
            // Two identical rows must give two separate sessions, each with the full command list.
            File.WriteAllText(csv, "IP Address,User Name,Password\n" + string.Concat(Enumerable.Repeat("127.0.0.1," + server.User + "," + server.Password + "\n", 2)));
            using (var form = Batch("10"))
            {
                Field<RadioButton>(form, "csvFileRadioButton").Checked = true;
                Field<TextBox>(form, "csvFileNameTextBox").Text = csv;
                int from = server.LogLines;
                Field<Button>(form, "changeButton").PerformClick();
                Assert.DoesNotContain("Error", Field<TextBox>(form, "outputTextBox").Text);
                var sessions = server.Sessions(from, "shell");
                Assert.Equal(2, sessions.Count);
                Assert.All(sessions, commands => Assert.Equal(TopologyCommands, commands));
            }
        }

        [Fact]
        public void BatchReportsARejectedCommandAndARefusedLogin()
        {
            using (var form = Batch("300"))
            {
                Field<TextBox>(form, "ipAddressTextBox").Text = "127.0.0.1";
                Field<TextBox>(form, "userNameTextBox").Text = server.User;
                Field<TextBox>(form, "passwordTextBox").Text = server.Password;
                int from = server.LogLines;
                Field<Button>(form, "changeButton").PerformClick();
                Assert.Contains("Error: [127.0.0.1] Rejecting changes", Field<TextBox>(form, "outputTextBox").Text);
                Assert.Equal(new[] { "configure terminal", "voice-mgr station-admin 300.20.30.0" }, Assert.Single(server.Sessions(from, "shell")));

                // A refused login is reported with the same "Error: [address]" prefix.
                Field<TextBox>(form, "passwordTextBox").Text = server.Password + "x";
                Field<Button>(form, "changeButton").PerformClick();
                Assert.Contains("Error: [127.0.0.1] Error while updating topology parameters: Permission denied", Field<TextBox>(form, "outputTextBox").Text);
            }
        }

        // The Aprisa radio's stand-in: snmpd serves its objects, and saving copies the running
        // configuration to the file its configuration path names, in the sftp folder.
        [Fact]
        public void AprisaConfigurationDownloadsOverSftpOnceTheRadioSaved()
        {
            // Setting the Save object runs aprisa.py, which copies running.cfg into the sftp
            // folder under the path the override names. The asserted RSSI of -85.5 is -855 over
            // 10, and 41 is read back as the temperature.
            string dir = StandIn.TempDir(), running = Path.Combine(dir, "running.cfg"), conf = Path.Combine(dir, "aprisa.conf");
            File.WriteAllText(running, "hostname aprisa-7\n");
            File.WriteAllLines(conf, new[]
            {
                "pass_persist " + Save + " /usr/bin/python3 " + Path.Combine(StandIn.Root, "stubs/snmpd/aprisa.py") + " " + Save + " " + running + " " + Path.Combine(server.Dir, "files", "aprisa.cfg"),
                "override .1.3.6.1.4.1.26543.2.2.9.3.1.1.1.5.1 octet_str \"/home/monitor/aprisa.cfg\"",
                "override .1.3.6.1.4.1.26543.2.2.1.1.8.109 integer -855",
                "override .1.3.6.1.4.1.26543.2.2.1.1.19.109 integer 10",
                "override .1.3.6.1.4.1.26543.2.2.10.1.1.3.0 integer 41"
            });
            using (var snmpd = new Snmpd(conf))
            {
                var device = new AprisaDevice();
                // Version 2c with "private" as both the read and the write community.
                device.SetConnectionProperties(new SnmpConnectionProperties(Snmpd.Host, snmpd.Port, "private", "private", SnmpVersion.Ver2));
                var controller = Assert.IsType<AprisaDeviceController>(DeviceController.Create(device));
                var output = new MemoryStream();
                int logins = 0;

                // Reads and the download run between PrepareExecution and CleanupExecution.
                controller.PrepareExecution();
                var rssi = controller.ReadMetricValues(new[] { new ReadMetricRequest(Rssi()) }).Single();
                // The temperature's divisor is the constant 1, not an object to fetch.
                var temperature = controller.ReadMetricValues(new[] { new ReadMetricRequest(Temperature()) }).Single();
                // The first login is the empty one; the radio refuses it and the delegate gives the user's.
                controller.DownloadConfiguration(output, null, (ref string user, ref string password) =>
                {
                    user = server.User;
                    password = server.Password;
                    return logins++ == 0;
                });
                controller.CleanupExecution();
                Assert.Equal("-85.5", rssi.Value);
                Assert.Equal("41", temperature.Value);
                // The delegate runs exactly once: after the refused empty login it supplies the
                // user's login, and that one succeeds.
                Assert.Equal(1, logins);
                Assert.Equal("hostname aprisa-7\n", Encoding.ASCII.GetString(output.ToArray()));
            }
        }

        // The 4RF radio's view (the Aprisa radio's JSON-defined model) downloads its configuration
        // into ConfigurationBackups: the radio restarts into transfer mode (the save command's
        // stand-in) and names the file by its MAC object, read with the code's pattern text; the
        // empty login is refused, then the stored HTTP login is taken.
        [Fact]
        public void AprisaDynamicViewDownloadsTheConfigurationToABackup()
        {
            string dir = StandIn.TempDir(), running = Path.Combine(dir, "running.cfg"), conf = Path.Combine(dir, "4rf.conf");
            File.WriteAllText(running, "hostname 4rf-2\n");
            File.WriteAllLines(conf, new[]
            {
                "pass_persist " + Save + " /usr/bin/python3 " + Path.Combine(StandIn.Root, "stubs/snmpd/aprisa.py") + " " + Save + " " + running + " " + Path.Combine(server.Dir, "files", "MAC_ADDRESS_PATTERN"),
                "override .1.3.6.1.4.1.26543.2.2.9.3.1.1.1.5.1 octet_str \"MAC_ADDRESS_PATTERN\""
            });
            // The stored HTTP login is swapped for the server's, with the password stored hashed.
            // The finally block restores it so that later tests see the original.
            var http = DefaultSettings.Instance.HTTP;
            string login = http.Login, password = http.Password;
            string folder = Path.Combine(Environment.CurrentDirectory, "ConfigurationBackups"), backup = null;
            Directory.CreateDirectory(folder);
            // Backups already present are excluded, so older files do not break Single below.
            var before = Directory.GetFiles(folder, "127.0.0.1_*.cfg");
            http.Login = server.User;
            http.Password = server.Password.Hash();
            try
            {
                using (var snmpd = new Snmpd(conf))
                using (var view = new AprisaDynDeviceEditor())
                {
                    var device = new _4RFAprisaDynDevice();
                    device.SetConnectionProperties(new SnmpConnectionProperties(Snmpd.Host, snmpd.Port, "private", "private", SnmpVersion.Ver2));
                    view.Initialize(device);
                    Assert.Equal(new[] { "Configuration downloaded" }, Answer(() => view.ExecuteDeviceAction(ActionItem.Keys.NameKeyD, null), 1));
                    backup = Assert.Single(Directory.GetFiles(folder, "127.0.0.1_*.cfg").Except(before));
                    // The name is the address, an underscore, and the date and time with dashes,
                    // ending in ".cfg".
                    Assert.Matches(@"^127\.0\.0\.1_\d{4}-\d{2}-\d{2}_\d{2}-\d{2}-\d{2}\.cfg$", Path.GetFileName(backup));
                    Assert.Equal("hostname 4rf-2\n", File.ReadAllText(backup));
                }
            }
            finally
            {
                http.Login = login;
                http.Password = password;
                if (backup != null)
                    File.Delete(backup);
            }
        }

        /// <summary>
        /// Used twice in each config line: as the object pass_persist serves, and as an argument to
        /// aprisa.py.
        /// </summary>
        private const string Save = ".1.3.6.1.4.1.26543.2.5.10.1.1.4.1";

        // Not touched before the devices are registered: AprisaDevice.Metrics.Performance's
        // initializer reaches GenericDevice's, which would read its fields while they are unset.
        private static DeviceMetric Rssi() => AprisaDevice.Metrics.Performance.RSSI;
        private static DeviceMetric Temperature() => AprisaDevice.Metrics.Performance.Temperature;

        /// <summary>The batch form with topology values whose first part is given.</summary>
        private static SshBatchForm Batch(string first)
        {
            var form = new SshBatchForm();
            form.Show();
            // Values pair with the boxes by index; only the first part changes between tests.
            var values = new[] { first, "20", "30", "1", "255.255.255", "10.20.30" };
            var boxes = new[] { "gatewayIpAddressTextBox", "gatewaySubnetTextBox", "stationSubnetMaskTextBox", "stationGatewayTextBox", "stationIpAddressTextBox", "stationRangeTextBox" };
            for (int i = 0; i < boxes.Length; i++)
                Field<TextBox>(form, boxes[i]).Text = values[i];
            return form;
        }
    }
}
