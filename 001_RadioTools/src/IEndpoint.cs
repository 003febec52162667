/// <summary>
/// Exposes an IP address and a port, both returned as strings.
/// </summary>
internal interface IEndpoint
{
    string GetIpAddress();
    string GetIpPort();
}
