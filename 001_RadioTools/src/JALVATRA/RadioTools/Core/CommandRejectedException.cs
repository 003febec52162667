using System;

namespace JALVATRA.RadioTools.Core {
    /// <summary>
    /// A D-Link request answered with a failure message; carries the data of that answer.
    /// </summary>
    public class CommandRejectedException : Exception {
        public CommandRejectedException(string hexData)
            : base("The device rejected the command (" + hexData + ").") {
            HexData = hexData;
        }

        public string HexData { get; private set; }
    }
}
