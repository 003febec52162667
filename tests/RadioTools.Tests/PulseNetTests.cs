using System.IO;
using System.Text;
using JALVATRA.RadioTools.Core;
using Xunit;

namespace RadioTools.Tests
{
    public class PulseNetTests
    {
        /// <summary>
        /// Writes a two-row device CSV to a fresh temporary folder and starts the server script on
        /// it. Port 0 leaves the choice of port to the script, and the test asks StandIn for it by
        /// the "PULSENET" name. The options are appended as given, for example "--ssl".
        /// </summary>
        private static StandIn StartServer(string options)
        {
            string csv = Path.Combine(StandIn.TempDir(), "devices.csv");
            File.WriteAllText(csv, "Serial,Name,Model,IP\nSN100,North Hill,x710,10.1.0.5\nSN200,River,SDx,10.1.0.6\n");
            return new StandIn("python3", "stubs/pulsenet/pulsenet_server.py --csv " + csv + " --port 0 " + options, "PULSENET");
        }

        private static string Export(PulseNETClient client)
        {
            using (var output = new MemoryStream())
            {
                client.ExecPNExport(output);
                return Encoding.ASCII.GetString(output.ToArray());
            }
        }

        [Fact]
        public void PingSleepAndExportOverPlainTcp()
        {
            using (var server = StartServer(""))
            using (var client = new PulseNETClient("127.0.0.1", server.Port("PULSENET"), 5000, false))
            {
                client.OpenConnection();
                Assert.True(client.Ping());
                Assert.True(client.SleepTerminalDevice("SN200", 30));
                // An unknown serial gives false rather than an exception.
                Assert.False(client.SleepTerminalDevice("SN999", 30));
                // The export quotes every field and ends each row with CRLF, although the CSV's
                // own rows end with LF.
                Assert.Equal("\"SN100\",\"North Hill\",\"x710\",\"10.1.0.5\"\r\n\"SN200\",\"River\",\"SDx\",\"10.1.0.6\"\r\n", Export(client));
            }
        }

        [Fact]
        public void EncodedCommandsOverSsl()
        {
            using (var server = StartServer("--ssl"))
            using (var client = new PulseNETClient("127.0.0.1", server.Port("PULSENET"), 5000, true))
            {
                client.OpenSslConnection(true);
                Assert.True(client.Ping());
                Assert.StartsWith("\"SN100\",\"North Hill\"", Export(client));
            }
        }
    }
}
