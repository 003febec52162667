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

    public bool cbv() { return used; }
    public void cbv(bool value) { used = value; }

    public string jjj() { return ipAddress; }
    public void cbv(string value) { ipAddress = value; }

    public int jjk() { return timeout; }
    public void cbv(int value) { timeout = value; }

    /// <summary>The number of tries.</summary>
    public int cbw() { return retryCount; }
    public void cbw(int value) { retryCount = value; }
}
