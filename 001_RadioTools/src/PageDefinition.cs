using System.Collections.Generic;

/// <summary>
/// One collection of the device collections file: a UI page (text, label, page name, prefix,
/// index) of the listed vendors and device models, and the rules whose SNMP operations fill it.
/// </summary>
internal sealed class PageDefinition
{
    public string Text { get; set; }
    public string Label { get; set; }
    public string Page { get; set; }
    public string Prefix { get; set; }
    public string Index { get; set; }
    public List<PageVendor> Vendors { get; set; }
    public List<PageDevice> Devices { get; set; }
    public RuleList Rules { get; set; }

    internal sealed class RuleList
    {
        public List<RuleDefinition> Items { get; set; }
    }
}

internal sealed class PageVendor
{
    public string Name { get; set; }
}

internal sealed class PageDevice
{
    public string Model { get; set; }
}
