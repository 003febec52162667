/*
 * Holds creator metadata whose defaults are filled in when an instance is created. Every property
 * can be overwritten afterwards.
 */
using System;
using System.Reflection;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Predicates;
internal sealed class ProductInfo {
    private string creator = StringTable.ToOid(199472741);
    /// <summary>
    /// The version string comes from the entry assembly's name and is null when that name carries
    /// no version.
    /// </summary>
    private string creatorVersion = Assembly.GetEntryAssembly().GetName().Version?.ToString();
    /// <summary>
    /// The timestamp is taken in UTC at construction, not when the object is later read.
    /// </summary>
    private Nullable<DateTime> modified = DateTime.UtcNow;
    public ProductInfo()
    {
    }
    
    public string Creator
    {
      get { return this.creator; }
      set { this.creator = value; }
    }
    
    public string CreatorVersion
    {
      get { return this.creatorVersion; }
      set { this.creatorVersion = value; }
    }
    
    public Nullable<DateTime> Modified
    {
      get { return this.modified; }
      set { this.modified = value; }
    }
}
