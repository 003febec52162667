using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Impl;
using Telerik.WinControls.UI;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>The monitor tab's narrowband asset load (M7), protocol tester (M8) and send data (M9).</summary>
    public class NarrowbandToolsTests
    {
        /// <summary>
        /// Port 0 lets the radio pick its port; every frame it receives goes to frames.log and its
        /// unit state to state.txt.
        /// </summary>
        private static StandIn StartRadio(string folder, string units)
        {
            return new StandIn("python3", string.Format("stubs/dlink/dlink_radio.py --port 0 {0} --log \"{1}\" --state \"{2}\"",
                units, Path.Combine(folder, "frames.log"), Path.Combine(folder, "state.txt")), "LISTENING");
        }

        private static string[] Lines(string folder, string file)
        {
            string path = Path.Combine(folder, file);
            // A file that does not exist yet reads as no lines, so "nothing sent" can be asserted
            // before the radio writes anything.
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        private static NarrowbandDevice Unit(string name, string address, string port, string unitId, GenericDevice parent = null)
        {
            var unit = new NarrowbandDevice();
            unit.SetValue(GenericDevice.Metrics.Name, name);
            unit.SetValue(NarrowbandDevice.Metrics.DeviceIpAddress, address);
            unit.SetValue(NarrowbandDevice.Metrics.DeviceIpPort, port);
            unit.SetValue(NarrowbandDevice.Metrics.DeviceUnitID, unitId);
            unit.SetId(GenericDevice.GenerateId(unit));
            if (parent != null)
                unit.SetParentId(parent.Id);
            return unit;
        }

        /// <summary>
        /// Runs the action; the device picker's entries go to offered and the one with the label is
        /// taken, each message box is answered OK and its text returned.
        /// </summary>
        private static List<string> Answer(Action action, string pick = null, List<string> offered = null)
        {
            var texts = new List<string>();
            // A Forms timer ticks on the UI thread inside a modal dialog's message loop, so it can
            // answer dialogs while the action is blocked in ShowDialog.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The Tag marks a dialog that has been answered, so one still closing is not
                // answered twice on a later tick.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.Tag == null).ToArray())
                {
                    form.Tag = texts;
                    if (form is OptionSelectionDialog)
                    {
                        var list = form.Controls.OfType<RadDropDownList>().Single();
                        offered?.AddRange(list.Items.Select(i => i.Text));
                        // IndexOf gives -1 when pick is null or not offered, which leaves nothing
                        // selected.
                        list.SelectedIndex = list.Items.IndexOf(pick);
                        form.Controls.OfType<RadButton>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
                        // The picker adds no entry to the returned texts.
                        continue;
                    }
                    texts.Add(FormDriver.Field<string>(form, "msgbox_text"));
                    form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops the timer, so dialogs opened after the action are not answered.
                timer.Dispose();
            }
            return texts;
        }

        [Fact]
        public void AssetLoadSendsCommand1279ToTheStoredUnitAndEachChild()
        {
            string folder = StandIn.TempDir();
            // The device storage writes under these folders, so they must exist first.
            Directory.CreateDirectory(SettingsManager.SettingsPath);
            Directory.CreateDirectory(SettingsManager.DeviceDataPath);
            IDeviceStorage storage = DeviceStorageFactory.Default;
            using (var radio = StartRadio(folder, "--set 1 --set 2 --set 3"))
            {
                string port = radio.Port("LISTENING").ToString();
                var parent = Unit("Net", "127.0.0.1", port, "0001");
                var units = new[] { parent, Unit("Remote", "127.0.0.1", port, "0002", parent), Unit("Far", "127.0.0.1", port, "0003", parent) };
                // A port that is no number makes int.Parse fail when the load starts.
                var broken = Unit("Broken", "127.0.0.1", port + "x", "0004");
                var serial = Unit("Serial", "127.0.0.1", port, "0005");
                serial.SetValue(GenericDevice.Metrics.ConnectionType, "Serial");
                foreach (var unit in units.Concat(new[] { broken, serial }))
                    storage.Save(unit);
                try
                {
                    using (var form = new NarrowbandSetupForm())
                    {
                        form.Show();
                        var offered = new List<string>();
                        Answer(() => FormDriver.Field<RadButton>(form, "_buttonAssetsStart").PerformClick(), "Net (0001)", offered);
                        // The serial unit is never offered; the others are listed sorted by label,
                        // children included.
                        Assert.Equal(new[] { "Broken (0004)", "Far (0003)", "Net (0001)", "Remote (0002)" }, offered);
                        Assert.Equal("Net (0001)", FormDriver.Field<RadTextBoxControl>(form, "_textBoxDevice").Text);

                        Answer(() => FormDriver.Field<RadButton>(form, "_buttonFirmwareSelect").PerformClick());

                        // One 1279 frame for the chosen unit and one for each of its two children;
                        // the broken and serial units get none.
                        Assert.Equal(new[] { "P 1 1279 - R", "P 2 1279 - R", "P 3 1279 - R" }, Lines(folder, "frames.log").Where(l => l.Contains(" 1279 ")));
                        Assert.Equal(3, FormDriver.Field<int>(form, "processStep"));
                        // The group list fills after the click returns, so it is polled for up to
                        // 3 s.
                        Assert.True(FormDriver.WaitFor(() => FormDriver.Field<RadListControl>(form, "_deviceGroupInformation").Items.Count == 3, 3000));

                        // A unit whose port is no number stops at the form's message; the step stays.
                        FormDriver.Field<RadButton>(form, "_buttonCancel").PerformClick();
                        Answer(() => FormDriver.Field<RadButton>(form, "_buttonAssetsStart").PerformClick(), "Broken (0004)");
                        var shown = Answer(() => FormDriver.Field<RadButton>(form, "_buttonFirmwareSelect").PerformClick());
                        // The form shows the FormatException's own message, unchanged.
                        Assert.Equal(Assert.Throws<FormatException>(() => int.Parse(port + "x")).Message, shown.Single());
                        Assert.Equal(1, FormDriver.Field<int>(form, "processStep"));
                        // The failed run sends no further frames: still three.
                        Assert.Equal(3, Lines(folder, "frames.log").Count(l => l.Contains(" 1279 ")));
                    }
                }
                finally
                {
                    // The storage is shared, so the saved units are removed even when an assertion
                    // fails.
                    foreach (var unit in units.Concat(new[] { broken, serial }))
                        storage.Remove(unit.Id);
                }
            }
        }

        [Fact]
        public void SendPutsTheDataAsHexToTheLoopUnitAndRefusesAMalformedAddress()
        {
            string folder = StandIn.TempDir();
            using (var radio = StartRadio(folder, "--set 5678"))
            using (var form = new SendMessageForm())
            {
                form.Show();
                // Three octets are refused before anything is sent, as the empty frame log shows.
                FormDriver.Field<RadTextBox>(form, "ipAddressTextBox").Text = "127.0.0";
                FormDriver.Field<RadSpinEditor>(form, "portSpinEditor").Value = radio.Port("LISTENING");
                FormDriver.Field<RadTextBox>(form, "encryptKeyTextBox").Text = "12345678";
                FormDriver.Field<RadTextBox>(form, "encryptDataTextBox").Text = "Hi 5";
                var send = FormDriver.Field<RadButton>(form, "sendButton");

                Assert.Equal(new[] { StringTable.bpv(-2109367066) }, Answer(send.PerformClick));
                Assert.Empty(Lines(folder, "frames.log"));

                FormDriver.Field<RadTextBox>(form, "ipAddressTextBox").Text = "127.0.0.1";
                Assert.Equal(new[] { StringTable.bpv(-2109370327) }, Answer(send.PerformClick));
                // "Hi 5" as hex is 48 69 20 35, so the unit's state ends in 48692035.
                Assert.Contains("5678 48 48692035", Lines(folder, "state.txt"));
            }
        }

        [Fact]
        public void TesterSettingsGoToTheIniFileAndComeBack()
        {
            string file = SettingsManager.GetSettingsFileName();
            Directory.CreateDirectory(SettingsManager.SettingsPath);
            // An empty settings file keeps values from earlier tests out of the form.
            File.WriteAllText(file, "");
            string section = StringTable.Get(-2109430586);
            using (var form = new ProtocolTesterForm())
            {
                form.Show();
                FormDriver.Field<RadRadioButton>(form, "rbSerialConsole").Checked = true;
                var ports = FormDriver.Field<RadDropDownList>(form, "ddlSerialCliPortmName");
                // The port does not need to exist; only its name is saved.
                ports.Items.Add("ttyTAG0");
                ports.SelectedIndex = ports.Items.Count - 1;
                foreach (var name in new[] { "ddlSerialCliBand", "ddlSerialCliDataBit", "ddlSerialCliStopBit", "ddlSerialCliParity" })
                    FormDriver.Field<RadDropDownList>(form, name).SelectedIndex = 1;
                FormDriver.Field<RadDropDownList>(form, "ddlOpCode").SelectedIndex = 2;
                FormDriver.Field<RadSpinEditor>(form, "numericUpDownTotalScoutLoop").Value = 700;
                FormDriver.Field<RadButton>(form, "btSave").PerformClick();
            }
            // The form's own IniFile reads the file back, independent of the form.
            var ini = new ProtocolTesterForm.IniFile(file);
            Assert.Equal("ttyTAG0", ini.ReadValue(section, StringTable.Get(-2109353954)));
            Assert.Equal(CheckState.Checked.ToString(), ini.ReadValue(section, StringTable.Get(-2109353752)));

            // A new form loads its settings from the file the first one saved.
            using (var form = new ProtocolTesterForm())
            {
                form.Show();
                Assert.Equal(StringTable.Get(-2109348902), FormDriver.Field<RadDropDownList>(form, "ddlSerialCliBand").Text);
                Assert.Equal(StringTable.Get(-2109353934), FormDriver.Field<RadDropDownList>(form, "ddlSerialCliParity").Text);
                Assert.Equal(StringTable.Get(-2109430725), FormDriver.Field<RadDropDownList>(form, "ddlOpCode").Text);
                Assert.Equal(700, FormDriver.Field<RadSpinEditor>(form, "numericUpDownTotalScoutLoop").Value);
            }
        }

        [Fact]
        public void TesterRunOnASerialPortThatIsGoneStopsWithAMessage()
        {
            string file = SettingsManager.GetSettingsFileName();
            Directory.CreateDirectory(SettingsManager.SettingsPath);
            File.WriteAllText(file, "");
            string section = StringTable.Get(-2109430586);
            var ini = new ProtocolTesterForm.IniFile(file);
            // This port name does not exist, so the run fails when it opens the port.
            ini.WriteValue(section, StringTable.Get(-2109353954), "ttyGONE");
            ini.WriteValue(section, StringTable.Get(-2109353752), StringTable.Get(-2109430993));
            ini.WriteValue(section, StringTable.Get(-2109430984), StringTable.Get(-2109430725));
            using (var form = new ProtocolTesterForm())
            {
                form.Show();
                FormDriver.Field<RadPageView>(form, "radPageView1").SelectedPage = FormDriver.Field<RadPageViewPage>(form, "radPageViewPage2");
                // With a tag checked, the send button has something to send.
                FormDriver.Field<RadCheckBox>(form, "cbTag01").Checked = true;
                var send = FormDriver.Field<RadButton>(form, "btSend");

                Assert.Equal(new[] { StringTable.Get(-2109431730) + StringTable.Get(-2109431648) }, Answer(send.PerformClick));
                // After the failure, the button text returns to its idle label.
                Assert.Equal(StringTable.Get(-2109431562), send.Text);
            }
        }

        [Fact]
        public void TesterRefusesToSaveAMalformedTagAddress()
        {
            string file = SettingsManager.GetSettingsFileName();
            Directory.CreateDirectory(SettingsManager.SettingsPath);
            File.WriteAllText(file, "");
            using (var form = new ProtocolTesterForm())
            {
                form.Show();
                FormDriver.Field<RadRadioButton>(form, "rbCommandLine").Checked = true;
                FormDriver.Field<RadDropDownList>(form, "ddlOpCode").SelectedIndex = 0;
                FormDriver.Field<RadTextBox>(form, "txTelnetIp").Text = "127.0.0.300";

                Assert.Equal(new[] { StringTable.Get(-2109430833) }, Answer(FormDriver.Field<RadButton>(form, "btSave").PerformClick));
                // The refused save leaves the file empty.
                Assert.Equal("", File.ReadAllText(file));
            }
        }
    }
}
