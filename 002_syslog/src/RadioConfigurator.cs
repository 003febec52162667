using System.Linq;
using System.Net.NetworkInformation;
using JALVATRA.RadioTools.Devices.v2.Impl;

/// <summary>
/// Provider for radios set up by commands over SSH and values over SNMP (a template's commands,
/// see DeviceTaskBase); it reads the radio's serial number, which the server knows its template by.
/// </summary>
internal class RadioConfigurator : DeviceTaskBase
{
    /// <summary>The radio's chassis serial number, read over SNMP.</summary>
    public override string GetDisplayName()
    {
        return GetSnmpDevice().Get(OidStrings.MprChassisSerialNumber).ToString();
    }

    /// <summary>
    /// Gives the radio the address (prefix length, network and gateway as the template has them)
    /// and returns the running configuration it answers with.
    /// </summary>
    public string FetchRunningConfig(string address, int mask, string network, string gateway)
    {
        try
        {
            OnStarting();
            RunShellCommand("ip address " + address + " " + SubnetMath.MaskFromPrefixLength(mask) + " " + gateway);
            return RunSshCommand("show running-config");
        }
        finally
        {
            OnFinished();
        }
    }

    /// <summary>The names of this computer's network interfaces.</summary>
    public string[] GetNetworkInterfaces()
    {
        return NetworkInterface.GetAllNetworkInterfaces().Select(i => i.Name).ToArray();
    }
}
