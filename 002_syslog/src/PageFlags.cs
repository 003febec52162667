using System;

/// <summary>
/// Extras a device page carries; ETH_RI adds the Ethernet relay interface control.
/// </summary>
[Flags]
public enum PageFlags
{
    None = 0,
    ETH_RI = 1
}
