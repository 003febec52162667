/*
 * Two plug-ins turn received syslog datagrams into rows. The parser returns facility, severity,
 * host and text, and the storer records each row, prefixed with its constructor argument, in a
 * shared static list. The window test starts the listener on UDP 15140, sends one datagram, and
 * checks the grid row, the copy forwarded to port 514, the CSV export, pausing and clearing. It
 * then checks that the storer received both datagrams. The second test holds the port exclusively
 * and expects the start to fail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>Parser plug-in named in App.config; SyslogReceiver loads it by reflection.</summary>
    public class SyslogTestParser : DeviceService
    {
        /// <summary>
        /// For &lt;165&gt;, 165 = 20 × 8 + 5 in syslog's priority encoding, so the facility is
        /// Local4 and the severity is Notice.
        /// </summary>
        public string[] Parse(syslog.SyslogMessage message)
        {
            return new[] { message.GetFacility().ToString(), message.GetSeverity().ToString(), message.GetHostname(), message.GetMessageText() };
        }
    }

    /// <summary>Storer plug-in named in App.config; it keeps the rows the log queue hands it.</summary>
    public class SyslogTestStorer : syslog.DatabaseStorer, DataStorer
    {
        /// <summary>
        /// The list is static because the receiver builds its own storer instance; Validate may run
        /// away from the test thread, so both Validate and the test lock the list.
        /// </summary>
        public static readonly List<string> Rows = new List<string>();

        public SyslogTestStorer(string argument) : base(argument)
        {
        }

        public bool Validate(IEnumerable<string[]> items)
        {
            // Each row becomes ConnectionString and the item's fields joined with '|'; the test
            // expects "storer argument" as that first part.
            lock (Rows)
                Rows.AddRange(items.Select(i => ConnectionString + "|" + string.Join("|", i)));
            return true;
        }
    }

    /// <summary>The monitor tab's syslog window (ToolWindow) against the receiver set in App.config.</summary>
    public class SyslogTests
    {
        private const int ReceiverPort = 15140;

        private static ToolStripItem Button(ToolWindow window, string name)
        {
            // MenuStrip derives from ToolStrip, so it is excluded to find the one toolbar holding
            // the named buttons.
            return window.Controls.OfType<ToolStrip>().Single(t => !(t is MenuStrip)).Items[name];
        }

        [Fact]
        public void MessagesAreShownForwardedStoredAndExported()
        {
            var csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            // Binding loopback port 514 receives the copy the window forwards.
            using (var forwardTarget = new UdpClient(new IPEndPoint(IPAddress.Loopback, 514)))
            using (var sender = new UdpClient())
            using (var window = new ToolWindow())
            {
                window.Show();
                var grid = window.Controls.OfType<DataGridView>().Single();
                Button(window, "tftpStart").PerformClick();
                Button(window, "syslogStart").PerformClick();
                // tftpStart controls the listener and syslogStart controls the display; both read
                // Stop once they are running.
                Assert.Equal("Stop", Button(window, "tftpStart").Text);
                Assert.Equal("Stop", Button(window, "syslogStart").Text);

                var datagram = Encoding.ASCII.GetBytes("<165>Oct 11 22:14:15 radio7 link down on port 3");
                sender.Send(datagram, datagram.Length, "127.0.0.1", ReceiverPort);
                Assert.True(FormDriver.WaitFor(() => grid.Rows.Count == 1));
                var row = grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
                // The syslog timestamp carries no year, so the current year is used; the grid
                // shows the local short date and time.
                var stamp = new DateTime(DateTime.Now.Year, 10, 11, 22, 14, 15);
                Assert.Equal(new object[] { stamp.ToShortDateString(), stamp.ToShortTimeString(), "radio7", "link down on port 3" }, row);
                var from = new IPEndPoint(IPAddress.Any, 0);
                forwardTarget.Client.ReceiveTimeout = 5000;
                Assert.Equal(datagram, forwardTarget.Receive(ref from));

                FormDriver.Answer(() => Button(window, "csvExportBtn").PerformClick(), fileName: csv);
                Assert.Equal(new[] { "Date,Time,Host,Message", string.Join(",", row) }, File.ReadAllLines(csv));

                // paused: nothing more reaches the grid; cleared: the grid is empty
                Button(window, "syslogStart").PerformClick();
                sender.Send(datagram, datagram.Length, "127.0.0.1", ReceiverPort);
                // A condition that is never true just waits 300 ms, so the second datagram arrives
                // while the display is paused.
                FormDriver.WaitFor(() => false, 300);
                Button(window, "clearLogsButton").PerformClick();
                Assert.Equal(0, grid.Rows.Count);

                Button(window, "tftpStart").PerformClick();
                Assert.Equal("Start", Button(window, "tftpStart").Text);
                lock (SyslogTestStorer.Rows)
                    Assert.Equal(2, SyslogTestStorer.Rows.Count(r => r == "storer argument|Local4|Notice|radio7|link down on port 3"));

                // listening starts again after a stop
                Button(window, "tftpStart").PerformClick();
                Assert.Equal("Stop", Button(window, "tftpStart").Text);
                // A last stop releases the receiver port for the next test.
                Button(window, "tftpStart").PerformClick();
            }
            File.Delete(csv);
        }

        [Fact]
        public void ReceiverPortInUseIsReported()
        {
            // Mono binds its sockets with SO_REUSEADDR; another program's socket holds the port alone
            using (var other = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ExclusiveAddressUse = true })
            using (var window = new ToolWindow())
            {
                // The port is held before the window starts, so the start fails with one message
                // and the button stays at Start.
                other.Bind(new IPEndPoint(IPAddress.Loopback, ReceiverPort));
                window.Show();
                var texts = FormDriver.Answer(() => Button(window, "tftpStart").PerformClick(), 1);
                Assert.Single(texts);
                Assert.StartsWith("Could not start", texts[0]);
                Assert.Equal("Start", Button(window, "tftpStart").Text);
            }
        }
    }
}
