using System;
using System.Linq;

namespace JALVATRA.RadioTools.Core.DLink {
    /// <summary>
    ///   Represents an instance of a D-Link message exchange.
    /// </summary>
    public class DLinkMessage {
        #region DLink Message Format
        // [type][length][address][data][checksum]
        // type: 1 byte
        // length: 2 bytes
        // address: 2 bytes
        // data: <length> bytes
        // checksum: 1 byte
        // "P" - Request a value be set at the addressed register (Process PUT).When this request is acknowledged, either an "R" or "X"
        // response message will be received.
        // "G" - Receive what value is held at the addressed register(Process GET).When this request is acknowledged, either an "R"
        // or "X" response message will be received.
        // "R" - Response from a "P" request. (Success)
        // "X" - Response from a "P" request. (Failure, why?)
        // "S" - Event driven responses. (Signal)
        // ref: "DLinkCMD_Readme_HD053101[1]_Rev3_.txt" (on device install cd)
        // ref: "D-Link User Call Command Guide 070521.pdf"
        #endregion

        #region Constants

        /// <summary>
        /// The message is a GET command.
        /// </summary>
        public const string TYPE_GET = "G";

        /// <summary>
        /// The message is a PUT command.
        /// </summary>
        public const string TYPE_PUT = "P";

        /// <summary>
        /// The message is a Success response.
        /// </summary>
        public const string TYPE_SUCCESS = "R";

        /// <summary>
        /// The message is a Failure response.
        /// </summary>
        public const string TYPE_FAILURE = "X";

        /// <summary>
        /// The message is a Signal.
        /// </summary>
        public const string TYPE_SIGNAL = "S";

        #endregion

        #region Fields

        /// <summary>
        /// These two fixed characters end every message built here. No value is computed from the
        /// content.
        /// </summary>
        private static readonly string CheckSum = "OK"; // Meant to be a checksum for the message, though as there is no way of altering the value it's completely useless.

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DLinkMessage"/> class.
        /// </summary>
        /// <param name="msgType">Type of the message.</param>
        /// <param name="unitAddress">The unit address.</param>
        /// <param name="register">The register.</param>
        /// <param name="payload">The payload (data).</param>
        /// <param name="isActive">if set to <c>true</c> [is active].</param>
        private DLinkMessage(string msgType, int unitAddress, int register, string payload, bool isActive) {
            // The type is stored uppercased, so an inactive lowercase reply still compares equal
            // to the TYPE_ constants. The original case survives only in IsActive.
            this.MessageType = msgType.ToUpperInvariant();
            this.UnitID = unitAddress;
            this.Register = register;
            this.HexData = payload;
            this.IsActive = isActive;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the message.
        /// </summary>
        /// <value>The type of the message. This value is one of the TYPE_* constants defined in this <see cref="DLinkMessage" /> class.</value>
        public string MessageType { get; private set; }

        /// <summary>
        /// Gets the unit address.
        /// </summary>
        /// <value>The unit address.</value>
        public int UnitID { get; private set; }

        /// <summary>
        /// Gets the register.
        /// </summary>
        /// <value>The register.</value>
        public int Register { get; private set; }

        /// <summary>
        /// Gets the hex data.
        /// </summary>
        /// <value>The data in hex format.</value>
        public string HexData { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
        public bool IsActive { get; private set; }

        #endregion

        #region Methods

        #region Static helper methods

        /// <summary>
        /// Parses raw D-Link data and returns it as a <see cref="DLinkMessage"/>.
        /// </summary>
        /// <param name="rawData">The raw data to parse.</param>
        /// <remarks>The throwExceptions parameter of the Read method is true.</remarks>
        public static DLinkMessage Parse(string rawData) {
            return Parse(rawData, true);
        }

        /// <summary>
        /// Parses raw D-Link data and returns it as a <see cref="DLinkMessage" />.
        /// </summary>
        /// <param name="rawData">The raw data to parse.</param>
        /// <param name="throwExceptions">if set to <c>true</c> throw exceptions if invalid data is received from the radio.</param>
        /// <returns>
        ///   <see cref="DLinkMessage" /> if <paramref name="rawData">the raw data</paramref> was valid; otherwise <c>null</c>.
        /// </returns>
        /// <exception cref="T:System.ArgumentException">
        ///   If the requestPort does not have the start
        ///   or end bytes (see "DLinkCMD_Readme_HD053101[1]_Rev3_.txt" in the application directory for documention on the struct
        ///   format). <br />-or-<br />If the unit address cannot be parsed from the message. <br />-or-<br />If the register cannot be parsed from the message.
        /// </exception>
        public static DLinkMessage Parse(string rawData, bool throwExceptions) {
            // [type][length][address][data][checksum]
            rawData = rawData.Trim();

            // Nine characters hold type (1), length (2), unit address (4) and a two-digit
            // register. "G03000161" is the shortest accepted form: unit 0x0001, register 0x61,
            // empty data.
            if (rawData.Length < 9) {
                if (throwExceptions) {
                    throw new ArgumentException("Invalid data received from radio.");
                }

                return null;
            }

            string type = rawData[0].ToString();

            // The type letter is matched case-insensitively, so lowercase inactive messages pass.
            if (!new string[] {TYPE_GET, TYPE_PUT, TYPE_SUCCESS, TYPE_FAILURE, TYPE_SIGNAL}.Contains(type, StringComparer.OrdinalIgnoreCase)) {
                if (throwExceptions) {
                    throw new ArgumentException(@"Unknown message type received. Only signal, get, success, and a failure types allowed.");
                }

                return null;
            }

            int length, register;
            // An '8' at position 7 marks a four-character register whose first digit is the
            // prefix. The prefix is skipped and the next three digits are the register, so "8936"
            // gives 0x936. Without at least 11 characters, the two-digit form is read.
            bool alt = rawData[7] == '8' && rawData.Length >= 11;
            try {
                // length takes characters 3 to 6, the field that CreateMessage fills with the unit
                // address, and it is stored as UnitID.
                length = Convert.ToInt32(rawData.Substring(3, 4), 16);
                register = Convert.ToInt32(rawData.Substring(alt ? 8 : 7, alt ? 3 : 2), 16);
            } catch (FormatException) when (!throwExceptions) {
                return null;
            }

            // Get the position of the data hex chars
            int split = alt ? 11 : 9;

            // Parse the data bytes or set to an empty string
            string data = rawData.Length > split ? rawData.Substring(split) : string.Empty;

            // An uppercase type letter marks an active message, matching how CreateMessage sets
            // the case.
            return new DLinkMessage(type, length, register, data, type.ToUpperInvariant() == type);
        }

        /// <summary>
        /// Create a PUT call for the given unit address and register number.
        /// By default this method creates an "active" put request.
        /// </summary>
        /// <param name="hexUnitAddress">The hex unit address to call.</param>
        /// <param name="hexRegister">The hex register address to use.</param>
        /// <param name="hexData">The data to set the register to.</param>
        /// <returns>A valid D-Link call.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="hexUnitAddress"/> is <c>null</c>.
        /// -or-
        /// <paramref name="hexRegister"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="T:System.ArgumentException"><paramref name="hexUnitAddress"/> must be 2 bytes (4 hex chars).
        /// -or-
        /// <paramref name="hexRegister" /> must be either 1 or 2 bytes (2 or 4 hex chars).
        /// </exception>
        public static string CreatePut(string hexUnitAddress, string hexRegister, string hexData) {
            return CreatePut(hexUnitAddress, hexRegister, hexData, true);
        }

        /// <summary>
        /// Create a PUT call for the given unit address and register number.
        /// </summary>
        /// <param name="hexUnitAddress">The hex unit address to call.</param>
        /// <param name="hexRegister">The hex register address to use.</param>
        /// <param name="hexData">The data to set the register to.</param>
        /// <param name="isActive">if set to <c>true</c> [is active].</param>
        /// <returns>
        ///   A valid D-Link call.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="hexUnitAddress"/> is <c>null</c>.
        /// -or-
        /// <paramref name="hexRegister"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="T:System.ArgumentException"><paramref name="hexUnitAddress"/> must be 2 bytes (4 hex chars).
        /// -or-
        /// <paramref name="hexRegister" /> must be either 1 or 2 bytes (2 or 4 hex chars).
        /// </exception>
        public static string CreatePut(string hexUnitAddress, string hexRegister, string hexData, bool isActive) {
            if (hexUnitAddress == null) {
                throw new ArgumentNullException(nameof(hexUnitAddress));
            }

            if (hexRegister == null) {
                throw new ArgumentNullException(nameof(hexRegister));
            }

            // The int overloads format with X4, which is a minimum width. Unit IDs above 0xFFFF
            // give five or more digits and fail here.
            if (hexUnitAddress.Length != 4) {
                throw new ArgumentException("Unit address must be 2 bytes (as 4 hex chars).");
            }

            // Lengths 0, 2 and 4 pass, so an empty register is accepted.
            if (hexRegister.Length % 2 == 1 || hexRegister.Length > 4) {
                throw new ArgumentException("Register number can be either 1 or 2 bytes (as 2 or 4 hex chars).");
            }

            // hexData is not checked here. An odd length fails in CreateMessage, and a null value
            // concatenates as empty.
            return CreatePutMessage(hexUnitAddress + hexRegister + hexData, isActive);
        }

        /// <summary>
        /// Create a PUT call for the given unit address and register number.
        /// </summary>
        /// <param name="unitAddress">The unit address to call.</param>
        /// <param name="register">The register to use.</param>
        /// <param name="hexData">The data to set the register to.</param>
        /// <returns>
        ///   A valid D-Link call.
        /// </returns>
        public static string CreatePut(int unitAddress, int register, string hexData) {
            return CreatePut(unitAddress, register, hexData, true);
        }

        /// <summary>
        /// Create a PUT call for the given unit address and register number.
        /// </summary>
        /// <param name="unitAddress">The unit address to call.</param>
        /// <param name="register">The register to use.</param>
        /// <param name="hexData">The data to set the register to.</param>
        /// <param name="isActive">if set to <c>true</c> [is active].</param>
        /// <returns>
        ///   A valid D-Link call.
        /// </returns>
        public static string CreatePut(int unitAddress, int register, string hexData, bool isActive) {
            // Create hex unit address/register.
            string hexUnitAddress = unitAddress.ToString("X4");
            // The register is formatted without padding: 0x7 gives "7", 0x61 gives "61", 0x936
            // gives "936" and 0x1234 gives "1234". Values above 0xFFFF give five digits and fail
            // the length check.
            string hexRegister = register.ToString("X");

            // Pad to a whole byte if only one hex char
            if (hexRegister.Length == 1) {
                hexRegister = hexRegister.PadLeft(2, '0');
            }

            // Add leading '8' to register number if needed.
            if (hexRegister.Length == 3) {
                // The string is exactly three long here, so PadLeft adds a single 8: "936" becomes
                // "8936".
                hexRegister = hexRegister.PadLeft(4, '8');
            }

            // Create command string.
            return CreatePut(hexUnitAddress, hexRegister, hexData, isActive);
        }

        /// <summary>
        /// Create a GET call for the given unit address and register number and returns it as a string.
        /// By default this method creates an "active" get request.
        /// </summary>
        /// <param name="hexUnitAddress">The hex unit address to call.</param>
        /// <param name="hexRegister">The hex register address to use.</param>
        /// <returns>
        ///   A valid D-Link call.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="hexUnitAddress"/> is <c>null</c>.
        /// -or-
        /// <paramref name="hexRegister"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="T:System.ArgumentException"><paramref name="hexUnitAddress"/> must be 2 bytes (4 hex chars).
        /// -or-
        /// <paramref name="hexRegister" /> must be either 1 or 2 bytes (2 or 4 hex chars).
        /// </exception>
        public static string CreateGet(string hexUnitAddress, string hexRegister) {
            return CreateGet(hexUnitAddress, hexRegister, true);
        }

        /// <summary>
        /// Create a GET call for the given unit address and register number and returns it as a string.
        /// </summary>
        ///<param name="hexUnitAddress">The hex unit address to call.</param>
        ///<param name="hexRegister">The hex register address to use.</param>
        ///<param name="isActive">if set to <c>true</c> [is active].</param>
        /// <returns>
        ///   A valid D-Link call.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="hexUnitAddress"/> is <c>null</c>.
        /// -or-
        /// <paramref name="hexRegister"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="T:System.ArgumentException"><paramref name="hexUnitAddress"/> must be 2 bytes (4 hex chars).
        /// -or-
        /// <paramref name="hexRegister" /> must be either 1 or 2 bytes (2 or 4 hex chars).
        /// </exception>
        public static string CreateGet(string hexUnitAddress, string hexRegister, bool isActive) {
            // The checks are the same as in CreatePut.
            if (hexUnitAddress == null) {
                throw new ArgumentNullException(nameof(hexUnitAddress));
            }

            if (hexRegister == null) {
                throw new ArgumentNullException(nameof(hexRegister));
            }

            if (hexUnitAddress.Length != 4) {
                throw new ArgumentException("Unit address must be 2 bytes (as 4 hex chars).");
            }

            if (hexRegister.Length % 2 == 1 || hexRegister.Length > 4) {
                throw new ArgumentException("Register number can be either 1 or 2 bytes (as 2 or 4 hex chars).");
            }

            // A GET carries no data, so the payload is only the unit address and register, for
            // example "000161".
            return CreateGetMessage(hexUnitAddress + hexRegister, isActive);
        }

        /// <summary>
        /// Create a GET call for the given unit address and register number and returns it as a string.
        /// By default this method creates an "active" get request.
        /// </summary>
        /// <param name="unitAddress">The unit address to call.</param>
        /// <param name="register">The register to use.</param>
        /// <returns>
        ///   A valid D-Link call.
        /// </returns>
        public static string CreateGet(int unitAddress, int register) {
            return CreateGet(unitAddress, register, true);
        }

        /// <summary>
        /// Create a GET call for the given unit address and register number and returns it as a string.
        /// </summary>
        /// <param name="unitAddress">The unit address to call.</param>
        /// <param name="register">The register to use.</param>
        /// <param name="isActive">if set to <c>true</c> [is active].</param>
        /// <returns>
        ///   A valid D-Link call.
        /// </returns>
        public static string CreateGet(int unitAddress, int register, bool isActive) {
            // Create hex unit address/register.
            string hexUnitAddress = unitAddress.ToString("X4");
            // The register formatting is the same as in CreatePut: 0x7 becomes "07" and 0x936
            // becomes "8936".
            string hexRegister = register.ToString("X");

            // Pad to a whole byte if only one hex char
            if (hexRegister.Length == 1) {
                hexRegister = hexRegister.PadLeft(2, '0');
            }

            // Add leading '8' to register number if needed.
            if (hexRegister.Length == 3) {
                hexRegister = hexRegister.PadLeft(4, '8');
            }

            // Create command string.
            return CreateGet(hexUnitAddress, hexRegister, isActive);
        }

        /// <summary>
        ///   Creates a D-Link GET message from the payload provided.
        /// </summary>
        /// <param name="hexPayload">The hex payload.</param>
        /// <param name="active">
        ///   if set to <c>true</c>, the message will be able to wake a D-Link device from full
        ///   power-down.
        /// </param>
        /// <returns>A valid D-Link call to use to communicate with radio devices.</returns>
        private static String CreateGetMessage(string hexPayload, bool active) {
            return CreateMessage(TYPE_GET, hexPayload, active);
        }

        /// <summary>
        ///   Creates a D-Link PUT message from the payload provided.
        /// </summary>
        /// <param name="hexPayload">The hex payload.</param>
        /// <param name="active">
        ///   if set to <c>true</c>, the message will be able to wake a D-Link device from full
        ///   power-down.
        /// </param>
        /// <returns>A valid D-Link call to use to communicate with radio devices.</returns>
        private static String CreatePutMessage(string hexPayload, bool active) {
            return CreateMessage(TYPE_PUT, hexPayload, active);
        }

        /// <summary>
        /// Creates a D-Link message from the information provided.
        /// </summary>
        /// <param name="mode">The mode of the request.</param>
        /// <param name="hexPayload">The hex payload.</param>
        /// <param name="active">
        ///   if set to <c>true</c>, the message will be able to wake a D-Link device from full
        ///   power-down.
        /// </param>
        /// <returns>A valid D-Link call to use to communicate with radio devices.</returns>
        private static String CreateMessage(string mode, string hexPayload, bool active) {
            if (mode == null) {
                throw new ArgumentNullException(nameof(mode));
            }

            if (hexPayload == null) {
                throw new ArgumentNullException(nameof(hexPayload));
            }

            if (mode.Length != 1) {
                throw new ArgumentException("Message mode must be a single (1) letter long.");
            }

            // Number of hex chars must be even to be convertible
            // to whole bytes
            if (hexPayload.Length % 2 == 1) {
                throw new ArgumentException("An odd number of hex chars was provided in the payload; only even payloads can be sent via the D-Link protocol.");
            }

            // An active message uses an uppercase letter and an inactive one lowercase. Parse
            // reads this back into IsActive.
            mode = active ? mode.ToUpperInvariant() : mode.ToLowerInvariant();

            // Pad the length to make it 2 chars
            string sLength = (hexPayload.Length / 2).ToString("X").PadLeft(2, '0');

            // The length field counts payload bytes. "0001" + "61" + "0004" is 10 characters, or 5
            // bytes, giving "P050001610004OK". Payloads over 255 bytes give three or more length
            // digits and shift every later field.
            return mode + sLength + hexPayload + CheckSum;
        }

        #endregion

        #endregion
    }
}
