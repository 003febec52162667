// Stand-in for the Brainboxes.IO library (not served by any registry), written for this project:
// only the members that JALVATRA.RadioTools.Core.EthernetRIDevice calls. It talks to the module
// over TCP in the DCON-style ASCII commands that the ED-588 documents (see Protocols.AsciiCommands);
// stubs/ed588/ed588.py is the module stand-in it runs against in the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Brainboxes.IO.Protocols;

namespace Brainboxes.IO
{
    /// <summary>
    /// A TCP link to an I/O module: opened by <see cref="EDDevice.Connect"/>, closed with the device.
    /// </summary>
    public class TCPConnection : IDisposable
    {
        private readonly string host;
        private readonly int port;
        private readonly int timeout;
        private readonly int connectTimeout;
        private TcpClient client;
        private NetworkStream stream;

        /// <param name="ipAddress">The module's address.</param>
        /// <param name="port">The module's TCP port.</param>
        /// <param name="timeout">Read and write timeout in milliseconds.</param>
        /// <param name="connectTimeout">Time allowed to open the connection, in milliseconds.</param>
        public TCPConnection(string ipAddress, int port, int timeout, int connectTimeout)
        {
            this.host = ipAddress;
            this.port = port;
            this.timeout = timeout;
            this.connectTimeout = connectTimeout;
        }

        internal void Open()
        {
            if (client != null) return;
            var tcp = new TcpClient();
            IAsyncResult pending = tcp.BeginConnect(host, port, null, null);
            if (!pending.AsyncWaitHandle.WaitOne(connectTimeout))
            {
                tcp.Close();
                throw new TimeoutException(string.Format("No connection to {0}:{1} within {2} ms.", host, port, connectTimeout));
            }
            tcp.EndConnect(pending);
            tcp.ReceiveTimeout = tcp.SendTimeout = timeout;
            client = tcp;
            stream = tcp.GetStream();
        }

        /// <summary>Sends one command and returns the module's reply, both without the CR.</summary>
        internal string Send(string command)
        {
            if (stream == null) throw new InvalidOperationException("The device is not connected; call Connect first.");
            byte[] bytes = Encoding.ASCII.GetBytes(command + AsciiCommands.End);
            stream.Write(bytes, 0, bytes.Length);
            var reply = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != AsciiCommands.End)
            {
                if (b == -1) throw new IOException("The module closed the connection.");
                reply.Append((char)b);
            }
            return reply.ToString();
        }

        public void Dispose()
        {
            if (client == null) return;
            stream.Dispose();
            client.Close();
            client = null;
            stream = null;
        }
    }

    /// <summary>
    /// An Ethernet I/O module with digital input and output lines, numbered from 0. Each read of a
    /// line's value asks the module; each write to an output sets it on the module.
    /// </summary>
    public abstract class EDDevice : IDisposable
    {
        private readonly TCPConnection connection;
        private readonly string address;

        protected EDDevice(TCPConnection connection, string address, int inputCount, int outputCount)
        {
            this.connection = connection;
            this.address = address;
            Inputs = new IOList(this, inputCount, false);
            Outputs = new IOList(this, outputCount, true);
        }

        public IOList Inputs { get; }

        public IOList Outputs { get; }

        public void Connect()
        {
            connection.Open();
        }

        public void Dispose()
        {
            connection.Dispose();
        }

        internal int ReadLine(int line, bool output)
        {
            AsciiCommands.ParseLines(connection.Send(AsciiCommands.ReadLines(address)), out int outputs, out int inputs);
            return ((output ? outputs : inputs) >> line) & 1;
        }

        internal void WriteOutput(int line, int value)
        {
            AsciiCommands.CheckAccepted(connection.Send(AsciiCommands.SetOutput(address, line, value != 0)));
        }
    }

    /// <summary>Brainboxes ED-588: 8 digital inputs and 8 digital outputs, module address 01.</summary>
    public class ED588 : EDDevice
    {
        public ED588(TCPConnection connection)
            : base(connection, "01", 8, 8)
        {
        }
    }

    /// <summary>The input or the output lines of a device.</summary>
    public sealed class IOList : IEnumerable<IOLine>
    {
        private readonly IOLine[] lines;

        internal IOList(EDDevice device, int count, bool output)
        {
            lines = new IOLine[count];
            for (int i = 0; i < count; i++) lines[i] = new IOLine(device, i, output);
        }

        public IOLine this[int index]
        {
            get { return lines[index]; }
        }

        public IEnumerator<IOLine> GetEnumerator()
        {
            return ((IEnumerable<IOLine>)lines).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>One digital line; its value is 1 (high) or 0.</summary>
    public sealed class IOLine
    {
        private readonly EDDevice device;
        private readonly int line;
        private readonly bool output;

        internal IOLine(EDDevice device, int line, bool output)
        {
            this.device = device;
            this.line = line;
            this.output = output;
        }

        public int Value
        {
            get { return device.ReadLine(line, output); }
            set
            {
                if (!output) throw new InvalidOperationException("An input line can not be set.");
                device.WriteOutput(line, value);
            }
        }
    }
}

namespace Brainboxes.IO.Protocols
{
    /// <summary>
    /// The module's DCON-style ASCII commands (address AA as two hex digits, CR after each command
    /// and reply): "@AA" reads the lines, reply "&gt;OOII" (hex bit masks of the outputs and the
    /// inputs, bit 0 = line 0); "#AA1cDD" sets output c to DD (00 or 01), reply "&gt;"; "?AA" refuses.
    /// </summary>
    internal static class AsciiCommands
    {
        internal const char End = '\r';

        internal static string ReadLines(string address)
        {
            return "@" + address;
        }

        internal static string SetOutput(string address, int line, bool on)
        {
            return "#" + address + "1" + line.ToString() + (on ? "01" : "00");
        }

        internal static void ParseLines(string reply, out int outputs, out int inputs)
        {
            if (reply.Length != 5 || reply[0] != '>'
                || !int.TryParse(reply.Substring(1, 2), System.Globalization.NumberStyles.HexNumber, null, out outputs)
                || !int.TryParse(reply.Substring(3, 2), System.Globalization.NumberStyles.HexNumber, null, out inputs))
                throw new IOException("Unexpected reply from the module: " + reply);
        }

        internal static void CheckAccepted(string reply)
        {
            if (reply != ">") throw new IOException("The module refused the command: " + reply);
        }
    }
}
