namespace JALVATRA.RadioTools.Devices.Storage
{
    /// <summary>
    /// Provides a context for paginating while listing devices from a storage device.
    /// </summary>
    public class DeviceListRequest
    {
        private readonly int start;
        private readonly int limit;

        public DeviceListRequest(int start, int limit)
        {
            this.start = start;
            this.limit = limit;
        }

        /// <summary>
        /// A limit of -1 together with a start of 0 is the request used when no pagination is
        /// given.
        /// </summary>
        public static DeviceListRequest Default = new DeviceListRequest(0, -1);

        /// <summary>
        /// The zero-based offset of the first device to return.
        /// </summary>
        public int Start
        {
            get { return start; }
        }

        public int Limit
        {
            get { return limit; }
        }
    }
}
