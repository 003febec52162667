using System.Diagnostics;
using System.IO;
using JALVATRA.RadioTools.Common;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>The outside programs the monitor tab starts (M15), as the stand-in in stubs/external.</summary>
    public class ExternalToolsTests
    {
        /// <summary>The checkout's folder, found upwards from the test assembly.</summary>
        internal static string Checkout(params string[] path)
        {
            var dir = new DirectoryInfo(SettingsManager.RootPath);
            while (!File.Exists(Path.Combine(dir.FullName, "RadioTools.sln")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, Path.Combine(path));
        }

        /// <summary>Puts the stand-in at the tool's place beside the program, executable.</summary>
        private static string Place(params string[] path)
        {
            string tool = Path.Combine(SettingsManager.RootPath, Path.Combine(path));
            Directory.CreateDirectory(Path.GetDirectoryName(tool));
            File.Copy(Checkout("stubs", "external", "recordargs.sh"), tool, true);
            Process.Start("chmod", "+x \"" + tool + "\"").WaitForExit();
            File.Delete(tool + ".args");
            return tool;
        }

        [Fact]
        public void NetworkServerStartsInItsFolderWithTheOptionsGiven()
        {
            string tool = Place("Server", "NetworkServer.exe");
            var server = new CommandLineProcess();

            server.StartWithOptions("127.0.0.1", "eth0", "2000", true, true, false);

            Assert.True(server.Process.WaitForExit(10000));
            Assert.Equal(new[] { Path.GetDirectoryName(tool), "--port=2000", "--ip=127.0.0.1", "--interface=eth0", "--relayMode", "--traceOn" },
                File.ReadAllLines(tool + ".args"));
        }
    }
}
