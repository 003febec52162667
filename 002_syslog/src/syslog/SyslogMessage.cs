using System;

namespace syslog {
    /// <summary>
    /// Encapsulates the message that was transmitted to the syslog
    /// server.
    /// </summary>
    [Serializable]
    public sealed class SyslogMessage {
        // Variable that keep track of instance data.
        private FacilityCode facility;

        private SeverityCode severity;

        private System.DateTime timestamp;

        private string hostname;

        private string message;

        /// <summary>
        /// Creates a new instance of the SyslogMessage class.
        /// </summary>
        /// <param name="priority">Total priority (derived from the
        /// code of the facility and the severity).</param>
        /// <param name="timestamp">Time stamp for the syslog message.</param>
        /// <param name="hostname">Name of the responding host.</param>
        /// <param name="message">Message text</param>
        public SyslogMessage(

            int priority,
            DateTime timestamp,
            string hostname,
            string message
        ) {
            // Retrieve facility and severity code from the priority.
            if (priority > 0) {
                // Priority is facility times 8 plus severity. For example, 165 gives facility 20
                // and severity 5, since integer division already truncates before Math.Floor.
                facility = (FacilityCode)((int)Math.Floor((double)(priority / 8)));
                severity = (SeverityCode)((priority % 8));
            }
            else {
                // A zero or negative priority maps both codes to None.
                facility = FacilityCode.None;
                severity = SeverityCode.None;
            }

            // Initialize instance variables.
            this.timestamp = timestamp;
            this.hostname = hostname;
            this.message = message;
        }

        /// <summary>
        /// Gets the code of the originating facility.
        /// </summary>
        public FacilityCode GetFacility() {
            return facility;
        }

        /// <summary>
        /// Gets the severity code.
        /// </summary>
        public SeverityCode GetSeverity() {
            return severity;
        }

        /// <summary>
        /// Gets the time stamp of the syslog message.
        /// </summary>
        public DateTime GetTimestamp() {
            return timestamp;
        }

        /// <summary>
        /// Gets the hostname.
        /// </summary>
        public string GetHostname() {
            return hostname;
        }

        /// <summary>
        /// Gets the content of the syslog message.
        /// </summary>
        public string GetMessageText() {
            return message;
        }

        /// <summary>
        /// The timestamp is formatted with the current culture, so this text varies by machine
        /// settings.
        /// </summary>
        public override string ToString() {
            return "Fac:" + facility.ToString() + ",Sev:" + severity.ToString() +
                        ",Timestamp:" + timestamp.ToString() + ",Host:" + hostname +
                        ",Mess:" + message;
        }
    }
}
