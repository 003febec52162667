using System;

namespace JALVATRA.RadioTools.Core {
    /// <summary>
    /// DLinkDevice throws this when a reply contains the user-interrupt text. WakeupPrecise catches
    /// it and sends its exit sequence.
    /// </summary>
    public class InteractiveModeException : Exception {
        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="InteractiveModeException" /> class.
        /// </summary>
        public InteractiveModeException()
            : base("Device is in interactive mode.") {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="InteractiveModeException" /> class.
        /// </summary>
        /// <param name="message">
        ///   The message that describes the error.
        /// </param>
        public InteractiveModeException(string message)
            : base(message) {
        }

        #endregion
    }
}
