using System.IO.Ports;
using System.Net.Sockets;
using JALVATRA.RadioTools.Core.Base;

namespace JALVATRA.RadioTools.Core.RaspberryPi
{
    /// <summary>
    /// A TCP connection to HOST:PORT as a byte transport; connected on construction.
    /// </summary>
    public sealed class TcpDataTransport : IDataTransport
    {
        private readonly TcpClient client;
        private readonly NetworkStream stream;

        public TcpDataTransport(string host, int port)
        {
            // The connection is made here, so an unreachable host throws a SocketException from
            // the constructor.
            client = new TcpClient(host, port);
            stream = client.GetStream();
        }

        public bool DataAvailable => stream.DataAvailable;

        /// <summary>
        /// May return fewer bytes than size, and returns 0 once the peer has closed the connection.
        /// </summary>
        public int Read(byte[] buffer, int offset, int size) => stream.Read(buffer, offset, size);

        public void Write(byte[] buffer, int offset, int size) => stream.Write(buffer, offset, size);

        /// <summary>
        /// Returns -1 at end of stream.
        /// </summary>
        public int ReadByte() => stream.ReadByte();

        public void WriteByte(byte value) => stream.WriteByte(value);

        /// <summary>
        /// Closing the client also closes its stream.
        /// </summary>
        public void Dispose() => client.Close();
    }

    /// <summary>
    /// A serial port (8 data bits, no parity, one stop bit) as a byte transport; opened on
    /// construction.
    /// </summary>
    public sealed class SerialDataTransport : IDataTransport
    {
        private readonly SerialPort port;

        public SerialDataTransport(string portName, int baudRate)
        {
            port = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One);
            port.Open();
        }

        public bool DataAvailable => port.BytesToRead > 0;

        /// <summary>
        /// Returns as soon as any bytes have arrived, possibly fewer than size. With the default
        /// infinite ReadTimeout it waits without limit when none come.
        /// </summary>
        public int Read(byte[] buffer, int offset, int size) => port.Read(buffer, offset, size);

        public void Write(byte[] buffer, int offset, int size) => port.Write(buffer, offset, size);

        public int ReadByte() => port.ReadByte();

        /// <summary>
        /// SerialPort has no single-byte write, so the byte goes out as a one-element array.
        /// </summary>
        public void WriteByte(byte value) => port.Write(new[] { value }, 0, 1);

        public void Dispose() => port.Close();
    }
}
