sealed class FourFieldRecord : PluginDescriptor
{
    /// <summary>
    /// Passes all four values to the base constructor in the same order.
    /// </summary>
    public FourFieldRecord(string first, string second, string third, string fourth) : base(first, second, third, fourth)
    {
    }

    /// <summary>
    /// The log queue key: the plug-in's assembly name, under which SyslogReceiver enqueues the
    /// parsed lines.
    /// </summary>
    public string GetKey()
    {
        return GetAssemblyName();
    }
}
