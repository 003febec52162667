using System;
using System.Collections.Generic;

namespace syslog {
    /// <summary>
    /// Provides the interface for remoting calls triggered by the server.
    /// </summary>
    public class ClientMethods : MarshalByRefObject, IMessageNotifier {
        /// <summary>
        /// Signals that a new message has been received.
        /// </summary>
        private static SyslogHandler messageHandled;

        /// <summary>
        /// Creates a new instance of the ClientMethods class.
        /// </summary>
        public ClientMethods() {
        }

        /// <summary>
        /// Publishes the combined delegate without a lock. If another thread swapped the field in
        /// between, CompareExchange returns that newer value and the loop retries with it.
        /// </summary>
        private static void AddHandler(SyslogHandler handler) {
            SyslogHandler current = messageHandled;
            SyslogHandler previous;
            do {
                previous = current;
                SyslogHandler combined = (SyslogHandler)Delegate.Combine(previous, handler);
                current = System.Threading.Interlocked.CompareExchange(ref messageHandled, combined, previous);
            } while ((object)current != (object)previous);
        }

        /// <summary>
        /// Same retry loop as AddHandler. Removing a handler that is not in the list leaves the
        /// list unchanged.
        /// </summary>
        private static void RemoveHandler(SyslogHandler handler) {
            SyslogHandler current = messageHandled;
            SyslogHandler previous;
            do {
                previous = current;
                SyslogHandler remaining = (SyslogHandler)Delegate.Remove(previous, handler);
                current = System.Threading.Interlocked.CompareExchange(ref messageHandled, remaining, previous);
            } while ((object)current != (object)previous);
        }

        /// <summary>
        /// Adds or removes a receiver for the MessageHandled event.
        /// </summary>
        public event SyslogHandler MessageHandled {
            // Handlers live in a static field, so every ClientMethods instance shares one list.
            add {
                AddHandler(value);
            }
            remove {
                RemoveHandler(value);
            }
        }

        /// <summary>
        /// Signals that a new message has been received.
        /// </summary>
        /// <param name="message">The new message.</param>
        public static void FireNewMessageReceived(SyslogMessage message) {
            // Each handler in the invocation list is called on its own, so a throwing handler does not stop the others.
            // A handler that raises RemotingException is removed, and any other exception is logged as a warning.
            SyslogHandler handlers = messageHandled;
            if (handlers != null) {
                foreach (SyslogHandler handler in handlers.GetInvocationList()) {
                    try {
                        handler(message);
                    }
                    catch (System.Runtime.Remoting.RemotingException) {
                        RemoveHandler(handler);
                    }
                    catch (System.Exception e) {
                        EventLogWriter.dqq("Server logging error on '" + e.Message,
                            System.Diagnostics.EventLogEntryType.Warning);
                    }
                }
            }
        }
    }
}
