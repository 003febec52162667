/// <summary>
/// The advanced settings of a survey radio: when used, the survey pings this address (with this
/// timeout in milliseconds and this number of tries) before each reading, and reads the radio only
/// when it answers.
/// </summary>
internal sealed class AddressSettings
{
    private bool used;
    private string ipAddress;
    private int timeout;
    private int retryCount;

    public bool IsUsed() { return used; }
    public void SetUsed(bool value) { used = value; }

    public string GetIpAddress() { return ipAddress; }
    public void SetIpAddress(string value) { ipAddress = value; }

    public int GetTimeout() { return timeout; }
    public void SetTimeout(int value) { timeout = value; }

    /// <summary>The number of tries.</summary>
    public int GetRetryCount() { return retryCount; }
    public void SetRetryCount(int value) { retryCount = value; }
}
