/*
 * Mutable holder for per-connection view settings: device page flags, display mode, a metric
 * filter, a timeout, and a selected and a last index, each with a get/set pair.
 */
using System;

sealed class ConnectionOptions
{
    private PageFlags device;
    private DisplayMode formatter;
    /// <summary>
    /// The filter starts null and returns a nullable bool for each metric.
    /// </summary>
    private Func<DeviceMetricInfo, bool?> filter;
    /// <summary>
    /// The timeout starts at 20, and both indexes start at -1 until they are set.
    /// </summary>
    private int timeout = 20;
    private int selectedIndex = -1;
    public bool Enabled = true;
    private int lastIndex = -1;

    public ConnectionOptions(PageFlags flags)
    {
        SetDevice(flags);
    }

    public ConnectionOptions() : this(default(PageFlags))
    {
    }

    /// <summary>
    /// Shared instance built with default flags; because the class is mutable, changes made through
    /// its setters are seen by every caller that uses Default.
    /// </summary>
    public static readonly ConnectionOptions Default = new ConnectionOptions();

    public PageFlags GetDevice() {
      return device; }

    public void SetDevice(PageFlags flags) {
      device = flags; }

    public int GetTimeout () {
      return timeout; }

    public void SetTimeout (int timeout) {
      this.timeout = timeout; }

    public int GetSelectedIndex () {
      return selectedIndex; }

    public void SetSelectedIndex (int selectedIndex) {
      this.selectedIndex = selectedIndex; }

    public DisplayMode GetFormatter () {
      return formatter; }

    public void SetFormatter (DisplayMode mode) {
      formatter = mode; }

    public int GetLastIndex () {
      return lastIndex; }

    public void SetLastIndex (int lastIndex) {
      this.lastIndex = lastIndex; }

    public Func<DeviceMetricInfo, bool?> GetFilter () {
      return filter; }

    public void SetFilter (Func<DeviceMetricInfo, bool?> filter) {
      this.filter = filter; }
}
