/*
 * These tests drive the scan tab's forms directly. Each test shows a form, sets its private
 * controls through FormDriver.Field, clicks its buttons and answers the message and file boxes
 * through FormDriver.Answer. It then checks what the form left behind: device storage, the
 * settings INI, a device list file, or the request log of a Python peer process. EmptyStorage
 * resets the settings and device storage before a test that needs them empty. xUnit builds a new
 * class instance for each test and disposes it afterwards, so Dispose deletes the settings and
 * device setup files after every test. Peers such as the telnet unit and the PulseNET server run
 * as StandIn processes whose ports are read from their startup lines.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Utilities;
using Telerik.WinControls.UI;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>The scan tab's forms (jobs C1-C5), each created directly.</summary>
    public class ScanTabTests : System.IDisposable
    {
        /// <summary>No settings file and no stored device.</summary>
        private static IDeviceStorage EmptyStorage()
        {
            // Both folders are created first so that the Delete and CreateStorage calls have a
            // directory to work in; File.Delete of a file that does not exist does nothing, so a
            // first run passes.
            Directory.CreateDirectory(SettingsManager.SettingsPath);
            Directory.CreateDirectory(SettingsManager.DeviceDataPath);
            File.Delete(SettingsManager.GetSettingsFileName());
            // The tests then read and write through DeviceStorageFactory.Default, so each one
            // starts from the storage CreateStorage leaves, which the first failed save below
            // finds empty.
            DeviceStorageFactory.Default.CreateStorage();
            return DeviceStorageFactory.Default;
        }

        /// <summary>Leaves neither settings nor storage files behind.</summary>
        public void Dispose()
        {
            // File.Delete throws DirectoryNotFoundException when the folder itself is missing,
            // which happens in a test that never created it, so the method stops here instead.
            if (!Directory.Exists(SettingsManager.SettingsPath))
                return;
            File.Delete(SettingsManager.GetSettingsFileName());
            File.Delete(SettingsManager.GetDeviceSetupFileName());
        }

        private static T F<T>(object form, string name) => FormDriver.Field<T>(form, name);

        /// <summary>
        /// Picks an entry by its shown text; the tests pass exact item texts, so the index is
        /// found.
        /// </summary>
        private static void Select(object form, string list, string text)
        {
            var dropDown = F<RadDropDownList>(form, list);
            dropDown.SelectedIndex = dropDown.Items.IndexOf(text);
        }

        [Fact]
        public void ProfileAddsANarrowbandUnitThenTestsAndEditsIt()
        {
            var storage = EmptyStorage();
            using (var form = new ProfileView())
            {
                form.Show();
                Select(form, "cb_modelGroup", "199483046");
                Select(form, "cb_deviceName_Items", "199483120");
                Select(form, "cb_relationship", "XBee_DeviceSystem");
                F<RadTextBox>(form, "tb_name").Text = "North Hill";
                // Only three octets, so the save is refused with one message and nothing reaches
                // storage.
                F<RadTextBox>(form, "tb_ipAddress").Text = "127.0.0";
                Assert.Equal(new[] { "Enter a valid unicast IPv4 address" }, FormDriver.Answer(() => form.SaveButton.PerformClick(), 1));
                Assert.Empty(storage.List());

                F<RadTextBox>(form, "tb_ipAddress").Text = "127.0.0.1";
                FormDriver.Answer(() => form.SaveButton.PerformClick(), 1);
            }
            var added = (NarrowbandDevice)storage.List().Single();
            // The unit id is the port spin editor's value padded to four digits: its starting
            // value gives 0100, and setting it to 250 below gives 0250.
            Assert.Equal(new[] { "North Hill", "127.0.0.1", "0100" }, new[] { added.GetName(), added.GetIpAddress(), added.GetDeviceUnitID() });

            using (var form = new ProfileView())
            {
                form.Show();
                // Loading by Id fills the controls from the stored device, so the next save
                // replaces that device instead of adding one; the later check finds the same Id
                // and a single entry.
                form.LoadDevice(added.Id);
                Assert.Equal("North Hill", F<RadTextBox>(form, "tb_name").Text);
                // The port reaches the device through a number format that is a hidden string, so the
                // narrowband controller refuses it (see the README).
                Assert.Equal(new[] { "Connection test failed: " + Strings.NarrowbandErrorNoValidIpPort }, FormDriver.Answer(() => F<RadButton>(form, "btn_testConnection").PerformClick(), 1));

                F<RadSpinEditor>(form, "tb_comPort").Value = 250;
                FormDriver.Answer(() => form.SaveButton.PerformClick(), 1);
            }
            var edited = (NarrowbandDevice)storage.List().Single();
            Assert.Equal(added.Id, edited.Id);
            Assert.Equal("0250", edited.GetDeviceUnitID());
        }

        [Fact]
        public void SettingsAreSavedToTheIniAndReadBack()
        {
            // The settings file is removed, so ReadFromIni sees only what this save wrote, and the
            // boxes left unticked come back disabled.
            EmptyStorage();
            using (var form = new SettingsForm())
            {
                form.Show();
                F<RadCheckBox>(form, "chkRedLion").Checked = true;
                F<RadCheckBox>(form, "chkNarrowband").Checked = true;
                FormDriver.Answer(() => F<RadButton>(form, "btnSave").PerformClick(), 1);
            }
            var saved = DefaultSettings.ReadFromIni();
            Assert.True(saved.RedLion.Enabled && saved.Narrowband.Enabled);
            Assert.False(saved.Kinetics.Enabled || saved.Cambium.Enabled);
            // The checks run before Show, so the form fills its boxes from the INI while it is
            // being built.
            using (var again = new SettingsForm())
            {
                Assert.True(F<RadCheckBox>(again, "chkRedLion").Checked);
                Assert.False(F<RadCheckBox>(again, "chkKinetics").Checked);
            }
        }

        [Fact]
        public void ConnectionSettingsSendTheBaudCommandsOverTelnetAndDetectTheSerialRate()
        {
            // The unit logs each login and command it receives to log, and serves a pty at tty
            // running at 19200 baud; the telnet user and password come from AppContext so the
            // form's login is accepted.
            string dir = StandIn.TempDir(), log = Path.Combine(dir, "unit.log"), tty = Path.Combine(dir, "ttyRPI0");
            using (var unit = new StandIn("python3", $"stubs/raspberrypi/telnet_unit.py --port 0 --serial {tty} --baud 19200 --user {(global::AppContext.TelnetUserName)} --password {(global::AppContext.TelnetPassword)} --log {log}", "SERIAL"))
            using (var form = new ConnectionSettingsForm())
            {
                form.Show();
                var info = F<Label>(form, "lbInfo");
                var apply = F<Button>(form, "btnApply");
                F<RadioButton>(form, "rbTcp").Checked = true;
                F<TextBox>(form, "txtHost").Text = "127.0.0.1";
                F<NumericUpDown>(form, "numTcpPort").Value = unit.Port("TELNET");
                apply.PerformClick();
                // Apply works in the background and disables its button meanwhile; WaitFor polls
                // until the button is enabled again, waiting at most 20 seconds.
                Assert.True(FormDriver.WaitFor(() => apply.Enabled, 20000));
                Assert.Equal("Baud rate changed to -2109348922.", info.Text);
                // The rate command's format is a hidden string, so it reaches the unit without the rate.
                Assert.Equal(new[] { "login 199700001", "command -2109382972", "command -2109383302", "command -2109383259", "command -2109383192", "command exit" }, File.ReadAllLines(log));

                // The pty path is not one of the ports the combo lists, so it is added before it
                // is selected.
                F<ComboBox>(form, "cbPort").Items.Add(tty);
                F<ComboBox>(form, "cbPort").SelectedItem = tty;
                F<Button>(form, "btnDetect").PerformClick();
                Assert.True(FormDriver.WaitFor(() => apply.Enabled, 20000));
                // Detection finds 19200, the rate the unit was started with.
                Assert.Equal("Detected baud rate: 19200.", info.Text);

                // Nothing listens on a free port, so Apply ends with exactly one message.
                F<NumericUpDown>(form, "numTcpPort").Value = StandIn.FreePort();
                Assert.Single(FormDriver.Answer(() => apply.PerformClick(), 1));
            }
        }

        [Fact]
        public void LegacyDeviceListIsBuiltFromAnExportAndItsChannelNames()
        {
            string dir = StandIn.TempDir(), export = Path.Combine(dir, "site.txt"), list = SettingsManager.GetDeviceListFileName();
            // Tab-separated rows: index, name, a payload with the address in parentheses, and the
            // model in the seventh column.
            File.WriteAllText(export, "1\tNorth Hill\tPayload (10.1.0.5:4001)\t\t\t\tDSP-9600\n2\tSouth Hill\tPayload (10.1.0.6:4001)\t\t\t\tDSP-9600\n");
            foreach (string names in new[] { "site_TREnames.txt", "site2_TREnames.txt" })
                File.WriteAllText(Path.Combine(dir, names), "NH-Master\tunit\n01\tChannel A\n02\t Channel B\n");
            Directory.CreateDirectory(SettingsManager.SettingsPath);
            // A list already exists, so the test can check that creating a new one keeps the old
            // text as a .bk copy.
            File.WriteAllText(list, "old list\n");
            using (var form = new DeviceListImportForm())
            {
                form.Show();
                // Zero message boxes are expected; the file name answers the open dialog with the
                // export path.
                FormDriver.Answer(() => F<RadButton>(form, "btn_Browse").PerformClick(), 0, export);
                var create = F<RadButton>(form, "btn_Create");
                Assert.Equal(new[] { "Please select the Device type first : Try again" }, FormDriver.Answer(() => create.PerformClick(), 1));
                Select(form, "cmb_Mode", "Create New");
                Assert.Equal(new[] { "File Successfully Created" }, FormDriver.Answer(() => create.PerformClick(), 1));
            }
            // Each export row gives a master line (name, address, model and the first column of
            // the names file's first line), then one line per channel with its number and the
            // row's name; the leading space of " Channel B" is gone.
            Assert.Equal(new[] { "North Hill,10.1.0.5:4001,DSP-9600,NH-Master", "Channel A,10.1.0.5:4001,DSP-9600,01,North Hill", "Channel B,10.1.0.5:4001,DSP-9600,02,North Hill",
                "South Hill,10.1.0.6:4001,DSP-9600,NH-Master", "Channel A,10.1.0.6:4001,DSP-9600,01,South Hill", "Channel B,10.1.0.6:4001,DSP-9600,02,South Hill" }, File.ReadAllLines(list));
            Assert.Equal("old list\n", File.ReadAllText(list + ".bk"));
            File.Delete(list);
            File.Delete(list + ".bk");
        }

        /// <summary>
        /// Port 0 lets the server pick free ports, which the tests read from its PULSENET and HTTP
        /// lines; the log records each request it gets.
        /// </summary>
        private static StandIn PulseNetServer(string csvText, string options, out string log)
        {
            string dir = StandIn.TempDir(), csv = Path.Combine(dir, "devices.csv");
            log = Path.Combine(dir, "log");
            File.WriteAllText(csv, csvText);
            return new StandIn("python3", $"stubs/pulsenet/pulsenet_server.py --csv {csv} --port 0 --http-port 0 --log {log} {options}", "HTTP");
        }

        /// <summary>Saves the sync settings on the form, then syncs; returns the messages shown.</summary>
        private static string[] SaveAndSync(PulseNetSyncForm form)
        {
            // Despite its name, the Cancel button saves the sync settings and reports the update.
            Assert.Equal(new[] { "Exportjob Updated!" }, FormDriver.Answer(() => F<RadButton>(form, "btn_CancelPulseNet").PerformClick(), 1));
            return FormDriver.Answer(() => F<RadButton>(form, "btn_SyncPulseNet").PerformClick(), 1).ToArray();
        }

        [Fact]
        public void PulseNetSyncOverRawTcpReplacesThePulseNetDevices()
        {
            var storage = EmptyStorage();
            var kept = new NarrowbandDevice();
            var fromPulseNet = new NarrowbandDevice();
            fromPulseNet.SetValue(GenericDevice.Metrics.Origin, "PulseNET");
            // Two devices are stored, and only one carries the PulseNET origin.
            storage.Save(new GenericDevice[] { kept, fromPulseNet });
            // An export without device rows: the processor finds a row's columns by hidden A1
            // names, which the string-table stand-in can't give (see the README).
            using (var server = PulseNetServer("Serial,Name\n", "", out string log))
            using (var form = new PulseNetSyncForm())
            {
                form.Show();
                F<RadCheckBox>(form, "cb_UseLegacySync").Checked = true;
                // 256 is outside an octet's range, so the save is refused.
                F<RadTextBox>(form, "tb_MachineAddress").Text = "127.0.0.256";
                Assert.Equal(new[] { "\"127.0.0.256\" is not a valid IP address." }, FormDriver.Answer(() => F<RadButton>(form, "btn_CancelPulseNet").PerformClick(), 1));

                F<RadTextBox>(form, "tb_MachineAddress").Text = "127.0.0.1";
                // In legacy sync the TCP port is taken from the retries spin editor.
                F<RadSpinEditor>(form, "spn_RetriesCount").Value = server.Port("PULSENET");
                Assert.Equal(new[] { "Successfully synced with PulseNET" }, SaveAndSync(form));
                // PNEXPORT in the log shows the raw TCP request reached the server.
                Assert.Contains("PNEXPORT", File.ReadAllLines(log));
            }
            // The export held no device rows, yet the device tagged with the PulseNET origin is
            // gone and only the other one is left.
            Assert.Equal(kept.Id, storage.List().Single().Id);
            // The storage saved with the .bak suffix still holds both devices from before the
            // sync.
            Assert.Equal(2, DeviceStorageFactory.OpenStorage(SettingsManager.GetDeviceSetupFileName() + ".bak", SettingsManager.DeviceDataPath + ".bak").List().Count);
        }

        [Fact]
        public void PulseNetSyncOverHttpWritesTheExportWithTheSavedLogin()
        {
            EmptyStorage();
            // The HTTP export is written under this name in the current directory.
            string csvPath = Path.Combine(System.Environment.CurrentDirectory, "pulse_net.csv");
            using (var server = PulseNetServer("Serial,Name\nSN100,North Hill\n", "--user admin --password secret", out string log))
            using (var form = new PulseNetSyncForm())
            {
                form.Show();
                // A host:port address with the legacy box left unticked makes the form use HTTP.
                F<RadTextBox>(form, "tb_MachineAddress").Text = "127.0.0.1:" + server.Port("HTTP");
                F<RadTextBox>(form, "tb_SyncUsername").Text = "admin";
                F<RadTextBox>(form, "tb_SyncPassword").Text = "secret";
                // The export arrives and is written; its import then stops at the processor's
                // hidden column names (see the README).
                Assert.Equal(new[] { "Unable to sync PulseNet records. Error: Not a column name: 199479106\nParameter name: columnName" }, SaveAndSync(form));
                Assert.Equal(new[] { "GET /api/export/devices" }, File.ReadAllLines(log));
            }
            // The CSV header becomes an empty line and each device row is joined with '|'.
            Assert.Equal(new[] { "", "SN100|North Hill" }, File.ReadAllLines(csvPath));
            File.Delete(csvPath);
        }

        [Fact]
        public void ScanTabButtonsOpenTheirViews()
        {
            EmptyStorage();
            using (var tab = new MainForm())
            {
                tab.Show();
                var panel = F<Panel>(tab, "mainPanel");
                // The designer hides the sixth button (rbExit, the PulseNET sync that the Network
                // Compare pages hold too): no user can click it.
                var views = new[] { ("rbAbout", typeof(ProfileView)), ("rbLinkLinkDynamicAccess", typeof(SettingsForm)), ("rbFreeWaveDynamicAccess", typeof(DiagnosticsView)),
                    ("rbReasonDeviceDynamic", typeof(SettingsView2)), ("rbNetworkLinkCompare", typeof(TabbedPagesForm)) };
                foreach (var (button, view) in views)
                {
                    F<RadButton>(tab, button).PerformClick();
                    // The panel holds exactly one control after each click, so every button
                    // replaces the view shown before it.
                    var shown = panel.Controls.Cast<Control>().Single();
                    Assert.IsType(view, shown);
                    Assert.True(shown.Visible, view.Name);
                }
                // After the loop the panel holds TabbedPagesForm, and each of its pages holds a
                // single form.
                var pages = F<RadPageView>(panel.Controls[0], "pageView").Pages.Select(p => p.Controls.Cast<Control>().Single().GetType());
                Assert.Equal(new[] { typeof(PulseNetSyncForm), typeof(DeviceListImportForm) }, pages);
            }
        }
    }
}
