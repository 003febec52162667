/// <summary>Provider for the devices of the IPv4 free-text entries: the template's commands over SSH and SNMP.</summary>
internal sealed class ItemEditor : DeviceTaskBase
{
}
