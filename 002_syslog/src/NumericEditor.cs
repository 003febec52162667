/// <summary>Provider for the devices of the Ethernet-mode selection: the template's commands over SSH and SNMP.</summary>
internal sealed class NumericEditor : DeviceTaskBase
{
}
