namespace JALVATRA.RadioTools.Devices
{
    /// <summary>
    /// Tells whether a metric stands alone or belongs to a table column.
    /// </summary>
    public enum MetricAffiliationType
    {
        Standalone = 0,
        TableColumn = 1
    }
}
