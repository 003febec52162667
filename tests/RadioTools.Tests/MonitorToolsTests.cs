using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;
using static RadioTools.Tests.FormDriver;

namespace RadioTools.Tests
{
    /// <summary>Monitor tab: traceroute, ping monitor and connection list, on loopback only.</summary>
    public class MonitorToolsTests
    {
        // The traceroute's and the ping monitor's save buttons give SaveFileDialog a hidden filter
        // string, which the StringTable stand-in answers with a number that is no valid filter:
        // their files are not written here.
        [Fact]
        public void TracerouteToLoopbackListsItsHop()
        {
            using (var form = new DeviceSearchForm())
            {
                form.Show();
                Field<TextBox>(form, "searchBox").Text = "127.0.0.1";
                // Answer returns the text of each message box shown during the click; the trace is
                // expected to end with exactly one.
                Assert.Equal(new[] { "-2109365314" }, Answer(() => Click(form, "searchButton")));
                // Loopback is reached in a single hop, so the grid holds exactly one row, numbered
                // 1.
                var hop = Assert.Single(Field<DataGridView>(form, "resultsGrid").Rows.Cast<DataGridViewRow>());
                Assert.Equal(1, hop.Cells[0].Value);
                Assert.Equal("127.0.0.1", hop.Cells[1].Value);
                // The save button is only checked for visibility; its file is not written (see the
                // note above).
                Assert.True(Field<Button>(form, "saveButton").Visible);
            }
        }

        [Fact]
        public void PingPassReportsEachLoopbackAddress()
        {
            using (var form = new HostMonitorForm())
            {
                form.Show();
                Field<ComboBox>(form, "modeComboBox").SelectedIndex = 1;
                Field<TextBox>(form, "startAddressTextBox").Text = "127.0.0.1";
                Field<TextBox>(form, "endAddressTextBox").Text = "127.0.0.4";
                Click(form, "startButton");
                var log = Field<ListBox>(form, "logListBox");
                // A pass is over once a log line ends with this text; WaitFor polls for up to 20
                // s.
                WaitFor(() => log.Items.Cast<string>().Any(line => line.EndsWith("-2109436667")));

                var items = Field<ListView>(form, "hostListView").Items.Cast<ListViewItem>().ToList();
                // The range is inclusive at both ends and listed in ascending order: .1 to .4
                // gives four hosts. Every 127.x.x.x address answers on loopback.
                Assert.Equal(new[] { "127.0.0.1", "127.0.0.2", "127.0.0.3", "127.0.0.4" }, items.Select(i => i.SubItems[1].Text));
                foreach (var item in items)
                {
                    var host = (PingTarget)item.Tag;
                    Assert.True(host.IsAlive());
                    // One pass sends exactly one ping per host, and each one is answered.
                    Assert.Equal(1, host.GetSent());
                    Assert.Equal(1, host.GetAnswers());
                    Assert.Equal(6, item.ImageIndex);
                    // The round-trip column is the host's own time, formatted and followed by a
                    // unit suffix, so the text matches the value in the Tag.
                    Assert.Equal(host.GetRoundTripTime().ToString("-2109436161") + "-2109355070", item.SubItems[2].Text);
                }

                // A second pass keeping the missing hosts lists the hosts found again.
                Field<CheckBox>(form, "keepMissingCheckBox").Checked = true;
                // Without clearing, the first pass's end line would satisfy the wait below before
                // the second pass had run.
                log.Items.Clear();
                Click(form, "startButton");
                WaitFor(() => log.Items.Cast<string>().Any(line => line.EndsWith("-2109436667")));
                // Keeping missing hosts does not duplicate the ones found again: still four
                // entries.
                Assert.Equal(new[] { "127.0.0.1", "127.0.0.2", "127.0.0.3", "127.0.0.4" }, Field<ListView>(form, "hostListView").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }
        }

        [Fact]
        public void ContinuousModeRepeatsThePassUntilStopped()
        {
            using (var form = new HostMonitorForm())
            {
                form.Show();
                Field<ComboBox>(form, "modeComboBox").SelectedIndex = 1;
                Field<TextBox>(form, "startAddressTextBox").Text = "127.0.0.1";
                Field<TextBox>(form, "endAddressTextBox").Text = "127.0.0.2";
                // A short timeout keeps each pass brief, so several passes fit inside the 20 s
                // wait.
                Field<NumericUpDown>(form, "timeoutUpDown").Value = 50;
                Field<CheckBox>(form, "continuousCheckBox").Checked = true;
                Click(form, "startButton");
                var log = Field<ListBox>(form, "logListBox");
                var list = Field<ListView>(form, "hostListView");
                // Two lines with this ending mean the continuous run has repeated at least once,
                // and both hosts are listed.
                WaitFor(() => log.Items.Cast<string>().Count(line => line.EndsWith("-2109436482")) >= 2 && list.Items.Count == 2);
                // A second click on start stops the continuous run; the end-of-run line below
                // confirms it.
                Click(form, "startButton");
                WaitFor(() => log.Items.Cast<string>().Any(line => line.EndsWith("-2109436667")));

                foreach (ListViewItem item in list.Items)
                {
                    var host = (PingTarget)item.Tag;
                    // Every pass pings each host once, so after at least two passes every host has
                    // at least two pings, all answered.
                    Assert.True(host.GetSent() >= 2);
                    Assert.Equal(host.GetSent(), host.GetAnswers());
                }
            }
        }

        [Fact]
        public void MalformedAddressesTakeTheFormsErrorPath()
        {
            using (var search = new DeviceSearchForm())
            {
                search.Show();
                Field<TextBox>(search, "searchBox").Text = "127.0.0.300";
                // An octet of 300 is out of range; the single message names the address and
                // nothing is traced.
                Assert.Contains("127.0.0.300", Assert.Single(Answer(() => Click(search, "searchButton"))));
                Assert.Empty(Field<DataGridView>(search, "resultsGrid").Rows);
            }
            using (var form = new HostMonitorForm())
            {
                form.Show();
                Field<ComboBox>(form, "modeComboBox").SelectedIndex = 1;
                var start = Field<TextBox>(form, "startAddressTextBox");
                var end = Field<TextBox>(form, "endAddressTextBox");
                start.Text = "127.0.0.x";
                end.Text = "127.0.0.4";
                // A non-numeric octet gets its own message, different from the ordering check
                // below.
                Assert.Equal(new[] { "-2109436863" }, Answer(() => Click(form, "startButton")));
                start.Text = "127.0.0.4";
                end.Text = "127.0.0.1";
                // A start above the end is refused before any host is listed.
                Assert.Equal(new[] { "End address cannot be greater than start address" }, Answer(() => Click(form, "startButton")));
                Assert.Empty(Field<ListView>(form, "hostListView").Items);
            }
        }

        [Fact]
        public void ConnectionListShowsAListenerAndExportsIt()
        {
            // Port 0 lets the system pick a free port, so runs do not collide.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // A GUID name keeps concurrent runs from sharing the export file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            try
            {
                string port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
                using (var form = new NetworkStatusForm())
                {
                    form.Show();
                    Click(form, "btnRefresh");
                    var grid = Field<DataGridView>(form, "dgvConnections");
                    // Single: the listener's port must appear in exactly one row.
                    var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == port);
                    Assert.Equal("127.0.0.1", row.Cells[0].Value);
                    Assert.Equal("Listen", row.Cells[4].Value);

                    Answer(() => Click(form, "btnExportCsv"), file);
                    Assert.Contains(File.ReadAllLines(file), l => l.Replace(" ", "") == "127.0.0.1" + port + ",0.0.0.00,Listen");
                }
            }
            finally
            {
                // Runs even when an assertion fails, so the port is freed and the export removed.
                listener.Stop();
                File.Delete(file);
            }
        }

        [Fact]
        public void NativeTablesGiveWindowsStatesAndTheListenerList()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                var reader = new NetworkTableReader();
                reader.LoadTcpTable();
                var row = reader.TcpTable.TcpRow.Single(r => r.LocalEp.Port == port);
                Assert.Equal("Listen", row.State);
                // The row belongs to this test process, because the process owns the listener.
                Assert.Equal(Process.GetCurrentProcess().Id, row.DwProcessId);

                // A UDP socket bound to a free loopback port must show up in the listeners view.
                using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                using (var form = new NetworkStatusForm())
                {
                    form.Show();
                    Click(form, "btnShowListeners");
                    var grid = Field<DataGridView>(form, "dgvConnections");
                    string udpPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port.ToString();
                    Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[1].Value == udpPort);
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        private static void Click(Form form, string button) => Field<Button>(form, button).PerformClick();

        private static List<string> Answer(Action action, string fileName = null) => FormDriver.Answer(action, fileName: fileName);

        private static void WaitFor(Func<bool> condition) => Assert.True(FormDriver.WaitFor(condition, 20000), "timed out");
    }
}
