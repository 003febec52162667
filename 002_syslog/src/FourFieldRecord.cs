sealed class FourFieldRecord : PluginDescriptor
{
    /// <summary>
    /// Passes all four values to the base constructor in the same order.
    /// </summary>
    public FourFieldRecord(string first, string second, string third, string fourth) : base(first, second, third, fourth)
    {
    }
}
