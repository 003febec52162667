using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using JALVATRA.RadioTools.Utilities;
using NLog;

namespace JALVATRA.RadioTools.Core.DLink {
    /// <summary>
    ///   D-Link device abstraction.
    /// </summary>
    public class DLinkDevice : IDisposable {
        #region Fields

        /// <summary>
        ///   The logger.
        /// </summary>
        private static Logger logger = LogManager.GetLogger(nameof(DLinkDevice));

        /// <summary>
        /// Every request and reply goes through this terminal. Dispose disposes it, so two devices
        /// must not share one terminal.
        /// </summary>
        private ITerminalDevice _terminal;
        /// <summary>
        /// Sent in every message as at least four uppercase hex digits. Values above 0xFFFF or
        /// below zero give a longer string, which CreateGet and CreatePut reject with
        /// ArgumentException.
        /// </summary>
        private int _unitID;
        /// <summary>
        /// Milliseconds. Every overload that takes no timeout argument uses this value.
        /// </summary>
        private int _responseTimeout;
        /// <summary>
        /// Only Put and Get read this flag. Poll reports a rejection through its out parameter
        /// either way, and TIME OUT or user-interrupt replies throw whatever the flag says.
        /// </summary>
        private bool _throwExceptions;

        #endregion

        #region Constructor

        /// <summary>
        ///   Initializes a new instance of the <see cref="DLinkDevice" /> class.
        /// </summary>
        /// <param name="terminal">The wrapped terminal instance.</param>
        /// <param name="unitID">The D-Link unit address.</param>
        private DLinkDevice(ITerminalDevice terminal, int unitID) {
            // The constructor is private, so instances come only from Connect and Wrap, which
            // choose the terminal type.
            this._terminal = terminal;
            this._unitID = unitID;
            // Defaults are a five-second wait per reply and rejections raised as
            // CommandRejectedException.
            this.ResponseTimeout = 5000;
            this.ThrowExceptions = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the unit address of the D-Link device wrapped by this <see cref="DLinkDevice"/> object.
        /// </summary>
        /// <value>The unit identifier.</value>
        public int UnitID {
            get { return _unitID; }
        }

        /// <summary>
        ///   Maximum time (in milliseconds) the device waits for a response message.
        /// </summary>
        public int ResponseTimeout {
            get { return this._responseTimeout; }
            // There is no range check; zero or a negative value goes straight to the terminal's
            // Read.
            set { this._responseTimeout = value; }
        }

        /// <summary>
        /// Gets or sets whether this <see cref="DLinkDevice"/> will throw an <see cref="CommandRejectedException"/> when a data request is rejected by the device.
        /// </summary>
        /// <value><c>true</c> to throw exceptions; otherwise <c>false</c>.</value>
        /// <exception cref="T:System.Net.Sockets.SocketException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and there is an error accessing the serial port.
        ///   -or-
        /// ApplicationSettings.TerminalAddressingMode was set to Network and there is an error accessing the network socket.
        /// </exception>
        /// <exception cref="T:System.IO.IOException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and <see cref="P:JALVATRA.RadioAssist.ApplicationSettings.SerialPortCurrent" /> is null.
        /// </exception>
        /// <exception cref="T:JALVATRA.RadioAssist.CommandRejectedException">
        /// A data request was rejected by the device.
        /// </exception>
        public bool ThrowExceptions {
            get { return this._throwExceptions; }
            set { this._throwExceptions = value; }
        }

        /// <summary>
        ///   Gets the precision-style wakeup session terminal device.
        /// </summary>
        public ITerminalDevice UnderlyingTerminal {
            get { return this._terminal; }
        }

        #endregion

        #region Methods

        #region Configuration interface (convenience methods)

        /// <summary>
        ///   Sends an unsolicited UnitID change to the current D-Link modem and 
        ///   replaces internal UnitID to match whether or not the D-Link modem
        ///   confirms the change.
        /// </summary>
        /// <param name="newUnitID">The new unit id value.</param>
        public void SetUnitID(int newUnitID) {
            logger.Debug("Setting device UnitID to {0}", newUnitID);
            // Only the local address changes and nothing is sent to the modem. Every later message
            // carries the new address whether or not the modem uses it.
            this._unitID = newUnitID;
        }

        /// <summary>
        ///   Takes the same actions as a wakeup add-on board does (excluding battery failover).
        /// </summary>
        /// <param name="awakeIterations">The number of times to provide the "awake" message.</param>
        /// <param name="awakeDelay">The delay (in milliseconds) between each "awake" message and timeout for response.</param>
        /// <param name="sleepInhibitMilliseconds">The number of milliseconds to remain awake. Caps at 655,350 milliseconds.</param>
        /// <param name="throwError">
        ///   Whether to throw an error if there was no response to the wakeup message.
        ///   This should normally be false as a response is only provided if the device is in power-down mode.
        ///   For most cases, this should be false.
        /// </param>
        /// <param name="cancelCallback">
        ///   A callback that checks whether an attempt should be
        ///   aborted/canceled by providing <c>true</c>
        ///   to stop making wakeup attempts. Can leave <c>null</c> if not required.
        /// </param>
        /// <returns><c>true</c> if wakeup attempt was successful; otherwise <c>false</c>.</returns>
        public bool WakeupPrecise(int awakeIterations = 44, int awakeDelay = 500, int sleepInhibitMilliseconds = 655350, bool throwError = true, Func<bool> cancelCallback = null) {
            // The register counts tenths of a second, so the milliseconds are capped at 655350 and
            // divided by 10. For example, 655350 gives 65535 (0xFFFF) and 1000 gives 100. No lower
            // bound is applied.
            String wakeupValue = Hex.ConvertIntToHex(Math.Min(655350, sleepInhibitMilliseconds) / 10, 2);

            // i starts at 1 and the post-increment test allows exactly awakeIterations attempts,
            // 44 by default. The do-while always makes at least one attempt, even when the count
            // is zero or negative.
            int i = 1;
            do {
                // Cancellation is checked only before each attempt. A cancel can therefore wait up
                // to awakeDelay plus 200 ms to be seen, and it still ends in the throw below when
                // throwError is true.
                if (cancelCallback != null && cancelCallback.Invoke()) {
                    break;
                }

                try {
                    // awakeDelay is the reply timeout of each Put, so it sets the pace between
                    // attempts. Only InteractiveModeException and TimeoutException are caught
                    // here. Any other exception, including a rejection with ThrowExceptions on,
                    // leaves the method.
                    bool acknowledged = Put(DLinkRegisters.Wakeup, wakeupValue, awakeDelay);
                    // After a short pause, anything else the modem sent is drained so it cannot be
                    // read as the reply to the next attempt's Put.
                    Thread.Sleep(200);

                    if (this._terminal.IsDataAvailable()) {
                        this._terminal.Read();
                    }

                    // Only an R reply ends the loop early. With ThrowExceptions off, an X reply or
                    // no reply moves on to the next attempt.
                    if (acknowledged) {
                        return true;
                    }
                } catch (InteractiveModeException) {
                    // Get out of interactive mode.
                    this._terminal.SendSymbols("!\r");
                    // This pause and drain matches the one after a normal attempt, so the output
                    // from leaving interactive mode does not reach the next attempt's read.
                    Thread.Sleep(200);

                    if (this._terminal.IsDataAvailable()) {
                        this._terminal.Read();
                    }
                } catch (TimeoutException) {
                }
            } while (i++ < awakeIterations);

            // This is reached after every attempt has failed or after a cancel. The default
            // throwError is true, so callers who want a plain false must pass false.
            if (throwError) {
                throw new Exception("Device failed to wake up in precise mode (no response to wakeup request after multiple attempts).");
            }

            return false;
        }

        /// <summary>
        ///   The action taken here is from the Texas Instruments Wakeup manual, the register value put to this
        ///   register may differ for other devices that don't follow the referenced wakeup manual.
        /// </summary>
        /// <param name="pauseMilliseconds">The milliseconds to pause for before sending the CLEAR command.</param>
        /// <param name="cancelCallback">
        ///   A callback that checks whether an attempt should be
        ///   aborted/canceled by providing <c>true</c>
        ///   to stop making wakeup attempts. Can leave <c>null</c> if not required.
        /// </param>
        /// <param name="doSET">Whether to send the SET command. If this is false, the process will immediately terminate.</param>
        /// <param name="doCLEAR">Whether to send the CLEAR command.</param>
        /// <returns>
        ///   <c>true</c> if trigger contact command was received by the device;
        ///   otherwise <c>false</c> if the wakeup attempt was cancelled or failed.
        /// </returns>
        public bool TriggerContactDelayed(int pauseMilliseconds, Func<int, bool> cancelCallback = null, bool doSET = true, bool doCLEAR = true) {
            // The SET step writes two registers with a one-second gap. If either write fails, the
            // method stops before the CLEAR write is sent.
            if (doSET) {
                if (!Put(276, "0004")) {
                    return false;
                }
                Thread.Sleep(1000);
                if (!Put(273, "000C")) {
                    return false;
                }
            }

            // The pause runs only when both steps run, in 100 ms steps, so it rounds up to the
            // next multiple of 100. A pause of 250 sleeps 300 ms, and the callback sees 150, 50
            // and then -50. A pause of zero or less does not wait at all.
            if (doSET & doCLEAR) {
                int msRemaining = pauseMilliseconds;
                while (msRemaining > 0) {
                    Thread.Sleep(100);
                    msRemaining -= 100;

                    // Cancelling here skips the CLEAR write, so the SET writes stay in effect.
                    if (cancelCallback != null && cancelCallback.Invoke(msRemaining)) {
                        return false;
                    }
                }
            }

            // With doSET false and doCLEAR true, only this write is sent, with no pause before it.
            if (doCLEAR && !Put(273, "000E")) {
                return false;
            }

            // The method also returns true when both flags are false and nothing was sent.
            return true;
        }

        /// <summary>
        ///   The action taken here is from the Texas Instruments Wakeup manual, the register value put to this
        ///   register may differ for other devices that don't follow the referenced wakeup manual.
        /// </summary>
        /// <param name="pauseMilliseconds">The milliseconds to pause for before sending the CLEAR command.</param>
        /// <param name="cancelCallback">
        ///   A callback that checks whether an attempt should be
        ///   aborted/canceled by providing <c>true</c>
        ///   to stop making wakeup attempts. Can leave <c>null</c> if not required.
        /// </param>
        /// <param name="doSET">Whether to send the SET command. If this is false, the process will immediately terminate.</param>
        /// <param name="doCLEAR">Whether to send the CLEAR command.</param>
        /// <returns>
        ///   <c>true</c> if trigger contact command was received by the device;
        ///   otherwise <c>false</c> if the wakeup attempt was cancelled or failed.
        /// </returns>
        public bool TriggerContactImmediate(int pauseMilliseconds, Func<int, bool> cancelCallback = null, bool doSET = true, bool doCLEAR = true) {
            // This is the same sequence as TriggerContactDelayed, but the second SET write and the
            // CLEAR write go to register 274, and there is no pause between the two SET writes.
            if (doSET) {
                if (!Put(276, "0004")) {
                    return false;
                }
                if (!Put(274, "000C")) {
                    return false;
                }
            }

            // The pause follows the same rules as TriggerContactDelayed: 100 ms steps, rounded up,
            // and the callback may see a negative remainder on the last step.
            if (doSET & doCLEAR) {
                int msRemaining = pauseMilliseconds;
                while (msRemaining > 0) {
                    Thread.Sleep(100);
                    msRemaining -= 100;

                    if (cancelCallback != null && cancelCallback.Invoke(msRemaining)) {
                        return false;
                    }
                }
            }

            if (doCLEAR && !Put(274, "000E")) {
                return false;
            }

            return true;
        }

        #endregion

        #region Standard interface

        /// <summary>
        ///   Uses function command & buffer registers to send a command.
        /// </summary>
        /// <param name="command">Command number.</param>
        /// <param name="hexData">A string of hex representing the binary data (if any).</param>
        /// <returns><c>true</c> if the buffered command was successfully set; otherwise <c>false</c>.</returns>
        public bool PutBufferedCommand(int command, string hexData) {
            // The buffer is written first and repeats the command number as four hex digits ahead
            // of the data. Command 5 with data "AB" writes "0005AB" here and then "0005" to the
            // command register. If the buffer write fails, the command register is not touched. A
            // null hexData adds nothing to the string.
            if (!Put(DLinkRegisters.FuncBuffer, command.ToString("X4") + hexData)) {
                return false;
            }

            if (!Put(DLinkRegisters.FuncCommand, command.ToString("X4"))) {
                return false;
            }

            return true;
        }

        /// <summary>
        ///   Sends a PUT command (as a C# string) to the D-Link device and returns
        ///   <c>true</c> if a positive response message is successfully received.
        /// </summary>
        /// <param name="register">The register.</param>
        /// <param name="hexData">The hex data value to put to the register.</param>
        /// <param name="millisecondsTimeout">The milliseconds of time to wait.</param>
        /// <returns>
        ///   <c>true</c> if the put request was successful; otherwise <c>false</c>.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and <see cref="P:JALVATRA.RadioAssist.ApplicationSettings.SerialPortCurrent" /> is null.
        /// </exception>
        /// <exception cref="T:System.Net.Sockets.SocketException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and there is an error accessing the serial port.
        ///   -or-
        /// ApplicationSettings.TerminalAddressingMode was set to Network and there is an error accessing the network socket.
        /// </exception>
        /// <exception cref="T:JALVATRA.RadioAssist.CommandRejectedException">
        /// The D-Link device rejected the put command.
        /// </exception>
        public bool Put(int register, string hexData, int millisecondsTimeout) {
            // A null or empty raw reply counts as no answer. It returns false without throwing,
            // whatever ThrowExceptions is set to.
            String message = this.SendPut(register, hexData, millisecondsTimeout);
            if (string.IsNullOrEmpty(message)) {
                return false;
            }

            // A TIME OUT or user-interrupt reply throws before parsing, and a malformed reply
            // throws ArgumentException from Parse, whatever ThrowExceptions is set to.
            DLinkMessage parsedMessage = this.SendCommandAndParseResponse(message);

            // Only an X reply becomes an exception. Any type other than R, including a signal,
            // returns false.
            if (this.ThrowExceptions && parsedMessage.MessageType == DLinkMessage.TYPE_FAILURE) {
                // We treat our command as a NACK = rejected
                throw new CommandRejectedException(parsedMessage.HexData);
            }

            // PUT Response is Success
            return parsedMessage.MessageType == DLinkMessage.TYPE_SUCCESS;
        }

        /// <summary>
        ///   Sends a PUT command (as a C# string) to the D-Link device and returns
        ///   <c>true</c> if a positive response message is successfully received.
        /// </summary>
        /// <param name="register">The register.</param>
        /// <param name="hexData">The hex data value to put to the register.</param>
        /// <returns>
        ///   <c>true</c> if the put request was successful; otherwise <c>false</c>.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and <see cref="P:JALVATRA.RadioAssist.ApplicationSettings.SerialPortCurrent" /> is null.
        /// </exception>
        /// <exception cref="T:System.Net.Sockets.SocketException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and there is an error accessing the serial port.
        ///   -or-
        /// ApplicationSettings.TerminalAddressingMode was set to Network and there is an error accessing the network socket.
        /// </exception>
        /// <exception cref="T:JALVATRA.RadioAssist.CommandRejectedException">
        /// The D-Link device rejected the put command.
        /// </exception>
        public bool Put(int register, string hexData) {
            return this.Put(register, hexData, this._responseTimeout);
        }

        /// <summary>
        ///   Sends a GET command (as a D-Link Message) to the D-Link device and returns
        ///   the response from the device.
        /// </summary>
        /// <param name="register">The register.</param>
        /// <param name="millisecondsTimeout">The milliseconds of time to wait.</param>
        /// <returns>The D-Link response message; or <c>null</c> if no response was read.</returns>
        /// <exception cref="T:System.IO.IOException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and <see cref="P:JALVATRA.RadioAssist.ApplicationSettings.SerialPortCurrent" /> is null.
        /// </exception>
        /// <exception cref="T:System.Net.Sockets.SocketException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and there is an error accessing the serial port.
        ///   -or-
        /// ApplicationSettings.TerminalAddressingMode was set to Network and there is an error accessing the network socket.
        /// </exception>
        /// <exception cref="T:JALVATRA.RadioAssist.CommandRejectedException">
        /// The D-Link device rejected the get command.
        /// </exception>
        public DLinkMessage Get(int register, int millisecondsTimeout) {
            // Unlike GetValue, with ThrowExceptions off a failure reply is returned as a message,
            // so callers must check MessageType.
            String message = this.SendGet(register, millisecondsTimeout);
            if (String.IsNullOrEmpty(message)) {
                return null;
            }

            // The TIME OUT, user-interrupt and malformed-reply rules are the same as in Put.
            DLinkMessage parsedMessage = this.SendCommandAndParseResponse(message);

            if (this.ThrowExceptions && parsedMessage.MessageType == DLinkMessage.TYPE_FAILURE) {
                // We treat our command as a NACK = rejected
                throw new CommandRejectedException(parsedMessage.HexData);
            }

            // Return the D-Link response
            return parsedMessage;
        }

        /// <summary>
        ///   Sends a GET command (as a D-Link Message) to the D-Link device and returns
        ///   the response from the device.
        /// </summary>
        /// <param name="register">The register.</param>
        /// <returns>The D-Link response message; or <c>null</c> if no response was read.</returns>
        /// <exception cref="T:System.IO.IOException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and <see cref="P:JALVATRA.RadioAssist.ApplicationSettings.SerialPortCurrent" /> is null.
        /// </exception>
        /// <exception cref="T:System.Net.Sockets.SocketException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and there is an error accessing the serial port.
        ///   -or-
        /// ApplicationSettings.TerminalAddressingMode was set to Network and there is an error accessing the network socket.
        /// </exception>
        /// <exception cref="T:JALVATRA.RadioAssist.CommandRejectedException">
        /// The D-Link device rejected the get command.
        /// </exception>
        public DLinkMessage Get(int register) {
            return this.Get(register, this._responseTimeout);
        }

        /// <summary>
        ///   Sends a GET command (as a C# string) to the D-Link device and returns the raw hex data
        ///   received from the D-Link modem (assuming a positive response); returns <c>null</c> if
        ///   no value was returned.
        /// </summary>
        /// <param name="register">The register.</param>
        /// <param name="millisecondsTimeout">The milliseconds of time to wait.</param>
        /// <returns>
        ///   The string hex data value of the response; returns <value>null</value> if a response to the request wasn't received.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and <see cref="P:JALVATRA.RadioAssist.ApplicationSettings.SerialPortCurrent" /> is null.
        /// </exception>
        /// <exception cref="T:System.Net.Sockets.SocketException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and there is an error accessing the serial port.
        ///   -or-
        /// ApplicationSettings.TerminalAddressingMode was set to Network and there is an error accessing the network socket.
        /// </exception>
        /// <exception cref="T:JALVATRA.RadioAssist.CommandRejectedException">
        /// The D-Link device rejected the get command.
        /// </exception>
        public string GetValue(int register, int millisecondsTimeout) {
            DLinkMessage message = this.Get(register, millisecondsTimeout);
            // Null covers both no reply and any reply type other than R. With ThrowExceptions off,
            // a rejection therefore looks the same as a timeout.
            if (message == null || message.MessageType != DLinkMessage.TYPE_SUCCESS) {
                return null;
            }

            return message.HexData;
        }

        /// <summary>
        ///   Sends a GET command (as a C# string) to the D-Link device and returns the raw hex data
        ///   received from the D-Link modem (assuming a positive response); returns <c>null</c> if
        ///   no value was returned.
        /// </summary>
        /// <param name="register">The register.</param>
        /// <returns>
        ///   The string hex data value of the response;
        ///   returns <value>null</value> if a response to the request wasn't received.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and <see cref="P:JALVATRA.RadioAssist.ApplicationSettings.SerialPortCurrent" /> is null.
        /// </exception>
        /// <exception cref="T:System.Net.Sockets.SocketException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and there is an error accessing the serial port.
        ///   -or-
        /// ApplicationSettings.TerminalAddressingMode was set to Network and there is an error accessing the network socket.
        /// </exception>
        /// <exception cref="T:JALVATRA.RadioAssist.CommandRejectedException">
        /// The D-Link device rejected the get command.
        /// </exception>
        public string GetValue(int register) {
            return this.GetValue(register, this._responseTimeout);
        }

        /// <summary>
        ///   Sends a GET command (as a C# string) to the D-Link device and returns the raw hex data
        ///   received exactly from the D-Link modem.
        /// </summary>
        /// <param name="register">The register.</param>
        /// <param name="millisecondsTimeout">The milliseconds of time to wait.</param>
        /// <returns>
        ///   The hex value of the D-Link response; returns <c>null</c> if a response to the request wasn't received.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and <see cref="P:JALVATRA.RadioAssist.ApplicationSettings.SerialPortCurrent" /> is null.
        /// </exception>
        /// <exception cref="T:System.Net.Sockets.SocketException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and there is an error accessing the serial port.
        ///   -or-
        /// ApplicationSettings.TerminalAddressingMode was set to Network and there is an error accessing the network socket.
        /// </exception>
        public string SendGet(int register, int millisecondsTimeout) {
            // The integer register is formatted by CreateGet, where three hex digits get an 8
            // prefix. Register 0x936 is sent as "8936".
            String message = DLinkMessage.CreateGet(this._unitID, register);
            return this.SendCommand(message, millisecondsTimeout, true);
        }

        /// <summary>
        ///   Sends a GET command (as a C# string) to the D-Link device and returns the raw hex data
        ///   received exactly from the D-Link modem.
        /// </summary>
        /// <param name="register">The register.</param>
        /// <returns>
        ///   The hex value of the D-Link response;
        ///   returns <c>null</c> if a response to the request wasn't received.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and <see cref="P:JALVATRA.RadioAssist.ApplicationSettings.SerialPortCurrent" /> is null.
        /// </exception>
        /// <exception cref="T:System.Net.Sockets.SocketException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and there is an error accessing the serial port.
        ///   -or-
        /// ApplicationSettings.TerminalAddressingMode was set to Network and there is an error accessing the network socket.
        /// </exception>
        public string SendGet(int register) {
            return this.SendGet(register, this._responseTimeout);
        }

        /// <summary>
        ///   Sends a GET command (as a C# string) to the D-Link device and returns the raw hex data
        ///   received exactly from the D-Link modem.
        /// </summary>
        /// <param name="hexRegister">The hex register.</param>
        /// <param name="millisecondsTimeout">The milliseconds of time to wait.</param>
        /// <returns>
        ///   The hex value of the D-Link response;
        ///   returns <c>null</c> if a response to the request wasn't received.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and <see cref="P:JALVATRA.RadioAssist.ApplicationSettings.SerialPortCurrent" /> is null.
        /// </exception>
        /// <exception cref="T:System.Net.Sockets.SocketException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and there is an error accessing the serial port.
        ///   -or-
        /// ApplicationSettings.TerminalAddressingMode was set to Network and there is an error accessing the network socket.
        /// </exception>
        public string SendGet(string hexRegister, int millisecondsTimeout) {
            // This overload sends the register text unchanged. A three-digit register such as
            // "936" is rejected as odd-length instead of getting the 8 prefix.
            String message = DLinkMessage.CreateGet(this._unitID.ToString("X4"), hexRegister);
            return this.SendCommand(message, millisecondsTimeout, true);
        }

        /// <summary>
        ///   Sends a GET command (as a C# string) to the D-Link device and returns the raw hex data
        ///   received exactly from the D-Link modem.
        /// </summary>
        /// <param name="hexRegister">The hex register.</param>
        /// <returns>
        ///   The hex value of the D-Link response;
        ///   returns <c>null</c> if a response to the request wasn't received.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and <see cref="P:JALVATRA.RadioAssist.ApplicationSettings.SerialPortCurrent" /> is null.
        /// </exception>
        /// <exception cref="T:System.Net.Sockets.SocketException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and there is an error accessing the serial port.
        ///   -or-
        /// ApplicationSettings.TerminalAddressingMode was set to Network and there is an error accessing the network socket.
        /// </exception>
        public string SendGet(string hexRegister) {
            return this.SendGet(hexRegister, this._responseTimeout);
        }

        /// <summary>
        ///   Sends a PUT command (as a C# string) to the D-Link device and returns the raw response data
        ///   received exactly from the D-Link modem.
        /// </summary>
        /// <param name="register">The register.</param>
        /// <param name="hexData">The hex data value to put to the register.</param>
        /// <param name="millisecondsTimeout">The milliseconds of time to wait.</param>
        /// <param name="waitResponse">if set to <c>true</c> the command will wait for a response; otherwise it won't wait for a response.</param>
        /// <returns>
        ///   The hex value of the D-Link response;
        ///   returns <c>null</c> if a response was not received (and <paramref name="waitResponse" /> is <c>true</c>);
        ///   otherwise <c>null</c> if <paramref name="waitResponse" /> is <c>false</c>.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and <see cref="P:JALVATRA.RadioAssist.ApplicationSettings.SerialPortCurrent" /> is null.
        /// </exception>
        /// <exception cref="T:System.Net.Sockets.SocketException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and there is an error accessing the serial port.
        ///   -or-
        /// ApplicationSettings.TerminalAddressingMode was set to Network and there is an error accessing the network socket.
        /// </exception>
        public string SendPut(int register, string hexData, int millisecondsTimeout, bool waitResponse = true) {
            // With waitResponse false, the message is sent and null comes back at once, which Put
            // would treat as no answer.
            String message = DLinkMessage.CreatePut(this._unitID, register, hexData);
            return this.SendCommand(message, millisecondsTimeout, waitResponse);
        }

        /// <summary>
        ///   Sends a PUT command (as a C# string) to the D-Link device and returns the raw hex data
        ///   received exactly from the D-Link modem.
        /// </summary>
        /// <param name="register">The register.</param>
        /// <param name="hexData">The hex data value to put to the register.</param>
        /// <returns>
        ///   The hex value of the D-Link response; returns <c>null</c> if a response was not received.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and <see cref="P:JALVATRA.RadioAssist.ApplicationSettings.SerialPortCurrent" /> is null.
        /// </exception>
        /// <exception cref="T:System.Net.Sockets.SocketException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and there is an error accessing the serial port.
        ///   -or-
        /// ApplicationSettings.TerminalAddressingMode was set to Network and there is an error accessing the network socket.
        /// </exception>
        public string SendPut(int register, string hexData) {
            return this.SendPut(register, hexData, this._responseTimeout, true);
        }

        /// <summary>
        ///   Sends a PUT command (as a C# string) to the D-Link device and returns the raw response data
        ///   received exactly from the D-Link modem.
        /// </summary>
        /// <param name="hexRegister">The hex register.</param>
        /// <param name="hexData">The hex data value to put to the register.</param>
        /// <param name="millisecondsTimeout">The milliseconds of time to wait.</param>
        /// <param name="waitResponse">if set to <c>true</c> the command will wait for a response; otherwise it won't wait for a response.</param>
        /// <returns>
        ///   The hex value of the D-Link response;
        ///   returns <c>null</c> if a response was not received (and <paramref name="waitResponse" /> is <c>true</c>);
        ///   otherwise <c>null</c> if <paramref name="waitResponse" /> is <c>false</c>.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and <see cref="P:JALVATRA.RadioAssist.ApplicationSettings.SerialPortCurrent" /> is null.
        /// </exception>
        /// <exception cref="T:System.Net.Sockets.SocketException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and there is an error accessing the serial port.
        ///   -or-
        /// ApplicationSettings.TerminalAddressingMode was set to Network and there is an error accessing the network socket.
        /// </exception>
        public string SendPut(string hexRegister, string hexData, int millisecondsTimeout, bool waitResponse = true) {
            // The register string is checked as in CreatePut: it must have 2 or 4 hex characters,
            // and it gets no 8 prefix.
            String message = DLinkMessage.CreatePut(this._unitID.ToString("X4"), hexRegister, hexData);
            return this.SendCommand(message, millisecondsTimeout, waitResponse);
        }

        /// <summary>
        ///   Sends a PUT command (as a C# string) to the D-Link device and returns the raw hex data
        ///   received exactly from the D-Link modem.
        /// </summary>
        /// <param name="hexRegister">The hex register.</param>
        /// <param name="hexData">The hex data value to put to the register.</param>
        /// <param name="waitResponse">if set to <c>true</c> the command will wait for a response; otherwise it won't wait for a response.</param>
        /// <returns>
        ///   The hex value of the D-Link response;
        ///   returns <c>null</c> if a response was not received (and <paramref name="waitResponse" /> is <c>true</c>);
        ///   otherwise <c>null</c> if <paramref name="waitResponse" /> is <c>false</c>.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and <see cref="P:JALVATRA.RadioAssist.ApplicationSettings.SerialPortCurrent" /> is null.
        /// </exception>
        /// <exception cref="T:System.Net.Sockets.SocketException">
        /// ApplicationSettings.TerminalAddressingMode was set to Hardware and there is an error accessing the serial port.
        ///   -or-
        /// ApplicationSettings.TerminalAddressingMode was set to Network and there is an error accessing the network socket.
        /// </exception>
        public string SendPut(string hexRegister, string hexData, bool waitResponse = true) {
            return this.SendPut(hexRegister, hexData, this._responseTimeout, waitResponse);
        }

        /// <summary>
        ///   Polls a register: sends a GET and returns every message of the answer.
        /// </summary>
        public List<DLinkMessage> Poll(int register) {
            // The counts and the error are dropped. A rejection in the answer comes back as an X
            // message in the list and is not thrown.
            int txCount, rxCount;
            Exception error;
            return this.Poll(register, out txCount, out rxCount, out error);
        }

        /// <summary>
        ///   Polls a register: sends one GET and returns the messages of the answer, counting the
        ///   frames sent and the messages received. A rejected request is reported through
        ///   <paramref name="error"/>; no answer, or a "TIME OUT" answer, throws a
        ///   <see cref="TimeoutException"/>.
        /// </summary>
        public List<DLinkMessage> Poll(int register, out int txCount, out int rxCount, out Exception error) {
            // Exactly one GET is sent, so txCount is always 1.
            txCount = 1;
            // The wait uses the default ResponseTimeout.
            string answer = this.SendGet(register);
            // Both no reply and a TIME OUT text become TimeoutException here, whereas Put and Get
            // raise a plain Exception for TIME OUT.
            if (String.IsNullOrEmpty(answer) || answer.Contains("TIME OUT")) {
                throw new TimeoutException(String.Format("No answer from unit {0} for register {1}.", this._unitID, register));
            }

            // The answer may hold several messages, one per line, with blank lines dropped. Each
            // line goes through the same checks, so one user-interrupt or malformed line throws
            // for the whole poll.
            var messages = answer.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => this.SendCommandAndParseResponse(line))
                .ToList();
            rxCount = messages.Count;
            // Only the first failure message becomes the error. ThrowExceptions is not consulted,
            // so callers must check error themselves.
            error = messages.Any(m => m.MessageType == DLinkMessage.TYPE_FAILURE)
                ? new CommandRejectedException(messages.First(m => m.MessageType == DLinkMessage.TYPE_FAILURE).HexData)
                : null;
            return messages;
        }

        /// <summary>
        /// The request is always written first. With waitResponse true, whatever the terminal's
        /// Read returns within the timeout is passed back unchanged.
        /// </summary>
        private String SendCommand(string message, int millisecondsTimeout, bool waitResponse) {
            this._terminal.SendCommand(message);

            if (!waitResponse) {
                return null;
            }

            // Wait for a response message
            return this._terminal.Read(millisecondsTimeout);
        }

        /// <summary>
        /// TIME OUT is raised as a plain Exception carrying the reply text, so a catch of
        /// TimeoutException does not see it.
        /// </summary>
        private DLinkMessage SendCommandAndParseResponse(string message) {
            if (message.Contains("TIME OUT")) {
                throw new Exception(message);
            }

            // Both capitalisations are matched. WakeupPrecise catches this exception to send its
            // exit sequence.
            if (message.Contains("User Int") || message.Contains("User int")) {
                throw new InteractiveModeException();
            }

            // Response is OK, parse it and return it to the user
            return DLinkMessage.Parse(message);
        }

        #endregion

        #region Serial port device initiation

        /// <summary>
        ///   Creates a new read/write-capable &lt;DLinkDevice&gt; capable of precision-style wakeup sessions and writing
        ///   via TCP/IP to modems. Automatically connects a <see cref="TcpClient"/> and maintains the connection.
        /// </summary>
        /// <param name="ipAddress">The IP address of the D-Link device to connect to.</param>
        /// <param name="port">The network port to connect to (9500 is typically used.).</param>
        /// <param name="unitID">The unit identifier of the device to communicate with.</param>
        /// <returns>A <see cref="DLinkDevice" /> wrapping a new <see cref="TcpClient"/> that is already connected.</returns>
        /// <exception cref="System.ArgumentNullException"><paramref name="ipAddress"/> is <c>null</c>.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException"><paramref name="port"/> is out of range.</exception>
        /// <exception cref="System.Net.Sockets.SocketException">An error occurred while accessing the connection.</exception>
        public static DLinkDevice Connect(string ipAddress, int port, int unitID) {
            logger.Debug("Connect(ipAddress={0}, port={1}, unitID={2})", ipAddress, port, unitID);
            TcpClient tcpClient = new TcpClient();
            // This blocks until the connection is made. A failure throws SocketException before
            // any device exists.
            tcpClient.Connect(ipAddress, port);

            // Connect creates the client itself and passes true. Wrap passes false for a client
            // supplied by the caller.
            return new DLinkDevice(new TcpTerminalDevice(tcpClient, true), unitID);
        }

        /// <summary>
        ///   Creates a new read/write-capable <see cref="DLinkDevice" /> capable of precision-style wakeup sessions and writing
        ///   via COM port to modems. Automatically opens and maintains the connection to the specified serial port.
        /// </summary>
        /// <param name="portName">
        ///   The name of the serial port for this instance of <see cref="SerialPort" /> to use (e.g., COM1, or "/dev/ttyS0" on Linux).
        /// </param>
        /// <param name="baudRate">The baud rate.</param>
        /// <param name="parity">One of the <see cref="Parity" /> values.</param>
        /// <param name="dataBits">The data bits value.</param>
        /// <param name="stopBits">One of the <see cref="StopBits" /> values.</param>
        /// <param name="unitID">The unit identifier of the device to communicate with.</param>
        /// <returns>A <see cref="DLinkDevice" /> wrapping a new <see cref="SerialPort" /> that is already connected.</returns>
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
        /// <exception cref="T:System.ArgumentException">
        ///   The <see cref="P:System.IO.Ports.Port.PortName" /> property was not set. - or -The specified port on the current instance of the
        ///   <see
        ///     cref="SerialPort" />
        ///   is already open.
        /// </exception>
        /// <exception cref="T:System.IO.IOException">
        ///   The port is in an invalid state. -or-An attempt to set the state of the underlying port failed. For example, the parameters
        ///   passed from this <see cref="SerialPort"/> object were invalid.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">
        /// Access is denied to the port.
        /// </exception>
        public static DLinkDevice Connect(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, int unitID) {
            logger.Debug("Connect(portName={0}, baudRate={1}, parity=_, dataBits=_, stopBits=_, unitID={2})", portName, baudRate, unitID);

            // Invalid port settings throw from this constructor, outside the try, and keep their
            // own exception types.
            SerialPort port = new SerialPort(portName, baudRate, parity, dataBits, stopBits);

            try {
                // Every open failure is rethrown as a plain Exception whose InnerException holds
                // the original.
                port.Open();
            } catch (Exception x) {
                throw new Exception(string.Format("Could not open the port. Are you sure the port is correct? ({0})", x.Message), x);
            }

            return new DLinkDevice(new SerialTerminalDevice(port), unitID);
        }

        /// <summary>
        /// Creates a new read/write-capable <see cref="DLinkDevice"/> capable of precision-style wakeup sessions and writing
        /// via TCP/IP to modems, using the specified network connection.
        /// </summary>
        /// <param name="tcpClient">The TCP client to use (which should already be connected).</param>
        /// <param name="unitID">The unit identifier of the device to communicate with.</param>
        /// <returns>A <see cref="DLinkDevice"/> wrapping a new <see cref="TcpClient" /> that is already connected.</returns>
        public static DLinkDevice Wrap(TcpClient tcpClient, int unitID) {
            // The caller's client is wrapped with the flag set to false, unlike Connect.
            return new DLinkDevice(new TcpTerminalDevice(tcpClient, false), unitID);
        }

        /// <summary>
        /// Creates a new read/write-capable <see cref="DLinkDevice"/> capable of precision-style wakeup sessions and writing
        /// via COM port to modems, using the specified serial port connection.
        /// </summary>
        /// <param name="serialPort">The serial requestPort to use (which must already be open).</param>
        /// <param name="unitID">The unit identifier of the device to communicate with.</param>
        /// <returns>A <see cref="DLinkDevice"/> wrapping the given <see cref="SerialPort" />.</returns>
        public static DLinkDevice Wrap(SerialPort serialPort, int unitID) {
            // Nothing here opens the port; it must already be open.
            return new DLinkDevice(new SerialTerminalDevice(serialPort), unitID);
        }

        #endregion

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose() {
            // The terminal is disposed for devices made by Connect and for those made by Wrap.
            this._terminal.Dispose();
            logger.Debug("Disposed; underlying instance released.");
        }

        #endregion
    }
}
