/*
 * Holds one set of device connection parameters as private fields behind Get/Set method pairs.
 * These cover SNMP credentials and version, a host and port, serial line framing types from
 * System.IO.Ports, and timeout, retry and repetition counts. Each setter stores its value exactly
 * as given, with no range check or conversion. Nothing here opens a connection; the object only
 * carries the values between the code that fills it and the code that reads it.
 */
using System.IO.Ports;
using JALVATRA.RadioTools.Common;

public sealed class ConnectionSettings
{
    private string host;
    private int port;
    private string community;
    private string userName;
    private SnmpVersion snmpVersion;
    private string authPassword;
    private string privacyPassword;
    private string contextName;
    private int baudRate;
    private int dataBits;
    private StopBits stopBits;
    private Parity parity;
    /// <summary>
    /// timeout, readTimeout and writeTimeout are three independent fields; setting one never
    /// changes the others.
    /// </summary>
    private int timeout;
    private int retryCount;
    private int readTimeout;
    private int writeTimeout;
    private int maxRepetitions;

    /// <summary>
    /// Leaves every field at its language default: null strings, zero numbers, and the zero value
    /// of each enum, which for StopBits and Parity is None.
    /// </summary>
    public ConnectionSettings()
    {
    }

    public string GetHost() { return host; }

    public void SetHost(string value) { host = value; }

    public int GetPort() { return port; }

    public void SetPort(int value) { port = value; }

    public string GetCommunity() { return community; }

    public void SetCommunity(string value) { community = value; }

    public string GetUserName() { return userName; }

    public void SetUserName(string value) { userName = value; }

    /// <summary>
    /// The version accessors read and write the snmpVersion field under the shorter names
    /// GetVersion and SetVersion.
    /// </summary>
    public SnmpVersion GetVersion() { return snmpVersion; }

    public void SetVersion(SnmpVersion value) { snmpVersion = value; }

    public string GetAuthPassword() { return authPassword; }

    public void SetAuthPassword(string value) { authPassword = value; }

    public string GetPrivacyPassword() { return privacyPassword; }

    public void SetPrivacyPassword(string value) { privacyPassword = value; }

    public string GetContextName() { return contextName; }

    public void SetContextName(string value) { contextName = value; }

    public int GetBaudRate() { return baudRate; }

    public void SetBaudRate(int value) { baudRate = value; }

    public int GetDataBits() { return dataBits; }

    public void SetDataBits(int value) { dataBits = value; }

    public StopBits GetStopBits() { return stopBits; }

    public void SetStopBits(StopBits value) { stopBits = value; }

    public Parity GetParity() { return parity; }

    public void SetParity(Parity value) { parity = value; }

    public int GetTimeout() { return timeout; }

    public void SetTimeout(int value) { timeout = value; }

    public int GetRetryCount() { return retryCount; }

    public void SetRetryCount(int value) { retryCount = value; }

    public int GetReadTimeout() { return readTimeout; }

    public void SetReadTimeout(int value) { readTimeout = value; }

    public int GetWriteTimeout() { return writeTimeout; }

    public void SetWriteTimeout(int value) { writeTimeout = value; }

    public int GetMaxRepetitions() { return maxRepetitions; }

    public void SetMaxRepetitions(int value) { maxRepetitions = value; }
    
}
