/// <summary>How the provisioning client signs in to the server.</summary>
internal enum AuthScheme
{
    /// <summary>An API key in the X-API-Key header.</summary>
    ApiToken = 0,
    /// <summary>User name and password in HTTP basic authentication.</summary>
    Basic = 1
}
