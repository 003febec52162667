using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using Telerik.WinControls.UI;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>The outside programs the monitor tab starts (M15), as the stand-in in stubs/external.</summary>
    public class ExternalToolsTests
    {
        /// <summary>The checkout's folder, found upwards from the test assembly.</summary>
        internal static string Checkout(params string[] path)
        {
            return Path.Combine(StandIn.Root, Path.Combine(path));
        }

        /// <summary>Puts the stand-in at the tool's place beside the program, executable.</summary>
        private static string Place(params string[] path)
        {
            string tool = Path.Combine(SettingsManager.RootPath, Path.Combine(path));
            Directory.CreateDirectory(Path.GetDirectoryName(tool));
            File.Copy(Checkout("stubs", "external", "recordargs.sh"), tool, true);
            // Waited for, so the tool can be started as soon as Place returns.
            Process.Start("chmod", "+x \"" + tool + "\"").WaitForExit();
            // Removes the record of an earlier run so that the assertions read only this one.
            // File.Delete does not throw when the file is missing.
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
            // The first recorded line is the working directory. The options come in port, ip,
            // interface, relay, trace order, not in the order of StartWithOptions' arguments, and
            // false flags are left out.
            Assert.Equal(new[] { Path.GetDirectoryName(tool), "--port=2000", "--ip=127.0.0.1", "--interface=eth0", "--relayMode", "--traceOn" },
                File.ReadAllLines(tool + ".args"));

            // An interface name with spaces stays one argument.
            server = new CommandLineProcess();
            // Null address and port with all flags false give no option but the interface.
            server.StartWithOptions(null, "Local Area Connection", null, false, false, false);
            Assert.True(server.Process.WaitForExit(10000));
            Assert.Equal(new[] { Path.GetDirectoryName(tool), "--interface=Local Area Connection" }, File.ReadAllLines(tool + ".args"));
        }

        /// <summary>Clicks a button of the monitor page's tool row; returns the messages it shows.</summary>
        private static List<string> Click(string button, int messages = 0)
        {
            using (var form = new MainForm4())
            {
                form.Show();
                form.PageView.SelectedPage = FormDriver.Field<RadPageViewPage>(form, "rpv1_Page2");
                // messages is how many message boxes Answer waits for and closes; the default 0
                // expects none.
                return FormDriver.Answer(() => FormDriver.Field<Button>(form, button).PerformClick(), messages);
            }
        }

        /// <summary>The lines the stand-in recorded, once there are as many as expected.</summary>
        private static string[] Recorded(string tool, int lines)
        {
            // The record is written by the started program, not by the click, so this waits for
            // the expected number of lines.
            FormDriver.WaitFor(() => File.Exists(tool + ".args") && File.ReadAllLines(tool + ".args").Length >= lines);
            // After a timed-out wait, an empty array makes the assertion fail with a readable
            // difference instead of a missing-file exception.
            return File.Exists(tool + ".args") ? File.ReadAllLines(tool + ".args") : new string[0];
        }

        [Fact]
        public void TheMonitorPageButtonsStartTheirTools()
        {
            string flashBurn = Place("FlashBurn", "FlashBurn.exe"), image = Place("FlashBurn", "elvadex3_main_app.bin");
            string server = Place("Server", "NetworkServer.exe");
            // The server button takes its --ip from the SFTP address in the ini settings.
            Directory.CreateDirectory(SettingsManager.SettingsPath);
            var settings = DefaultSettings.ReadFromIni();
            settings.SFTP.IPAddress = "127.0.0.1";
            DefaultSettings.WriteToIni(settings);

            Click("b2_7");
            Click("b2_1");
            Click("b2_3");

            Assert.Equal(new[] { Path.GetDirectoryName(flashBurn) }, Recorded(flashBurn, 1));
            // The image is started in the test's current directory, not in its own folder like the
            // two programs.
            Assert.Equal(new[] { Environment.CurrentDirectory }, Recorded(image, 1));
            Assert.Equal(new[] { Path.GetDirectoryName(server), "--ip=127.0.0.1", "--traceOn" }, Recorded(server, 3));
        }

        [Fact]
        public void AMissingFlashBurnOrImageIsNamedInTheCodesMessage()
        {
            // Place then delete: the folder exists but the files do not, so the message names the
            // missing file itself.
            File.Delete(Place("FlashBurn", "FlashBurn.exe"));
            File.Delete(Place("FlashBurn", "elvadex3_main_app.bin"));

            // The expected path is AppContext.BaseFolder plus a backslash path, as the message
            // builds it on any platform.
            Assert.Equal(new[] { "檔案不存在:" + AppContext.BaseFolder + @"FlashBurn\FlashBurn.exe" }, Click("b2_7", 1));
            Assert.Equal(new[] { "檔案不存在:" + AppContext.BaseFolder + @"FlashBurn\elvadex3_main_app.bin" }, Click("b2_1", 1));
        }
    }
}
