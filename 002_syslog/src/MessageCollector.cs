/// <summary>
/// Collects the messages of the syslog receiver in this process for the viewer (other processes
/// get them from the IPC service, ClientMethods). Start subscribes in the paused state; while
/// running (Resume until Pause or Stop) each message goes on to the handlers registered with
/// AppHost, while paused it is dropped.
/// </summary>
internal sealed class MessageCollector : syslog.MessageReceivedCallbackSink
{
    private volatile bool running;

    private bool started;

    private readonly SyslogReceiver.MessageHandler handler;

    public MessageCollector()
    {
        handler = e => FireMessageReceived(e.GetMessage());
    }

    public void Start()
    {
        if (!started)
        {
            SyslogReceiver.AddHandler(handler);
            started = true;
        }
    }

    public void Stop()
    {
        running = false;
        if (started)
        {
            SyslogReceiver.RemoveHandler(handler);
            started = false;
        }
    }

    public void Pause()
    {
        running = false;
    }

    public void Resume()
    {
        running = true;
    }

    public bool IsRunning()
    {
        return running;
    }

    protected override void OnMessageReceived(syslog.SyslogMessage message)
    {
        if (running)
        {
            AppHost.PublishSyslogMessage(message);
        }
    }
}
