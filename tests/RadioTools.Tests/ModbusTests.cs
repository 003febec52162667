using System;
using System.IO;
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
        private static int FreeTcpPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Writes settings/RAmbpp.cfg with the given entries, as the window saves it.</summary>
        private static string WriteSettings(RTU rtu, Responder responder)
        {
            SettingsManager.UpgradeFolderIfNeeded();
            ConfigPollRespond.FilePath = SettingsManager.GetModbusToolConfigFileName();
            File.Delete(ConfigPollRespond.FilePath);
            ConfigPollRespond.Reload();
            ConfigPollRespond.Instance.ListPollers.Add(rtu);
            if (responder != null)
                ConfigPollRespond.Instance.ListResponds.Add(responder);
            ConfigPollRespond.Instance.Save();
            return ConfigPollRespond.FilePath;
        }

        private static void Click(MainForm3 form, string button)
        {
            var item = FormDriver.Field<object>(form, button);
            if (item is Button)
                ((Button)item).PerformClick();
            else
                ((ToolStripItem)item).PerformClick();
        }

        private static object[] Row(DataGridView grid)
        {
            return grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
        }

        [Fact]
        public void PollerReadsTheResponderOverTcpAndTheEntriesAreSavedWithABackup()
        {
            int port = FreeTcpPort();
            var responder = new Responder { Name = "slave", isSerial = false, ipPort = port };
            responder.Holding[7] = 4660;
            var rtu = new RTU { Name = "rtu", isSerial = false, ipAddr = "127.0.0.1", ipPort = port, RegNum = 7, RegCount = 2, PollTimeout = 100 };
            string file = WriteSettings(rtu, responder);
            string saved = File.ReadAllText(file);
            using (var form = new MainForm3())
            {
                form.Show();
                var tabs = FormDriver.Field<TabControl>(form, "tabControl");
                var rtuGrid = FormDriver.Field<DataGridView>(form, "rtuGrid");
                var responderGrid = FormDriver.Field<DataGridView>(form, "responderGrid");
                Assert.Single(FormDriver.Answer(() => Click(form, "loadConfigButton"), 1));
                Assert.Equal(1, rtuGrid.Rows.Count);
                Assert.Equal(1, responderGrid.Rows.Count);

                Click(form, "startButton");
                // the poller's own log, shown live while it is the selected log source
                tabs.SelectedIndex = 2;
                FormDriver.Field<ListBox>(form, "logSourceListBox").SelectedIndex = 1;
                Assert.True(FormDriver.WaitFor(() => FormDriver.Field<TextBox>(form, "logTextBox").Text.Contains("Res: ")));
                tabs.SelectedIndex = 0;
                Assert.True(FormDriver.WaitFor(() => (int)Row(rtuGrid)[4] >= 3));
                Click(form, "stopButton");
                tabs.SelectedIndex = 1;
                var responderRow = Row(responderGrid);
                tabs.SelectedIndex = 0;
                var rtuRow = Row(rtuGrid);

                // value; sent and received of the poller against received and sent of the responder
                Assert.Equal("4660", rtuRow[2]);
                Assert.Equal(new[] { rtuRow[3], rtuRow[4], 0, 0 }, new[] { responderRow[2], responderRow[3], rtuRow[5], rtuRow[6] });

                Assert.Equal(2, FormDriver.Answer(() => Click(form, "saveConfigButton"), 2).Count);
                Assert.Equal(saved, File.ReadAllText(file + StringTable.GetString(-2109354177)));
                FormDriver.Answer(() => Click(form, "loadConfigButton"), 1);
                Assert.Equal("rtu", ((RTU)Row(rtuGrid)[0]).Name);
                Assert.Equal(4660, ((Responder)Row(responderGrid)[0]).Holding[7]);
            }
        }

        [Fact]
        public void PollerThatCannotConnectIsReported()
        {
            var rtu = new RTU { Name = "nobody", isSerial = false, ipAddr = "127.0.0.1", ipPort = FreeTcpPort() };
            WriteSettings(rtu, null);
            using (var form = new MainForm3())
            {
                form.Show();
                FormDriver.Answer(() => Click(form, "loadConfigButton"), 1);
                var texts = FormDriver.Answer(() => Click(form, "startButton"), 1);
                Click(form, "stopButton");
                Assert.Equal(new[] { StringTable.GetString(-2109350869) }, texts);
            }
        }
    }
}
