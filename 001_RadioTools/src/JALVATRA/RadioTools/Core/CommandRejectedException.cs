using System;

namespace JALVATRA.RadioTools.Core {
    /// <summary>
    /// A command the device answered with a refusal (a D-Link failure message, a shell's "% " line);
    /// carries that answer.
    /// </summary>
    public class CommandRejectedException : Exception {
        public CommandRejectedException(string hexData)
            : base("The device rejected the command (" + hexData + ").") {
            HexData = hexData;
        }

        public string HexData { get; private set; }
    }
}
