using System.Collections.Generic;

namespace JALVATRA.RadioTools.Core.DLink {
    /// <summary>
    ///   Provides a list of users' known DLink register addresses.
    ///   Registers can be accessed by based/converted to their integer
    ///   values or accessed by their property name.
    ///   See DLinkCMD_Readme_HD053101[1]_Rev3_.txt in the application output directory.
    /// </summary>
    public static class DLinkRegisters {
        #region Hardware registers

        /// <summary>
        /// [2 Bytes] Sleep setting length; max of 65535 x 1/10 second or 6550 seconds or 109.1683 minutes.
        /// </summary>
        public const int Wakeup = 112;

        /// <summary>
        /// [2 Bytes] Supply voltage.
        /// </summary>
        public const int Voltage = 0x61;

        /// <summary>
        ///   [2 Bytes] Supply voltage (TransNETs).
        /// </summary>
        public const int Voltage_TransNETs = 0x510;

        /// <summary>
        /// [2 Bytes] SNR.
        /// </summary>
        public const int SNR = 0x63;

        /// <summary>
        /// [2 Bytes] RSSI strength (It's the last packet's RSSI value that gets denied to this register. [higher = better RF level]).
        /// </summary>
        public const int RSSI = 0x64;

        /// <summary>
        /// [2 Bytes] Radio type.
        /// </summary>
        public const int RadioType = 0x66;

        /// <summary>
        /// [3 Bytes/16 Characters] Serial number.
        /// </summary>
        public const int SerialNumber = 0x68;

        /// <summary>
        /// [30 Bytes/60 Characters] Custom data.
        /// </summary>
        public const int OwnerInfo = 0x160;

        #endregion

        #region Firmware-based registers

        /// <summary>
        /// [2 Bytes] Radio mode/SCT (0x0100 - SCT mode enable, 0x0200 - disable polling mode)
        /// </summary>
        public const int RadioMode = 0x4EE;

        /// <summary>
        /// [2 Bytes] Radio mode/Smart Data (0x00 - Disabled, 0x01 - SCT mode, 0x02 - Scanning AP Spec)
        /// </summary>
        /// <remarks>Used by 2330-04-00-05-5M50-400B fw1.0.0.7 and presumably others</remarks>
        public const int RadioMode_SD = 0x9B1;

        /// <summary>
        /// [1 Byte] Seamless wakeup type? (0x00=Seamless, 0x01=Timer-Based, 0xFF=None
        /// </summary>
        public const int SeamlessSetting = 0x133;

        /// <summary>
        /// [2 Bytes] Seamless wakeup timer in seconds (If the above value is 1, this is the wakeup period) This is mod 60, so if
        /// the value is 60 the modem is not put into timer-based wakeup mode.
        /// </summary>
        public const int SeamlessTimer = 0x134;

        /// <summary>
        /// [4 Bytes] IP address.
        /// </summary>
        public const int XADDR = 0x4F0;

        /// <summary>
        /// [4 Bytes] IP subnet mask.
        /// </summary>
        public const int XMAP = 0x4F8;

        /// <summary>
        /// [2 Bytes] XMODEM function baud rate selection (0 will disable the XMODEM function).
        /// </summary>
        public const int XPRI = 0x4F9;

        /// <summary>
        /// [2 Bytes] Function buffer.
        /// </summary>
        public const int FuncBuffer = 0x7C;

        /// <summary>
        /// [2 Bytes] Function command.
        /// </summary>
        public const int FuncCommand = 0x7B;

        /// <summary>
        /// [2 Bytes] D-Link unit ID.
        /// </summary>
        public const int UnitID = 0x936;

        /// <summary>
        /// [2 Bytes] Smart Data device type
        /// </summary>
        public const int SDMACDeviceType = 0x9C0;

        /// <summary>
        /// [4 Bytes/8 Characters] Smart Data routing table, per-device-macaddress. Read-Only. 
        /// </summary>
        public const int SDMACRoute = 0x9C6;

        #endregion

        /// <summary>
        /// Keys are written in decimal while the constants above are mostly hex: 2358 is 0x936
        /// (UnitID), 1262 is 0x4EE (RadioMode) and 112 is Wakeup (0x70). The initializer calls Add,
        /// so a duplicate key makes the class fail to initialise on first use.
        /// </summary>
        private static Dictionary<int, string> registerMap = new Dictionary<int, string>() {
            { 112, "Wakeup" },
            { 101, "Battery voltage (TransNets)" },
            { 102, "Radio type" },
            { 103, "D-Link ID" },
            { 104, "Serial number" },
            { 105, "Modem type" },
            { 106, "Register 106" },
            { 107, "Register 107" },
            { 108, "Register 108" },
            { 2358, "D-Link unit ID" },
            { 122, "Register 122" },
            { 120, "SCT mode" },
            { 121, "Register 121" },
            { 99, "SNR" },
            { 100, "RSSI" },
            { 98, "Register 98" },
            { 97, "Supply voltage" },
            { 1296, "Supply voltage" },
            { 92, "Polling mode" },
            { 50, "Polling mode registered" },
            { 51, "Polling mode enable" },
            { 52, "Register 52" },
            { 288, "XMODEM control function" },
            { 289, "Register 289" },
            { 290, "Register 290" },
            { 291, "Register 291" },
            { 292, "Register 292" },
            { 304, "Seamless mode internal timer setting" },
            { 305, "Seamless mode control setting" },
            { 306, "Custom timer-base" },
            { 307, "Seamless setting" },
            { 308, "Seamless timer" },
            { 322, "Register 322" },
            { 323, "Register 323" },
            { 352, "Owner info" },
            { 512, "Register 512" },
            { 1262, "Radio mode" },
            { 2322, "Register 2322" },
            { 2336, "Register 2336" },
            { 2340, "Register 2340" },
            { 2343, "Register 2343" },
            { 2335, "Register 2335" },
            { 2359, "Register 2359" },
            { 1273, "XMODEM baud rate (XPRI)" },
            { 1264, "IP address (XADDR)" },
            { 1272, "IP subnet mask (XMAP)" },
            { 1256, "Register 1256" },
            { 1270, "Register 1270" },
            { 1276, "Register 1276" },
            { 1277, "Register 1277" },
            { 1281, "Register 1281" },
            { 1282, "Register 1282" },
            { 1283, "Register 1283" },
            { 1284, "Register 1284" },
            { 1285, "Register 1285" },
            { 1286, "Register 1286" },
            { 1287, "Register 1287" },
            { 1288, "Register 1288" },
            { 2360, "Register 2360" },
            { 2485, "Register 2485" },
            { 2481, "Radio mode (Smart Data)" },
            { 2497, "Register 2497" },
            { 2503, "Register 2503" },
            { 2365, "Register 2365" },
            { 320, "Register 320" }
        };
 
        /// <summary>
        ///   Gets the register description for the specified register.
        /// </summary>
        /// <param name="registerNum">The register number.</param>
        /// <returns>The register description; or <value>Unknown Register</value> if the register is not known to us.</returns>
        public static string GetRegisterDescription(int registerNum) {
            // The lookup is by integer value, so the notation does not matter: 0x936 finds the
            // 2358 entry.
            if (registerMap.ContainsKey(registerNum)) {
                return registerMap[registerNum];
            }

            // This text is returned for any number not in the map.
            return "Unknown Register";
        }

        /// <summary>
        /// Gets the limited poll registers, which are safe registers to be polled.
        /// Polling others could potentially break D-Link modems.
        /// </summary>
        /// <returns>The list of safe registers.</returns>
        public static List<int> GetLimitedPollRegisters() {
            // A new list is built on every call, so a caller may change it without affecting
            // others. Entries mix named constants with raw hex numbers; compare by value when
            // checking for an entry.
            List<int> list = new List<int>() {
                0x69, // Modem type
                0x65, // Battery voltage (TransNets)
                0x67, // D-Link ID
                0x920,
                0x7A,
                0x79,
                DLinkRegisters.SerialNumber,
                0x5C, // Polling mode, supported register?
                0x937,
                DLinkRegisters.UnitID,
                DLinkRegisters.RadioType,
                0x33, // Set to 1 to enable polling mode
                0x120, // XMODEM Control function
                0x131, // Seamless Mode Control Setting
                0x130, // Seamless Mode Internal Timer Setting
                0x32, // Polling mode registered, dupe?
                0x78, // SCT mode sort of supported? (Is this supported?)
                0x132, // Custom Timer-Base
                DLinkRegisters.XADDR,
                DLinkRegisters.XMAP,
                0x4E8,
                0x4FC,
                DLinkRegisters.Voltage,
                0x91F,
                0x924,
                0x927,
                DLinkRegisters.OwnerInfo,
                0x121,
                DLinkRegisters.XPRI,
                DLinkRegisters.RadioMode,
                0x200,
                0x122,
                DLinkRegisters.SeamlessSetting,
                DLinkRegisters.SeamlessTimer,
                0x6C,
                0x4F6,
                0x62,
                0x123,
                0x912,
                0x938,
                0x9B5,
                0x9C1,
                0x9C7,
                0x93D,
                DLinkRegisters.RadioMode_SD,
                0x140,
                DLinkRegisters.RSSI,
                DLinkRegisters.SNR,
                0x34,
                0x6A,
                0x6B,
                0x124,
                0x143,
                0x142
            };

            return list;
        }
    }
}
