/// <summary>
/// The connection methods the survey's device settings offer.
/// </summary>
internal static class DataConstants
{
    public const string ConnectionMethodSerial = "Serial";
    public const string ConnectionMethodNarrowband = "Narrowband";
    public const string ConnectionMethodSnmp = "SNMP";
}
