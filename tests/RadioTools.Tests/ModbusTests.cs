using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using ModbusPollerResponder;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>The monitor tab's Modbus poller/responder window (MainForm3) with its settings file.</summary>
    public class ModbusTests
    {
        /// <summary>Writes settings/RAmbpp.cfg with the given entries, as the window saves it.</summary>
        private static string WriteSettings(RTU rtu, Responder responder)
        {
            SettingsManager.UpgradeFolderIfNeeded();
            ConfigPollRespond.FilePath = SettingsManager.GetModbusToolConfigFileName();
            // Deleting the file before Reload gives an empty Instance, so only the given entries
            // are saved.
            File.Delete(ConfigPollRespond.FilePath);
            ConfigPollRespond.Reload();
            ConfigPollRespond.Instance.ListPollers.Add(rtu);
            // Without a responder, the poller has nothing answering it.
            if (responder != null)
                ConfigPollRespond.Instance.ListResponds.Add(responder);
            ConfigPollRespond.Instance.Save();
            return ConfigPollRespond.FilePath;
        }

        private static void Click(MainForm3 form, string button)
        {
            var item = FormDriver.Field<object>(form, button);
            // The member is a Button or a ToolStripItem; any other type throws at the cast.
            if (item is Button)
                ((Button)item).PerformClick();
            else
                ((ToolStripItem)item).PerformClick();
        }

        private static object[] Row(DataGridView grid)
        {
            // Only row 0 is read; every test loads a single poller and at most one responder.
            return grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
        }

        /// <summary>
        /// Polls the loaded entries until the poller has three answers, then stops; checks that the
        /// poller's sent and received counts are the responder's received and sent ones, with no
        /// timeouts or errors, and returns both grid rows.
        /// </summary>
        private static object[][] Poll(MainForm3 form, Action whilePolling)
        {
            var tabs = FormDriver.Field<TabControl>(form, "tabControl");
            var rtuGrid = FormDriver.Field<DataGridView>(form, "rtuGrid");
            Click(form, "startButton");
            whilePolling();
            tabs.SelectedIndex = 0;
            // Column 4 is the poller's received count; three answers are waited for.
            Assert.True(FormDriver.WaitFor(() => (int)Row(rtuGrid)[4] >= 3));
            Click(form, "stopButton");
            tabs.SelectedIndex = 1;
            var responderRow = Row(FormDriver.Field<DataGridView>(form, "responderGrid"));
            tabs.SelectedIndex = 0;
            var rtuRow = Row(rtuGrid);
            // Poller columns 3 and 4 (sent, received) must equal responder columns 2 and 3
            // (received, sent), and poller columns 5 and 6 (timeouts, errors) must be 0. The rows
            // are read after stopping, so the counts cannot move between reads.
            Assert.Equal(new[] { rtuRow[3], rtuRow[4], 0, 0 }, new[] { responderRow[2], responderRow[3], rtuRow[5], rtuRow[6] });
            return new[] { rtuRow, responderRow };
        }

        [Fact]
        public void PollerReadsTheResponderOverTcpAndTheEntriesAreSavedWithABackup()
        {
            // The responder listens on this port and the poller connects to it.
            int port = StandIn.FreePort();
            var responder = new Responder { Name = "slave", isSerial = false, ipPort = port };
            // 4660 (0x1234) in holding register 7, which the poller reads from RegNum 7; grid
            // column 2 shows it as text.
            responder.Holding[7] = 4660;
            var rtu = new RTU { Name = "rtu", isSerial = false, ipAddr = "127.0.0.1", ipPort = port, RegNum = 7, RegCount = 2, PollTimeout = 100 };
            string file = WriteSettings(rtu, responder);
            // The file as written before the form saves it, compared with the backup below.
            string saved = File.ReadAllText(file);
            using (var form = new MainForm3())
            {
                form.Show();
                var rtuGrid = FormDriver.Field<DataGridView>(form, "rtuGrid");
                var responderGrid = FormDriver.Field<DataGridView>(form, "responderGrid");
                Assert.Single(FormDriver.Answer(() => Click(form, "loadConfigButton"), 1));
                Assert.Equal(1, rtuGrid.Rows.Count);
                Assert.Equal(1, responderGrid.Rows.Count);

                var rows = Poll(form, () =>
                {
                    // the poller's own log, shown live while it is the selected log source
                    FormDriver.Field<TabControl>(form, "tabControl").SelectedIndex = 2;
                    FormDriver.Field<ListBox>(form, "logSourceListBox").SelectedIndex = 1;
                    Assert.True(FormDriver.WaitFor(() => FormDriver.Field<TextBox>(form, "logTextBox").Text.Contains("Res: ")));
                });
                var rtuRow = rows[0];
                var responderRow = rows[1];

                Assert.Equal("4660", rtuRow[2]);

                // Saving shows two messages and keeps the previous file under the suffix from the
                // string table.
                Assert.Equal(2, FormDriver.Answer(() => Click(form, "saveConfigButton"), 2).Count);
                Assert.Equal(saved, File.ReadAllText(file + StringTable.GetString(-2109354177)));
                FormDriver.Answer(() => Click(form, "loadConfigButton"), 1);
                Assert.Equal("rtu", ((RTU)Row(rtuGrid)[0]).Name);
                Assert.Equal(4660, ((Responder)Row(responderGrid)[0]).Holding[7]);
            }
        }

        [Fact]
        public void PollerReadsTheResponderOverAComPortPair()
        {
            string pollerPort, responderPort;
            using (SerialBridgeTests.PtyPair(out pollerPort, out responderPort))
            {
                var responder = new Responder { Name = "slave", ComPort = responderPort, SlaveAddr = 5 };
                responder.Input[3] = 321;
                // Both sides use slave address 5; input register 3 holds 321.
                WriteSettings(new RTU { Name = "rtu", ComPort = pollerPort, SlaveAddr = 5, Func = eRegisters.ReadInput, RegNum = 3, PollTimeout = 300 }, responder);
                using (var form = new MainForm3())
                {
                    form.Show();
                    FormDriver.Answer(() => Click(form, "loadConfigButton"), 1);
                    Assert.Equal("321", Poll(form, () => { })[0][2]);
                }
            }
        }

        [Fact]
        public void ResponderSettingsShowItsStopBitsAndACancelledEditChangesNothing()
        {
            var responder = new Responder { Name = "slave", isSerial = false, stopBits = StopBits.Two };
            using (var form = new ModbusSettingsForm(ref responder))
            {
                form.Show();
                Assert.Equal("2", FormDriver.Field<ComboBox>(form, "stopBitsComboBox").Text);
                FormDriver.Field<RadioButton>(form, "serialRadioButton").Checked = true;
                FormDriver.Field<TextBox>(form, "nameTextBox").Text = "renamed";
                // A value that is not a number makes OK show one message instead of closing;
                // Cancel then drops every edit.
                FormDriver.Field<DataGridView>(form, "holdingGrid").Rows[5].Cells[1].Value = "x";
                Assert.Single(FormDriver.Answer(() => FormDriver.Field<Button>(form, "okButton").PerformClick(), 1));
                FormDriver.Field<Button>(form, "cancelButton").PerformClick();
            }
            // The responder passed by ref keeps its name and stays on TCP.
            Assert.Equal(new object[] { "slave", false }, new object[] { responder.Name, responder.isSerial });
        }

        [Fact]
        public void PollerThatCannotConnectIsReported()
        {
            // Nothing listens on this free port, so the connection fails.
            var rtu = new RTU { Name = "nobody", isSerial = false, ipAddr = "127.0.0.1", ipPort = StandIn.FreePort() };
            WriteSettings(rtu, null);
            using (var form = new MainForm3())
            {
                form.Show();
                FormDriver.Answer(() => Click(form, "loadConfigButton"), 1);
                var texts = FormDriver.Answer(() => Click(form, "startButton"), 1);
                // Stopped after the message, so the poller does not keep trying.
                Click(form, "stopButton");
                Assert.Equal(new[] { StringTable.GetString(-2109350869) }, texts);
            }
        }
    }
}
