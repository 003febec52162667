/*
 * Holds a connection string behind a lock on the instance; both the getter and the setter call
 * Monitor.Pulse while holding it, which wakes one thread, if any, waiting on this object.
 */
using System.Data.SqlClient;

namespace syslog {
    public class DatabaseStorer {

        private string connectionString;

        public DatabaseStorer(string connectionString) {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// Gets or sets the connection string for the database we are
        /// using.
        /// </summary>
        public string ConnectionString {
            get {
                lock (this) {
                    try {
                        return connectionString;
                    }
                    finally {
                        // The finally runs after the value is read and before the lock is
                        // released.
                        System.Threading.Monitor.Pulse(this);
                    }
                }
            }
            set {
                lock (this) {
                    connectionString = value;
                    System.Threading.Monitor.Pulse(this);
                }
            }
        }
    }
}
