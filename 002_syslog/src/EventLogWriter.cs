using System.Diagnostics;

/// <summary>
/// Writes the syslog service's own errors and warnings to the application log (NLog), at the
/// level that matches the event log entry type.
/// </summary>
internal static class EventLogWriter
{
    private static readonly NLog.Logger logger = NLog.LogManager.GetLogger("EventLogWriter");

    public static void WriteEntry(string message, EventLogEntryType type)
    {
        logger.Log(type == EventLogEntryType.Error ? NLog.LogLevel.Error
            : type == EventLogEntryType.Warning ? NLog.LogLevel.Warn : NLog.LogLevel.Info, message);
    }

    public static void dqq(string message, EventLogEntryType type)
    {
        WriteEntry(message, type);
    }
}
