namespace JALVATRA.RadioTools.Devices
{
    /// <summary>
    /// Tells whether a metric stands alone or belongs to a table column.
    /// </summary>
    public enum MetricAffiliationType
    {
        Standalone = 0,
        TableColumn = 1,
        /// <summary>
        /// Stored in the device's inventory record at its delimited column.
        /// </summary>
        InventoryRecord = 2
    }
}
