#region

using System;
using System.Collections.Generic;
using System.Linq;
using Brainboxes.IO;

#endregion

namespace JALVATRA.RadioTools.Core {
    /// <summary>
    ///   Provides I/O and connectivity with an EthernetRI device (ED588).
    /// </summary>
    public class EthernetRIDevice : IDisposable {
        #region Properties

        /// <summary>
        /// This field is null after Dispose, and any member other than Dispose then throws
        /// NullReferenceException.
        /// </summary>
        private EDDevice _clientEd588 = null;

        #endregion

        /// <summary>
        ///   Initializes a new instance of the <see cref="EthernetRIDevice" /> class.
        /// </summary>
        /// <param name="ipAddress">
        ///   The IP address of the EthernetRI device to connect to, in IPv4 notation
        ///   (dotted notation).
        /// </param>
        /// <param name="port">The port to use, by default port 9500.</param>
        /// <param name="timeout">The read/write timeout, by default 2000 ms.</param>
        public EthernetRIDevice(string ipAddress, int port = 9500, int timeout = 2000) {
            // The connection is made in the constructor, so an unreachable device throws from new.
            this._clientEd588 = new ED588(new TCPConnection(ipAddress, port, timeout, 20000));
            this._clientEd588.Connect();
        }

        /// <summary>
        ///   Checks whether the specified input is logically high (1) or not (0).
        /// </summary>
        /// <param name="inputNum">The input number to check: 1-3.</param>
        /// <returns><c>true</c> if the input is high; otherwise <c>false</c>.</returns>
        public bool GetInputState(int inputNum) {
            // The numbering is one-based: 1 reads Inputs[0]. The number is not range-checked here.
            return this._clientEd588.Inputs[inputNum - 1].Value == 1;
        }

        /// <summary>
        ///   Checks whether the specified output is logically high (1) or not (0).
        /// </summary>
        /// <param name="relayNum">The relay number to check: 1-3.</param>
        /// <returns><c>true</c> if the relay is high; otherwise <c>false</c>.</returns>
        public bool GetRelayState(int relayNum) {
            return this._clientEd588.Outputs[relayNum - 1].Value == 1;
        }

        /// <summary>
        ///   Gets the states of all 3 input channels of the EthernetRI device.
        /// </summary>
        /// <returns>The input states.</returns>
        public IEnumerable<bool> GetInputStates() {
            // Only the first three channels are reported, even if the device exposes more.
            return this._clientEd588.Inputs.Take(3).Select(status => status.Value == 1).ToList();
        }

        /// <summary>
        ///   Gets the states of all 3 output/relay channels of the EthernetRI device.
        /// </summary>
        /// <returns>The relay states.</returns>
        public IEnumerable<bool> GetRelayStates() {
            return this._clientEd588.Outputs.Take(3).Select(status => status.Value == 1).ToList();
        }

        /// <summary>
        ///   Triggers or resets the relay in the specified relay position.
        /// </summary>
        /// <param name="relayNum">The relay number: 1-3.</param>
        /// <param name="high">Whether the relay should be 1 (high) or 0.</param>
        public void SetRelayState(int relayNum, bool high) {
            // The numbering is one-based as in GetRelayState. true writes 1 and false writes 0.
            this._clientEd588.Outputs[relayNum - 1].Value = high ? 1 : 0;
        }

        /// <summary>
        ///   Performs cleanup on the device object.
        /// </summary>
        public void Dispose() {
            // A second call does nothing.
            if (this._clientEd588 != null) {
                this._clientEd588.Dispose();
                this._clientEd588 = null;
            }
        }
    }
}
