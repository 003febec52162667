using System;
using System.IO;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices;
using Xunit;

namespace RadioTools.Tests
{
    public class SshTests
    {
        [Fact]
        public void OrbitCommandsRunOverSshAndTheirOutputIsParsed()
        {
            string dir = StandIn.TempDir();
            File.WriteAllText(Path.Combine(dir, "state"), "interface.eth0=10.20.30.40\nftp.files=fw.bin\n");
            int port = StandIn.FreePort();
            using (new StandIn("bash", "stubs/sshd/start.sh " + port + " " + dir, "Server listening on 127.0.0.1 port " + port))
            using (var ssh = SshConnectionBuilder.CreateSshClient(SshConnectionBuilder.Build("127.0.0.1", port,
                File.ReadAllText(Path.Combine(dir, "user")).Trim(), File.ReadAllText(Path.Combine(dir, "password")).Trim())))
            {
                ssh.Connect();
                string output = ssh.RunCommand(OrbitRadioHelper.BuildShowInterfaceIpAddressCommand("eth0")).Result;
                Assert.Equal("10.20.30.40", OrbitRadioHelper.ParseShowInterfaceIpAddressResponse(output));
                Assert.Null(OrbitRadioHelper.ParseShowInterfaceIpAddressResponse(ssh.RunCommand(OrbitRadioHelper.BuildShowInterfaceIpAddressCommand("eth9")).Result));

                using (var reprogrammer = new OrbitReprogrammer("master", ssh, false))
                {
                    Assert.True(reprogrammer.Initiate("fw.bin", "127.0.0.1", "ftpuser", "secret"));
                    reprogrammer.RefreshStatus();
                    Assert.Equal(25, reprogrammer.StatusPercent);
                    Assert.Equal("in progress", reprogrammer.StatusState);
                    Assert.Equal("none", reprogrammer.StatusMessage);
                }
                // The radio refuses a second download while one runs.
                using (var second = new OrbitReprogrammer("master", ssh, false))
                {
                    var error = Assert.Throws<Exception>(() => second.Initiate("fw.bin", "127.0.0.1", null, null));
                    Assert.Contains("already in progress", error.Message);
                    Assert.False(second.Initiated);
                }
            }
        }
    }
}
