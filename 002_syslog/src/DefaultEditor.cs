/// <summary>Provider for the devices of the time-selection controls: the template's commands over SSH and SNMP.</summary>
internal sealed class DefaultEditor : DeviceTaskBase
{
}
