using System;


/// <summary>
/// Provides the interface for objects that parse syslog messages.
/// </summary>
public interface DeviceService {
    /// <summary>
    /// Parses a syslog message.
    /// </summary>
    /// <param name="message">Message that needs to be parsed.</param>
    /// <returns>Array of strings that contains the parsed data.</returns>
    string[] Parse(syslog.SyslogMessage message);
}
