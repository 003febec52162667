#region

using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using NLog;

#endregion

namespace JALVATRA.RadioTools.Core {
    /// <summary>
    ///   A PulseNET client which connects to a PulseNET server to send commands to PulseNET solutions over the network.
    /// </summary>
    public class PulseNETClient : IDisposable {
        #region Fields

        private static readonly Logger logger = LogManager.GetLogger(nameof(PulseNETClient));

        private bool _useEncoding;
        private IPAddress _ipAddress;
        private int _port;
        private int _readTimeout;
        private bool _disposed;

        #endregion

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="PulseNETClient" /> class.
        /// </summary>
        /// <param name="ipAddress">The IP address.</param>
        /// <param name="port">The TCP/IP port the PulseNET server is listening on.</param>
        /// <param name="readTimeout">The read timeout of the TCP/IP connection.</param>
        public PulseNETClient(string ipAddress, int port, int readTimeout, bool useEncoding)
            : this(IPAddress.Parse(ipAddress), port, readTimeout, useEncoding) {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="PulseNETClient" /> class.
        /// </summary>
        /// <param name="ipAddress">The IP address.</param>
        /// <param name="port">The TCP/IP port the PulseNET server is listening on.</param>
        /// <param name="readTimeout">The read timeout of the TCP/IP connection.</param>
        /// <param name="useEncoding">
        ///   Whether to use the encoding on the text.
        ///   Needs to be enabled when using it with CCM client.
        ///   Needs to be disabled when using it with the command line Core.
        /// </param>
        public PulseNETClient(IPAddress ipAddress, int port, int readTimeout, bool useEncoding) {
            this.IpAddress = ipAddress;
            this.Port = port;
            this.ReadTimeout = readTimeout;
            this.UseEncoding = useEncoding;
        }

        #endregion

        #region Properties

        /// <summary>
        ///   Gets the IP address of the PulseNET server to connect to.
        /// </summary>
        public IPAddress IpAddress {
            get { return this._ipAddress; }
            private set { this._ipAddress = value; }
        }

        /// <summary>
        ///   Gets the port of the PulseNET server to connect to.
        /// </summary>
        public int Port {
            get { return this._port; }
            private set { this._port = value; }
        }

        /// <summary>
        ///   Gets the read timeout of the TCP/IP connection with the PulseNET server.
        /// </summary>
        public int ReadTimeout {
            get { return this._readTimeout; }
            private set { this._readTimeout = value; }
        }

        /// <summary>
        ///   Gets a value indicating whether to use encoding when transmitting or receiving data.
        ///   Set this flag to true when using it with the CCM Client.
        /// </summary>
        public bool UseEncoding {
            get { return this._useEncoding; }
            private set { this._useEncoding = value; }
        }

        /// <summary>
        /// This holds the plain network stream, or after OpenSslConnection the SslStream wrapping
        /// it. Null means not connected.
        /// </summary>
        private Stream TcpNetworkStream { get; set; }

        #endregion

        #region Methods

        #region Connection management

        /// <summary>
        ///   Connects this instance of the client to the PulseNET server.
        /// </summary>
        public void OpenConnection() {
            this.ThrowExceptionIfDisposed();

            // A second call keeps the existing stream and does not reapply ReadTimeout.
            if (this.TcpNetworkStream != null) {
                return;
            }

            TcpClient tcpClient = new TcpClient();
            tcpClient.Connect(this.IpAddress, this.Port);

            this.TcpNetworkStream = tcpClient.GetStream();
            // The timeout applies to every Read, including each chunk of ExecPNExport. An expired
            // read throws IOException.
            this.TcpNetworkStream.ReadTimeout = this.ReadTimeout;
        }

        /// <summary>
        /// Opens an SSL-encrypted connection to a PulseNET host.
        /// </summary>
        /// <param name="allowUntrusted"><c>true</c> if the provided certificate will be "trusted", by accepting self-signed certs - this corresponds to trusting the host.</param>
        public void OpenSslConnection(bool allowUntrusted) {
            this.ThrowExceptionIfDisposed();
            this.OpenConnection();

            // With allowUntrusted true every certificate is accepted. Otherwise only a certificate
            // with no policy errors is accepted.
            RemoteCertificateValidationCallback validator = (sender, certificate, chain, errors) => allowUntrusted || errors == SslPolicyErrors.None;
            SslStream sslStream = new SslStream(this.TcpNetworkStream, false, validator, null);
            sslStream.ReadTimeout = this.ReadTimeout;

            // The server certificate is checked against the name "PulseNET", not against the IP
            // address.
            sslStream.AuthenticateAsClient("PulseNET");

            // leaveInnerStreamOpen is false, so closing the SSL stream also closes the TCP stream
            // underneath.
            this.TcpNetworkStream = sslStream;
        }

        /// <summary>
        ///   Closes the connection to the PulseNET server.
        /// </summary>
        public void CloseConnection() {
            // After this, OpenConnection can connect again unless the client is disposed.
            if (this.TcpNetworkStream != null) {
                this.TcpNetworkStream.Close();
                this.TcpNetworkStream = null;
            }
        }

        #endregion

        #region Basic PulseNET Commands

        /// <summary>
        ///   Sends a PING command to the PulseNET server.
        /// </summary>
        /// <returns><c>true</c> if the ping was successful; otherwise <c>false</c>.</returns>
        public bool Ping() {
            // Only the exact text ACK_PING from a single read counts. Any extra characters give
            // false.
            this.SendCommand("PNPING");
            return this.ReadResponse() == "ACK_PING";
        }

        /// <summary>
        ///   Sends the specified terminal device into deep sleep mode.
        /// </summary>
        /// <param name="serial">The serial number of the terminal device.</param>
        /// <param name="minutesToSleep">The minutes to remain sleeping.</param>
        /// <returns><c>true</c> if the sleep notification was successfully processed; otherwise <c>false</c>.</returns>
        public bool SleepTerminalDevice(string serial, int minutesToSleep) {
            // The serial is inserted unchanged between the commas.
            string msg = String.Format("PNQSLEEP,{0},{1}", serial, minutesToSleep);
            this.SendCommand(msg);
            return this.ReadResponse() == "ACK_QSLEEP";
        }

        /// <summary>
        ///   Requests that the PulseNET server sync all of the data in its enterprise database
        ///   to a local database file, at which point this client will download the file and
        ///   place it in the specified stream for use.
        /// </summary>
        /// <param name="outputStream">The stream to transfer the file contents into when the server sends it.</param>
        public void ExecPNExport(Stream outputStream) {
            this.SendCommand("PNEXPORT");

            // With encoding on, the whole export is buffered in memory and decoded at the end.
            // Otherwise the bytes go straight to outputStream.
            Stream srcStream = this.UseEncoding ? new MemoryStream() : outputStream;

            // Each read uses a buffer of 4096 * 1024 = 4,194,304 bytes.
            const int BUFFER_SIZE = 4096*1024;
            byte[] buffer = new byte[BUFFER_SIZE];
            int bytesRead = 0;

            // The loop ends only when Read returns 0, which happens when the server closes the
            // connection. If the server stops sending but keeps the connection open, ReadTimeout
            // throws instead.
            while ((bytesRead = this.TcpNetworkStream.Read(buffer, 0, buffer.Length)) > 0) {
                srcStream.Write(buffer, 0, bytesRead);
                // outputStream must support Position, since it is read on every chunk. While
                // encoding, it stays unchanged until the end.
                logger.Trace("ExecPNExport {{ Transferred {0} bytes; total of {1} bytes }}", bytesRead, outputStream.Position);

                // We need to insert a delay here because the flow control is not incredibly useful from a TCP standpoint.
                Thread.Sleep(100);
            }

            if (this.UseEncoding) {
                // The memory stream is rewound so the reader starts at the first buffered byte.
                srcStream.Seek(0, SeekOrigin.Begin);
                string text = new StreamReader(srcStream).ReadToEnd();
                // The whole export must be one Base64 text, or this throws FormatException.
                text = DecodeText(text);

                // The writer is flushed but not disposed, so outputStream stays open for the
                // caller.
                StreamWriter writer = new StreamWriter(outputStream);
                writer.Write(text);
                writer.Flush();
            }
        }

        #endregion

        #region Command functions

        /// <summary>
        ///   Sends the command to the connected PulseNET server.
        /// </summary>
        /// <param name="message">The message to send.</param>
        private void SendCommand(string message) {
            this.ThrowExceptionIfDisposed();
            this.ThrowExceptionIfNotConnected();

            // With encoding on, the ASCII text is sent as Base64: "PNPING" becomes "UE5QSU5H". No
            // delimiter is added, and non-ASCII characters become '?'.
            byte[] buffer = Encoding.ASCII.GetBytes(this.UseEncoding ? EncodeText(message) : message);
            this.TcpNetworkStream.Write(buffer, 0, buffer.Length);
            logger.Trace("Transmitted? {0}", message);
        }

        /// <summary>
        ///   Reads the response from the PulseNET server and returns its contents as a string.
        /// </summary>
        /// <returns>The message received by the PulseNET server.</returns>
        private string ReadResponse() {
            byte[] readBuffer = new byte[1024];
            // The reply is whatever a single read returns, at most 1024 bytes.
            int numBytes = this.TcpNetworkStream.Read(readBuffer, 0, readBuffer.Length);

            string responseMessage = String.Empty;

            // Zero bytes means the connection closed, which gives an empty string rather than an
            // exception.
            if (numBytes > 0) {
                responseMessage = Encoding.ASCII.GetString(readBuffer, 0, numBytes);

                if (this.UseEncoding) {
                    responseMessage = DecodeText(responseMessage);
                }
            }

            logger.Trace("ReadResponse {0}", responseMessage);

            return responseMessage;
        }

        /// <summary>
        ///   Decodes the specified text and returns it in its decoded representation.
        /// </summary>
        /// <param name="text">The text to decode.</param>
        /// <returns>The decoded text.</returns>
        private static string DecodeText(string text) {
            // This throws FormatException when the text is not valid Base64. Bytes above 0x7F
            // decode as '?'.
            byte[] bytes = Convert.FromBase64String(text);
            return Encoding.ASCII.GetString(bytes);
        }

        /// <summary>
        ///   Encodes the specified text and returns it in its encoded representation.
        /// </summary>
        /// <param name="text">The text to encode.</param>
        /// <returns>The encoded text.</returns>
        private static string EncodeText(string text) {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        ///   Ensures the object is not disposed and does nothing if it is; otherwise, throws
        ///   an <see cref="ObjectDisposedException" />.
        /// </summary>
        /// <exception cref="ObjectDisposedException">Wraps the exception.</exception>
        private void ThrowExceptionIfDisposed() {
            if (this._disposed) {
                throw new ObjectDisposedException("PulseNETClient");
            }
        }

        /// <summary>
        /// Ensures the object is connected to the remote host and does nothing if it is; otherwise
        /// throws an exception.
        /// </summary>
        /// <exception cref="Exception">If not connected to remote host.</exception>
        private void ThrowExceptionIfNotConnected() {
            // A null stream means OpenConnection has not run, or CloseConnection has run since.
            if (this.TcpNetworkStream == null) {
                throw new Exception("Not connected to the server.");
            }
        }

        #endregion

        #endregion

        #region IDisposable implementation

        /// <summary>
        ///   Releases all resources used by this <see cref="PulseNETClient" />.
        /// </summary>
        public void Dispose() {
            // Repeated calls do nothing. Afterwards the Open methods and every command throw
            // ObjectDisposedException.
            if (this._disposed) {
                return;
            }

            this.CloseConnection();
            this._disposed = true;
        }

        #endregion
    }
}
