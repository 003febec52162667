namespace JALVATRA.RadioTools.Devices
{
    /// <summary>
    /// Unknown is zero so a default value means the function is not known.
    /// </summary>
    public enum DeviceFunctionType
    {
        /// <summary>
        /// Identifies the device function Access Point.
        /// </summary>
        AccessPoint = 1,
        /// <summary>
        /// Identifies the device function Remote.
        /// </summary>
        Remote = 2,
        /// <summary>
        /// Identifies the device function unknown.
        /// </summary>
        Unknown = 0
    }
}
