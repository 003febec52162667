using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>
    /// The monitor tab's serial-TCP bridge (SerialBridgeForm, AppContext.GetSerialBridge()) between a TCP client
    /// and one end of a socat pty pair; the other end stands for the serial device.
    /// </summary>
    public class SerialBridgeTests
    {
        /// <summary>A socat pseudo-terminal pair under the temporary folder (Mono opens it with ptyserial.c).</summary>
        internal static StandIn PtyPair(out string first, out string second)
        {
            // With "-d -d", socat prints "starting data transfer loop" once both ends exist;
            // StandIn waits for that text. "raw,echo=0" passes bytes unchanged and without echo.
            string dir = StandIn.TempDir();
            first = Path.Combine(dir, "ttyA");
            second = Path.Combine(dir, "ttyB");
            return new StandIn("socat", "-d -d pty,raw,echo=0,link=" + first + " pty,raw,echo=0,link=" + second,
                "starting data transfer loop");
        }

        /// <summary>
        /// Stream.Read may return fewer bytes than asked, so the read loops until count bytes
        /// arrive. It runs in a task so that a silent pty fails the test after 5 s instead of
        /// blocking it.
        /// </summary>
        private static string Read(Stream stream, int count)
        {
            var buffer = new byte[count];
            var read = Task.Run(() =>
            {
                int done = 0;
                while (done < count)
                    done += stream.Read(buffer, done, count - done);
            });
            Assert.True(read.Wait(5000));
            return Encoding.ASCII.GetString(buffer);
        }

        private static void Choose(SerialBridgeForm form, string combo, string value)
        {
            // The value is added before it is set as Text, so it can be chosen even when it is not
            // listed.
            var box = FormDriver.Field<ComboBox>(form, combo);
            box.Items.Add(value);
            box.Text = value;
        }

        [Fact]
        public void BytesCrossTheBridgeBothWays()
        {
            string bridged, device;
            using (PtyPair(out bridged, out device))
            // Mono's FileStream writes back what it read when one stream does both on a pty
            using (var fromSerial = new FileStream(device, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var toSerial = new FileStream(device, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            using (var form = new SerialBridgeForm())
            {
                form.Show();
                // The bridge listens on this port, which is free when the test takes it.
                int port = StandIn.FreePort();
                FormDriver.Field<TextBox>(form, "addressTextBox").Text = "127.0.0.1";
                FormDriver.Field<NumericUpDown>(form, "portNumericUpDown").Value = port;
                // the string table stand-in lists rates and data bits as numbers: the real values are added
                Choose(form, "baudRateComboBox", "9600");
                Choose(form, "dataBitsComboBox", "8");
                Choose(form, "portNameComboBox", bridged);
                FormDriver.Field<Button>(form, "startButton").PerformClick();
                Assert.True(AppContext.GetSerialBridge().IsStarted);

                using (var client = new TcpClient("127.0.0.1", port))
                {
                    var network = client.GetStream();
                    // 12 and 14 are the ASCII byte lengths of the two messages.
                    network.Write(Encoding.ASCII.GetBytes("to the radio"), 0, 12);
                    Assert.Equal("to the radio", Read(fromSerial, 12));
                    toSerial.Write(Encoding.ASCII.GetBytes("from the radio"), 0, 14);
                    // The write is flushed so the bytes reach the pty before the network read
                    // waits for them.
                    toSerial.Flush();
                    Assert.Equal("from the radio", Read(network, 14));
                }
                // A second click on the start button stops the bridge.
                FormDriver.Field<Button>(form, "startButton").PerformClick();
                Assert.False(AppContext.GetSerialBridge().IsStarted);
                Assert.Contains(AppContext.csg(StringTable.bpv(-2109360836)), l => l.Contains("Client connected"));
            }
        }

        [Fact]
        public void EmptyAddressIsRefused()
        {
            using (var form = new SerialBridgeForm())
            {
                form.Show();
                // A blank address is trimmed before the check, so the message shows it as "".
                FormDriver.Field<TextBox>(form, "addressTextBox").Text = " ";
                var texts = FormDriver.Answer(() => FormDriver.Field<Button>(form, "startButton").PerformClick(), 1);
                Assert.Equal(new[] { "\"\" is not a valid IP address." }, texts);
                // The bridge comes from AppContext and is shared, so a refused start must leave it
                // stopped.
                Assert.False(AppContext.GetSerialBridge().IsStarted);
            }
        }
    }
}
