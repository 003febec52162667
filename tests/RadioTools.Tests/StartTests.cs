using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Utilities;
using NLog;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>The start: licence check, logging to the status bar and the logger line targets.</summary>
    public class StartTests
    {
        [Fact]
        public void AKeyEnteredOnTheHelpPageIsRefused()
        {
            // The licence file lives in the settings folder, which must exist before the key entry
            // writes it.
            Directory.CreateDirectory(SettingsManager.SettingsPath);
            string file = SettingsManager.GetLicenseFileName();
            using (var host = new Form())
            {
                var help = new HelpPanel { Dock = DockStyle.Fill };
                host.Controls.Add(help);
                host.Show();
                // The key entry writes the key as Continue does; Continue then quits the program.
                var entry = help.Controls.OfType<LicenseActivationForm>().Single();
                FormDriver.Call(entry, "UpdateLicenseFile", "RA-0000-1111-2222", "Normal");
            }

            string key = LicenseHelper.ReadLicenseKeyFile(file);
            string type, message;
            // The key is checked for the full type against this machine's MAC addresses. The
            // refusal leaves the type null.
            bool valid = LicenseHelper.IsValidLicense(key, new[] { "full" }, Network.GetAllMACAddresses(), out type, out message);
            // The file is deleted before the asserts, so a failing check leaves no licence file
            // behind.
            File.Delete(file);

            Assert.Equal("RA-0000-1111-2222", key);
            Assert.False(valid);
            Assert.Null(type);
            Assert.Contains("cannot be verified", message);
            Assert.False(LicenseGuard.IsLicenseExempt());
        }

        [Fact]
        public void TheProgramRefusesAKeyInTheLicenceFileAndExitsWithOne()
        {
            // A copy of the built program, so that its settings/lic.ini stays out of the checkout.
            string bin = ExternalToolsTests.Checkout("002_syslog", "bin", "Release", "net48");
            string dir = StandIn.TempDir();
            Directory.CreateDirectory(Path.Combine(dir, "settings"));
            // Only top-level files are copied, not subfolders of the build output.
            foreach (string file in Directory.GetFiles(bin))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            // This is the same key as the help page test, under [Security] CustomerKey.
            File.WriteAllText(Path.Combine(dir, "settings", "lic.ini"), "[Security]\nCustomerKey=RA-0000-1111-2222\n");

            // The program exits once its refusal, a message box with the code's caption, is closed:
            // under an X server of its own, so that closing the box leaves the tests' windows alone.
            string run = "timeout 90 mono RadioAdmin.exe -n & timeout 60 xdotool search --sync --onlyvisible --name '^-2109390202$' windowfocus --sync key Return && echo answered; wait $!";
            var start = new ProcessStartInfo("xvfb-run", "-a sh -c \"" + run + "\"") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
            using (var program = Process.Start(start))
            {
                // Output is read to its end before the wait, so a full pipe cannot stall the
                // child.
                string output = program.StandardOutput.ReadToEnd();
                program.WaitForExit();
                Directory.Delete(dir, true);
                Assert.Contains("answered", output);
                Assert.Equal(1, program.ExitCode);
            }
        }

        [Fact]
        public void LoggedMessagesReachTheStatusQueueAndTheLinesOfTheirLogger()
        {
            AppContext.InitializeLogger(false);
            var queue = AppContext.GetMessageQueue();
            string shown = null;
            queue.MessageTextUpdated += (s, e) => shown = queue.MessageText;
            var lines = AppContext.GetTarget("StartTests.Bridge");

            LogManager.GetLogger("StartTests.Bridge").Info("port opened");
            LogManager.GetLogger("StartTests.Other").Debug("below the status level");
            LogManager.GetLogger("StartTests.Other").Warn("not the bridge");

            // The Warn came last, so its text is the one left showing.
            Assert.Equal("not the bridge", shown);
            // The target for StartTests.Bridge holds only that logger's line, and the Other
            // logger's messages stay out.
            Assert.Single(lines);
            Assert.EndsWith(" port opened", lines[0]);
        }

        [Fact]
        public void TheLogPageListsTheLoggedMessages()
        {
            AppContext.InitializeLogger(false);
            using (var panel = new LogPanel())
            {
                LogManager.GetLogger("StartTests").Info("first");
                LogManager.GetLogger("StartTests").Error("second");

                // Empty lines, such as one after a trailing newline, are dropped before counting.
                var lines = panel.Controls.OfType<TextBox>().Single().Lines.Where(l => l.Length > 0).ToArray();
                Assert.Equal(2, lines.Length);
                Assert.EndsWith(" first", lines[0]);
                Assert.EndsWith(" second", lines[1]);
            }
        }

        [Fact]
        public void ViewsToRefreshReachOnlyTheHandlersOfThatEvent()
        {
            int refreshed = 0, progressed = 0;
            // The two handlers differ only in argument type. RefreshViews must reach the plain
            // EventArgs one alone.
            AppContext.Subscribe(new EventHandler<EventArgs>((s, e) => refreshed++));
            AppContext.Subscribe(new EventHandler<ProgressChangedEventArgs>((s, e) => progressed++));

            AppContext.RefreshViews();

            Assert.Equal(1, refreshed);
            Assert.Equal(0, progressed);
        }
            [Fact]
        public void AKeptFormDockedAgainStaysOpen()
        {
            using (var host = new Form())
            {
                host.Show();
                // The cache lives for the whole process, so another test may already hold this
                // form.
                var form = AppContext.GetCachedForm("StartTests.Kept") ?? new Form();
                AppContext.CacheForm("StartTests.Kept", form);
                ControlExtensions.DockControlFill(host, form);

                ControlExtensions.DockControlFill(host, AppContext.GetCachedForm("StartTests.Kept"));

                Assert.False(form.IsDisposed);
                Assert.Same(form, host.Controls[0]);
                // Docking a different form drops the kept one from the cache.
                ControlExtensions.DockControlFill(host, new Form());
                Assert.Null(AppContext.GetCachedForm("StartTests.Kept"));
            }
        }
    }
}
