namespace JALVATRA.RadioTools.Devices.Storage
{
    /// <summary>
    /// Provides context for loading a device from a <see cref="IDeviceStorage"/>.
    /// </summary>
    public class DeviceLoadRequest
    {
        private string deviceId;
        /// <summary>
        /// Scope defaults to loading the device alone.
        /// </summary>
        private LoadScope scope = Storage.LoadScope.Device;


        /// <summary>
        /// Gets or sets the ID of the device being loaded.
        /// </summary>
        public string DeviceId
        {
            // The ID is not validated here, so it may be null.
            get { return deviceId; }
            set { deviceId = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="LoadScope"/> of the device to load.
        /// </summary>
        public LoadScope Scope
        {
            get { return scope; }
            set { scope = value; }
        }
    }
}
