using System.Diagnostics;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace JALVATRA.RadioTools.Core.RaspberryPi
{
    public static class SerialPortTool
    {
        private static readonly int[] BaudRates = { 115200, 57600, 38400, 19200, 9600, 4800, 2400, 1200 };

        /// <summary>
        /// Tries each common baud rate on the port: sends the probe and waits up to a second for an
        /// answer that holds the expected text. Returns the first rate that gets it, or 0.
        /// </summary>
        public static int DetectBaudRate(string portName, string probe, string expected)
        {
            foreach (int rate in BaudRates)
            {
                using (var port = new SerialPort(portName, rate, Parity.None, 8, StopBits.One))
                {
                    port.Open();
                    port.DiscardInBuffer();
                    port.Write(probe);
                    var answer = new StringBuilder();
                    var watch = Stopwatch.StartNew();
                    while (watch.ElapsedMilliseconds < 1000)
                    {
                        if (port.BytesToRead > 0)
                            answer.Append(port.ReadExisting());
                        if (answer.ToString().Contains(expected))
                            return rate;
                        Thread.Sleep(20);
                    }
                }
            }
            return 0;
        }
    }
}
