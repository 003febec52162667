using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Cradlepoint modem connection status.
/// </summary>
internal sealed class StatusValueMapper : ValueMapper
{
    /// <summary>
    /// Keys are the codes as text, so "01" or " 1" is a different key from "1" and matches nothing
    /// here.
    /// </summary>
    public StatusValueMapper() : base(new Dictionary<string, string>
    {
        { "1", "Established" },
        { "2", "Establishing" },
        { "3", "Ready" },
        { "4", "Error" },
        { "5", "Disconnected" },
        { "6", "Disconnecting" },
        { "7", "Suspended" },
        { "8", "Empty" },
        { "9", "Not Configured" },
        { "10", "User Stopped" }
    })
    {
    }
}
