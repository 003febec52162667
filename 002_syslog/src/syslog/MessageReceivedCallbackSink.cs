using System;

namespace syslog {
    /// <summary>
    /// Provides an abstract base class for classes that want to receive
    /// notifications of new messages.
    /// </summary>
    public abstract class MessageReceivedCallbackSink : MarshalByRefObject {

        /// <summary>
        /// Runs once per notification. Exceptions thrown here are logged as warnings and never
        /// reach the caller of FireMessageReceived.
        /// </summary>
        protected abstract void OnMessageReceived(SyslogMessage message);

        /// <summary>
        /// Creates a new instance of the MessageReceivedCallbackSink class.
        /// </summary>
        protected MessageReceivedCallbackSink() {
        }

        /// <summary>
        /// Notifies the object that a new message has been received.
        /// </summary>
        /// <param name="message">Message that was received from the server.</param>
        public void FireMessageReceived(SyslogMessage message) {
            try {
                OnMessageReceived(message);
            }
            catch (Exception e) {
                EventLogWriter.dqq("Server logging error on '" +
                    e.Message, System.Diagnostics.EventLogEntryType.Warning);
            }
        }
    }
}
