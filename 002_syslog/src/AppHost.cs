/// <summary>
/// The syslog viewer's side of the host: the windows register here for the messages that their
/// MessageCollector passes on while it runs.
/// </summary>
internal static class AppHost
{
    private static SyslogHandler syslogMessage;

    public static void OnSyslogMessage(SyslogHandler handler)
    {
        syslogMessage += handler;
    }

    internal static void PublishSyslogMessage(syslog.SyslogMessage message)
    {
        SyslogHandler handlers = syslogMessage;
        if (handlers != null)
        {
            handlers(message);
        }
    }
}
