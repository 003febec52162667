using System;
using System.IO.Ports;
using System.Threading;
using NLog;

namespace JALVATRA.RadioTools.Core.DLink {
    /// <summary>
    ///   D-Link device Abstraction.
    /// </summary>
    public class DLinkSerialDevice : IDisposable {
        #region Fields

        /// <summary>
        ///   The logger.
        /// </summary>
        private static Logger logger = LogManager.GetLogger(nameof(DLinkDevice));

        /// <summary>
        /// The terminal is owned by this instance; Dispose disposes it.
        /// </summary>
        private ITerminalDevice _terminal;
        private int _timeout;

        #endregion

        #region Constructor

        /// <summary>
        ///   Initializes a new instance of the <see cref="DLinkSerialDevice" /> class.
        /// </summary>
        /// <param name="terminal">The wrapped terminal instance.</param>
        private DLinkSerialDevice(ITerminalDevice terminal) {
            this._terminal = terminal;
            // SendCommand without a timeout argument waits 1500 ms by default.
            this.Timeout = 1500;
        }

        #endregion

        #region Properties

        /// <summary>
        ///   Gets or sets the device timeout.
        /// </summary>
        public int Timeout {
            get { return this._timeout; }
            set { this._timeout = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        ///   Creates a new read/write-capable DLinkDevice capable
        ///   of precision-style wakeup sessions and writing.
        /// </summary>
        /// <param name="port">The port.</param>
        /// <returns>A <see cref="DLinkSerialDevice" /> wrapping the port.</returns>
        public static DLinkSerialDevice Connect(SerialPort port) {
            // The port is used as passed; this overload does not open it.
            return new DLinkSerialDevice(new SerialTerminalDevice(port));
        }

        /// <summary>
        ///   Creates a new read/write-capable DLinkDevice capable
        ///   of precision-style wakeup sessions and writing
        /// </summary>
        /// <param name="portName">
        ///   The name of the serial port for this instance of <see cref="SerialPort" /> to use (e.g., COM1, or
        ///   "/dev/ttyS0" on Linux).
        /// </param>
        /// <param name="baudRate">The baud rate.</param>
        /// <param name="parity">One of the <see cref="Parity" /> values.</param>
        /// <param name="dataBits">The data bits value.</param>
        /// <param name="stopBits">One of the <see cref="StopBits" /> values.</param>
        /// <returns>A <see cref="DLinkSerialDevice" /> wrapping the opened port.</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        ///   The <see cref="Parity" /> value passed in <paramref name="parity" /> is not a valid value in the <see cref="Parity" />
        ///   enumeration.
        /// -or-
        /// The <see cref="StopBits" /> value passed in <paramref name="stopBits" /> is not a valid value in the
        /// <see cref="StopBits" /> enumeration.
        /// -or-
        ///   <paramref name="dataBits" /> is not a valid value.
        /// -or-
        ///   <paramref name="baudRate" /> is not supported.
        /// </exception>
        public static DLinkSerialDevice Connect(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits) {
            logger.Debug("Connect(portName={0}]", portName);

            SerialPort port = new SerialPort(portName, baudRate, parity, dataBits, stopBits);
            // Open failures propagate with their own types, unlike DLinkDevice.Connect, which
            // wraps them.
            port.Open();

            return Connect(port);
        }

        /// <summary>
        ///   Takes the same action as a wakeup board does.
        /// </summary>
        public void Wakeup() {
            // Each seven-byte block is written twice with 100 ms pauses, then the single byte six
            // times. The last three writes have no pause between them, and the order and timing
            // are kept exactly.
            byte[] firstbytes = new byte[7] {0x00, 0xC2, 0x01, 0x00, 0x00, 0x00, 0x08};
            byte[] nextbytes = new byte[7] {0x80, 0x25, 0x00, 0x00, 0x00, 0x00, 0x08};
            byte[] carrybytes = new byte[1] {0x0D};

            // Send bytes
            this._terminal.WriteData(firstbytes, 0, firstbytes.Length);
            Thread.Sleep(100);
            this._terminal.WriteData(firstbytes, 0, firstbytes.Length);
            Thread.Sleep(100);

            this._terminal.WriteData(nextbytes, 0, nextbytes.Length);
            Thread.Sleep(100);
            this._terminal.WriteData(nextbytes, 0, nextbytes.Length);

            this._terminal.WriteData(carrybytes, 0, carrybytes.Length);
            Thread.Sleep(100);
            this._terminal.WriteData(carrybytes, 0, carrybytes.Length);
            Thread.Sleep(100);
            this._terminal.WriteData(carrybytes, 0, carrybytes.Length);
            Thread.Sleep(100);
            this._terminal.WriteData(carrybytes, 0, carrybytes.Length);
            this._terminal.WriteData(carrybytes, 0, carrybytes.Length);
            this._terminal.WriteData(carrybytes, 0, carrybytes.Length);

            // Read out the defunct
            byte[] data = new byte[1024];
            // Whatever this single read returns, up to 1024 bytes, is discarded.
            this._terminal.ReadData(data, 0, data.Length);
        }

        /// <summary>
        ///   Sends a command via the device&apos;s serial port, leaving the <c>CR</c> character is entirely optional.
        ///   Returns the response from the device as a string.
        /// </summary>
        /// <param name="command">The command to send.</param>
        /// <param name="millisecondsTimeout">The milliseconds of time to wait.</param>
        /// <returns>The response from the device.</returns>
        public string SendCommand(string command, int millisecondsTimeout) {
            // The raw reply comes back unparsed, with no TIME OUT or interactive-mode check.
            this._terminal.SendCommand(command);
            return this._terminal.Read(millisecondsTimeout);
        }

        /// <summary>
        ///   Sends a command via the device&apos;s serial port, leaving the <c>CR</c> character is entirely optional.
        ///   Returns the response from the device as a string.
        /// </summary>
        /// <param name="command">The command to send.</param>
        /// <returns>The response from the device.</returns>
        public string SendCommand(string command) {
            return this.SendCommand(command, this.Timeout);
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose() {
            this._terminal.Dispose();
            logger.Debug("Disposed; underlying instance released.");
        }

        #endregion
    }
}
