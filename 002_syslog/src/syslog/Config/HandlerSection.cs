using System.Configuration;

namespace syslog.Config {
    /// <summary>
    /// Configuration section that holds the handler list read from the application config file.
    /// </summary>
    public sealed class HandlerSection : ConfigurationSection {
        /// <summary>
        /// Creates a new instance of the HandlerSection class.
        /// </summary>
        public HandlerSection() {
        }

        /// <summary>
        /// Gets the collection that contains the list
        /// of registered handlers.
        /// </summary>
        [ConfigurationCollection(typeof(ConfigElementCollection),
            AddItemName = "add", ClearItemsName = "clear",
            RemoveItemName = "handlerSection")]
        [ConfigurationProperty("handlers", IsDefaultCollection=false)]
        public ConfigElementCollection Handlers {
            get {
                // IsDefaultCollection is false, so entries must sit inside a handlers element,
                // using add and clear.
                return this["handlers"] as ConfigElementCollection;
            }
        }
    }
}
