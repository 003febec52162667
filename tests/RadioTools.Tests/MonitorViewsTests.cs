/*
 * Opens each monitoring view on its own, fills its private inputs through FormDriver, and checks
 * what it lists or saves. The SNMP views talk to the shared snmpd fixture. The other views use
 * helper processes (a register server and an iperf3 server), a WLAN data file named by an
 * environment variable, or temporary files. Rows flattens a ListView into string arrays so a whole
 * result table can be compared at once. A process-wide setting a test changes, such as the WLAN
 * variable, is restored in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using Xunit;
using static RadioTools.Tests.FormDriver;

namespace RadioTools.Tests
{
    /// <summary>The views the monitor tab's buttons open that no file held (M16), and the range entry (M17).</summary>
    [Collection("snmpd")]
    public class MonitorViewsTests
    {
        private readonly Snmpd snmpd;

        public MonitorViewsTests(Snmpd snmpd)
        {
            this.snmpd = snmpd;
        }

        /// <summary>
        /// One array per item. ListView keeps an item's own text as subitem 0, so each array starts
        /// with the item text, followed by the other columns.
        /// </summary>
        private static string[][] Rows(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        [Fact]
        public void SnmpWalkListsTheSubtreeAndKeepsItsInputs()
        {
            // Removes any saved walk settings first, so the second form below can only show values
            // this walk saved.
            File.Delete(SettingsManager.GetSnmpWalkToolConfigFileName());
            using (var view = new SnmpWalkForm())
            {
                view.Show();
                Field<NumericUpDown>(view, "portInput").Value = snmpd.Port;
                Field<TextBox>(view, "communityBox").Text = "private";
                // The system subtree of the standard MIB-2; every listed OID must lie inside it.
                Field<TextBox>(view, "oidBox").Text = "1.3.6.1.2.1.1";
                Field<Button>(view, "walkButton").PerformClick();

                var rows = Rows(Field<ListView>(view, "resultList"));
                Assert.True(rows.Length > 5);
                Assert.All(rows, r => Assert.StartsWith("1.3.6.1.2.1.1.", r[0]));
                // sysName (.5.0) must hold the host name, with the value in column 2.
                Assert.Contains(rows, r => r[0] == "1.3.6.1.2.1.1.5.0" && r[2] == Environment.MachineName);
            }
            // A new form, never shown, already holds the port and OID, so they are loaded when it
            // is constructed.
            using (var again = new SnmpWalkForm())
            {
                Assert.Equal(snmpd.Port, Field<NumericUpDown>(again, "portInput").Value);
                Assert.Equal("1.3.6.1.2.1.1", Field<TextBox>(again, "oidBox").Text);
            }
        }

        [Fact]
        public void ScanListsTheAgentsOfTheRangeOnly()
        {
            using (var view = new ScanView())
            {
                view.Show();
                Field<TextBox>(view, "firstBox").Text = "127.0.0.1";
                Field<TextBox>(view, "lastBox").Text = "127.0.0.2";
                Field<NumericUpDown>(view, "portInput").Value = snmpd.Port;
                Field<TextBox>(view, "communityBox").Text = "private";
                Field<NumericUpDown>(view, "timeoutInput").Value = 300;
                Field<Button>(view, "scanButton").PerformClick();

                // Exactly one row: address, host name, then a system description starting with
                // Linux.
                var row = Assert.Single(Rows(Field<ListView>(view, "resultList")));
                Assert.Equal("127.0.0.1", row[0]);
                Assert.Equal(Environment.MachineName, row[1]);
                Assert.StartsWith("Linux", row[2]);
            }
        }

        [Fact]
        public void ScannerListsTheNetworksOfTheWlanInterface()
        {
            string file = Path.Combine(Path.GetTempPath(), "wlan-" + Guid.NewGuid() + ".txt");
            // Fields are separated by '|': an interface line, then one line per network giving
            // SSID, MAC, RSS, link quality, frequency and one more value.
            File.WriteAllText(file, "interface|{0f1e2d3c-4b5a-6978-8796-a5b4c3d2e1f0}|Test WLAN adapter|1\n" +
                                    "bss|PlantNet|00:11:22:aa:bb:cc|-61|78|2437000|100\n" +
                                    "bss|Yard|02:00:00:00:00:07|-80|40|5180000|200\n");
            // The variable names this file as the WLAN data source; finally clears it and deletes
            // the file.
            Environment.SetEnvironmentVariable("WLANAPI_STUB_FILE", file);
            try
            {
                using (var form = new Form())
                using (var view = new ScannerView())
                {
                    // ScannerView is a control, so it is hosted in a form, and it is already
                    // scanning once shown.
                    form.Controls.Add(view);
                    form.Show();
                    Assert.True(view.IsScanning());
                    var list = Field<Telerik.WinControls.UI.RadListControl>(view, "traceWLANScanList");
                    Assert.True(FormDriver.WaitFor(() => list.Items.Count == 2));
                    // The frequency 2437000 is shown as @2437, and 00:11:22:aa:bb:cc is shown with
                    // its colons removed and letters upper-cased.
                    Assert.Equal("Name: PlantNet  RSS: -61  LQ: 78  @2437  MAC: 001122AABBCC", list.Items[0].Text);
                    // Each item's Value is the NetworkData it was built from.
                    Assert.Equal("Yard", ((WlanScanPanel.NetworkData)list.Items[1].Value).SSID);
                }
                // The connection settings' panel stops scanning when it is disposed.
                var panel = new WlanScanPanel();
                // Dispose alone must stop a running scan.
                panel.StartScanning();
                Assert.True(panel.IsScanning());
                panel.Dispose();
                Assert.False(panel.IsScanning());
            }
            finally
            {
                Environment.SetEnvironmentVariable("WLANAPI_STUB_FILE", null);
                File.Delete(file);
            }
        }

        [Fact]
        public void SettingsAreTakenOnlyWithAValidAddress()
        {
            using (var view = new SettingsView())
            {
                view.Show();
                // The panel stays disabled until enableCheckBox is checked, and leftFlagBox shows
                // the warning.
                var panel = Field<Panel>(view, "settingsPanel");
                Assert.False(panel.Enabled);
                view.enableCheckBox.Checked = true;
                Assert.True(panel.Enabled);
                view.leftFlagBox.Checked = true;
                Assert.True(view.warningBox.Visible);

                // An incomplete address makes OK show one message and leaves DialogResult at None,
                // so the dialog stays open; a full address then gives OK.
                view.addressBox.Text = "10.1";
                Assert.Equal(new[] { StringTable.bpv(-2109367066) }, FormDriver.Answer(() => Field<Button>(view, "okButton").PerformClick()));
                Assert.Equal(DialogResult.None, view.DialogResult);
                view.addressBox.Text = "127.0.0.1";
                Field<Button>(view, "okButton").PerformClick();
                Assert.Equal(DialogResult.OK, view.DialogResult);
            }
        }

        [Fact]
        public void MemoryViewListsTheUnitsRegisters()
        {
            // The register server listens on a free port with 97 and 99 preset after the 1:
            // prefix. The view reads three registers from 0x0061 (97), so 98 comes back empty.
            using (var radio = new StandIn("python3", "stubs/dlink/dlink_radio.py --port 0 --set 1:97=0C80 --set 1:99=0014", "LISTENING"))
            using (var view = new MemoryView())
            {
                view.Show();
                Field<NumericUpDown>(view, "portInput").Value = radio.Port("LISTENING");
                Field<NumericUpDown>(view, "countInput").Value = 3;
                Field<Button>(view, "readButton").PerformClick();

                Assert.Equal(new[] { new[] { "0x0061", "0C80" }, new[] { "0x0062", "" }, new[] { "0x0063", "0014" } },
                    Rows(Field<ListView>(view, "resultList")));
            }
        }

        [Fact]
        public void ToolsViewRunsAnIperfTestAgainstTheServer()
        {
            // With -s -1 the server handles one test and exits; it is bound to loopback on 15201,
            // and StandIn waits for its listening line.
            using (new StandIn("iperf3", "-s -1 -B 127.0.0.1 -p 15201 --forceflush", "Server listening on 15201"))
            using (var view = new ToolsView())
            {
                view.Show();
                Field<TextBox>(view, "serverBox").Text = "127.0.0.1";
                Field<NumericUpDown>(view, "portInput").Value = 15201;
                Field<NumericUpDown>(view, "secondsInput").Value = 1;
                Field<Button>(view, "startButton").PerformClick();

                var output = Field<TextBox>(view, "outputBox");
                // The client output must reach "iperf Done." within 15 s; the text so far is the
                // failure message.
                Assert.True(FormDriver.WaitFor(() => output.Text.Contains("iperf Done."), 15000), output.Text);
                Assert.Contains("receiver", output.Text);
                // The run also saves its settings, with TCP as the protocol.
                Assert.Contains("Protocol=TCP", File.ReadAllText(SettingsManager.GetIPerfToolConfigFileName()));
            }
        }

        [Fact]
        public void NoticeOffersItsDurationsOnlyWhileDenying()
        {
            using (var view = new NoticeView())
            {
                view.Show();
                // 30 is preselected, and the durations are enabled only while confirmCheckBox is
                // checked.
                Assert.Equal("30", view.optionComboBox.Text);
                view.confirmCheckBox.Checked = false;
                Assert.False(view.optionComboBox.Enabled);
                view.confirmCheckBox.Checked = true;
                Assert.True(view.optionComboBox.Enabled);
            }
        }

        [Fact]
        public void FilterListsTheLogLinesHoldingTheText()
        {
            string log = Path.GetTempFileName();
            File.WriteAllLines(log, new[] { "12:00 INFO port opened", "12:01 WARN link down", "12:02 INFO LINK up" });
            using (var view = new FilterView())
            {
                view.Show();
                Field<TextBox>(view, "fileBox").Text = log;
                Field<TextBox>(view, "filterBox").Text = "link";
                Field<Button>(view, "filterButton").PerformClick();

                // Matching ignores case, so "link" finds "link down" and "LINK up" but not "port
                // opened".
                Assert.Equal(new[] { "12:01 WARN link down", "12:02 INFO LINK up" }, Field<ListBox>(view, "resultList").Items.Cast<string>());
            }
            File.Delete(log);
        }

        [Fact]
        public void RangeEntryRefusesAListWithABadPart()
        {
            // The delimiter separates ranges and the separator joins a range's two ends; both come
            // from the string table, so the input is built from them.
            string delimiter = StringTable.Get(-2109363131), separator = StringTable.Get(-2109361694);
            using (var view = new LogView())
            {
                view.Show();
                var box = Field<Telerik.WinControls.UI.RadTextBox>(view, "rangesTextBox");
                var ranges = Field<ListBox>(view, "rangesListBox");
                var ok = Field<Telerik.WinControls.UI.RadButton>(view, "okButton");

                box.Text = "3" + separator + "7" + delimiter + "x" + separator + "9";
                // The second range holds "x", so the message names that part between two table
                // texts, and nothing is added, not even the valid 3 to 7.
                Assert.Equal(new[] { StringTable.Get(-2109406373) + "x" + StringTable.Get(-2109353488) }, FormDriver.Answer(() => ok.PerformClick()));
                Assert.Empty(ranges.Items);
                // Blank input gets its own message.
                box.Text = " ";
                Assert.Equal(new[] { StringTable.Get(-2109406458) }, FormDriver.Answer(() => ok.PerformClick()));

                box.Text = "3" + separator + "7" + delimiter + "9";
                ok.PerformClick();
                // A lone number becomes a range from itself to itself, so 9 is listed as "9 - 9".
                Assert.Equal(new[] { "3 - 7", "9 - 9" }, ranges.Items.Cast<string>());
            }
        }
    }
}
