namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// Kinds of metric the reports' special filters look for.
    /// </summary>
    public enum DeviceMetricType
    {
        Other = 0,
        NarrowbandFrequency = 1
    }
}
