namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// The network an IP address metric's address belongs to.
    /// </summary>
    public sealed class IpAssociation
    {
        /// <summary>The network mask, e.g. 255.255.255.0.</summary>
        public string AssociationMask { get; set; }
    }
}
