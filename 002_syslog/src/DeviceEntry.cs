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
    public string GetDisplayName() { return displayName; }
    public void SetDisplayName(string value) { displayName = value; }
    public void SetConnection(ConnectionProperties value) { connection = value; }
    public void SetAddressSettings(AddressSettings value) { addressSettings = value; }
    public void SetDevice(GenericDevice value) { device = value; }
    public void SetController(DeviceController value) { controller = value; }

    public ConnectionProperties GetConnection() { return connection; }
    public AddressSettings GetAddressSettings() { return addressSettings; }
    public GenericDevice GetDevice() { return device; }
    public DeviceController GetController() { return controller; }

    /// <summary>The stored radio's id.</summary>
    public string GetDeviceId() { return deviceId; }
    public void SetDeviceId(string value) { deviceId = value; }

    /// <summary>The stored radio's model.</summary>
    public string GetDeviceModel() { return deviceModel; }
    public void SetDeviceModel(string value) { deviceModel = value; }

    /// <summary>The stored radio's name.</summary>
    public string GetDeviceName() { return deviceName; }
    public void SetDeviceName(string value) { deviceName = value; }

    /// <summary>The stored radio's serial number.</summary>
    public string GetSerialNumber() { return serialNumber; }
    public void SetSerialNumber(string value) { serialNumber = value; }
}
