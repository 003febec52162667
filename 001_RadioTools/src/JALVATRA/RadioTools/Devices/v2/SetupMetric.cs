namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// setup modeling metric, this metric will be exposed under UI property setup for the device which manages it
    /// </summary>
    public class SetupMetric : DeviceMetric
    {
        #region constructors
        /// <summary>
        /// This adds nothing beyond the name. The metric's placement under the setup page comes
        /// from attributes where it is declared.
        /// </summary>
        public SetupMetric(string name) : base(name)
        {
        }
        #endregion
    }
}
