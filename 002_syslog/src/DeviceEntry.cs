using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Controllers;

/// <summary>
/// One radio of the GPS survey's device list: its display name, and either its connection (a
/// radio the survey detects) or the id, model, name and serial of a stored radio; the address
/// settings of the advanced page; and, for a replay, the device and controller made for it.
/// </summary>
internal sealed class DeviceEntry
{
    private string displayName;
    private ConnectionProperties connection;
    private AddressSettings addressSettings;
    private string deviceId;
    private string deviceModel;
    private string deviceName;
    private string serialNumber;
    private GenericDevice device;
    private DeviceController controller;

    /// <summary>The name shown in the lists.</summary>
    public string dcm() { return displayName; }
    public void dcm(string value) { displayName = value; }
    public void dcm(ConnectionProperties value) { connection = value; }
    public void dcm(AddressSettings value) { addressSettings = value; }
    public void dcm(GenericDevice value) { device = value; }
    public void dcm(DeviceController value) { controller = value; }

    public ConnectionProperties jmq() { return connection; }
    public AddressSettings jmr() { return addressSettings; }
    public GenericDevice jms() { return device; }
    public DeviceController jmt() { return controller; }

    /// <summary>The stored radio's id.</summary>
    public string dcn() { return deviceId; }
    public void dcn(string value) { deviceId = value; }

    /// <summary>The stored radio's model.</summary>
    public string dco() { return deviceModel; }
    public void dco(string value) { deviceModel = value; }

    /// <summary>The stored radio's name.</summary>
    public string dcp() { return deviceName; }
    public void dcp(string value) { deviceName = value; }

    /// <summary>The stored radio's serial number.</summary>
    public string dcq() { return serialNumber; }
    public void dcq(string value) { serialNumber = value; }
}
