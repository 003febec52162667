/*
 * Connection properties that hold only a port name. The name is written as the first of three
 * semicolon-separated fields and read back from that field.
 */
using JALVATRA.RadioTools.Common;

internal sealed class PortConnectionProperties : ConnectionProperties
{
    private string m_PortName;

    public PortConnectionProperties()
    {
        // Serialization
    }

    public PortConnectionProperties(string portName)
    {
        SetPortName(portName);
    }

    public string GetPortName()
    {
        return m_PortName;
    }

    private void SetPortName(string portName)
    {
        m_PortName = portName;
    }

    protected override string InternalSerialize()
    {
        // Example: a port named COM3 serializes to "COM3;;".
        return string.Format("{0};{1};{2}", GetPortName(), string.Empty, string.Empty);
    }

    protected override void InternalDeserialize(string serializedValue)
    {
        string[] members = serializedValue.Split(';');
        // Only the first field is read, so text without a semicolon becomes the whole port name.
        SetPortName(members[0]);
    }
}
