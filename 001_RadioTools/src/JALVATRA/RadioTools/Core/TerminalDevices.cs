using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace JALVATRA.RadioTools.Core {
    /// <summary>
    /// A terminal session over a byte stream: commands end with a carriage return; a read waits up
    /// to its timeout for the first data and then takes everything that follows without a pause
    /// longer than MidpointTimeout.
    /// </summary>
    public abstract class StreamTerminalDevice : ITerminalDevice {
        protected StreamTerminalDevice() {
            Timeout = 5000;
            MidpointTimeout = 200;
        }

        public int Timeout { get; set; }
        public int MidpointTimeout { get; set; }

        protected abstract Stream Stream { get; }
        protected abstract int BytesAvailable { get; }

        public void SendSymbols(string symbols) {
            var bytes = Encoding.ASCII.GetBytes(symbols);
            WriteData(bytes, 0, bytes.Length);
        }

        public void SendCommand(string command) {
            SendSymbols(command + "\r");
        }

        public string Read() {
            return Read(Timeout);
        }

        public string Read(int timeoutMilliseconds) {
            var text = new StringBuilder();
            if (!IsDataAvailable(timeoutMilliseconds)) {
                return string.Empty;
            }
            var buffer = new byte[1024];
            do {
                var count = ReadData(buffer, 0, Math.Min(buffer.Length, BytesAvailable));
                text.Append(Encoding.ASCII.GetString(buffer, 0, count));
            } while (IsDataAvailable(MidpointTimeout));
            return text.ToString();
        }

        public bool IsDataAvailable() {
            return BytesAvailable > 0;
        }

        public bool IsDataAvailable(int waitTimeout) {
            var watch = Stopwatch.StartNew();
            while (!IsDataAvailable()) {
                if (watch.ElapsedMilliseconds >= waitTimeout) {
                    return false;
                }
                Thread.Sleep(10);
            }
            return true;
        }

        public int ReadData(byte[] buffer, int offset, int size) {
            return Stream.Read(buffer, offset, size);
        }

        public void WriteData(byte[] buffer, int offset, int size) {
            Stream.Write(buffer, offset, size);
            Stream.Flush();
        }

        public abstract void Dispose();
    }

    /// <summary>
    /// A terminal session over an open serial port; disposing closes the port.
    /// </summary>
    public class SerialTerminalDevice : StreamTerminalDevice {
        private readonly SerialPort port;

        public SerialTerminalDevice(SerialPort port) {
            this.port = port;
        }

        protected override Stream Stream => port.BaseStream;
        protected override int BytesAvailable => port.BytesToRead;

        public override void Dispose() {
            port.Close();
        }
    }

    /// <summary>
    /// A terminal session over a connected TCP client; the client is closed on dispose when this
    /// session owns it.
    /// </summary>
    public class TcpTerminalDevice : StreamTerminalDevice {
        private readonly TcpClient client;
        private readonly bool ownsClient;

        public TcpTerminalDevice(TcpClient client, bool ownsClient) {
            this.client = client;
            this.ownsClient = ownsClient;
        }

        protected override Stream Stream => client.GetStream();
        protected override int BytesAvailable => client.Available;

        public override void Dispose() {
            if (ownsClient) {
                client.Close();
            }
        }
    }
}
