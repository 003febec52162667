/// <summary>
/// Two internal enum values: IpAddress is 0 and SerialNumber is 1.
/// </summary>
enum DeviceIdentifierKind {
    IpAddress = 0,
    SerialNumber = 1,
}
