/*
 * The host opens an IPC remoting channel and exposes syslog.ClientMethods on it as one shared
 * object. Each message passed to the SyslogReceiver handler is forwarded to that class's static
 * FireNewMessageReceived. Start must run before Stop has anything to unregister, and a failure
 * anywhere in Start is only logged as a warning through EventLogWriter.dqq.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

public sealed class IpcServerHost
{
    private IpcChannel channel;


    public IpcServerHost()
    {
    }

    public void Start()
    {
        try
        {
            // One table serves both the sink providers, created after the first entry is set, and
            // the channel, created after three more entries are added.
            var properties = new Hashtable();
            properties[StringTable.bpv(-2109242271)] = StringTable.bpv(-2109242277);

            var ak = new BinaryClientFormatterSinkProvider(properties, null);
            var bvn = new BinaryServerFormatterSinkProvider(properties, null);

            properties[StringTable.bpv(-2109391390)] = StringTable.bpv(-2109235582);

            properties[StringTable.bpv(-2109242188)] = StringTable.bpv(-2109235582);
            properties[StringTable.bpv(-2109242203)] = StringTable.bpv(-2109242209);

            this.channel = new IpcChannel(properties, ak, bvn);
            // Mono's IpcChannel has no IsSecured: set it by name where the runtime has it.
            this.channel.GetType().GetProperty("IsSecured")?.SetValue(this.channel, false, null);

            ChannelServices.RegisterChannel(channel, false);

            // Singleton mode makes all remote calls reach one ClientMethods instance.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(syslog.ClientMethods), StringTable.bpv(-2109235466), WellKnownObjectMode.Singleton);

            // The handler is added only after the channel and the service are registered; if
            // either registration throws, no handler is added.
            SyslogReceiver.AddHandler(new SyslogReceiver.MessageHandler(OnMessageReceived));
        }
        catch (Exception bnm)
        {
            EventLogWriter.dqq(StringTable.bpv(-2109235487) + bnm.Message + Environment.NewLine + StringTable.bpv(-2109235917), EventLogEntryType.Warning);
        }
    }

    private void OnMessageReceived(SyslogMessageEventArgs bhv)
    {
        syslog.ClientMethods.FireNewMessageReceived(bhv.GetMessage());
    }

    public void Stop()
    {
        // channel stays null if Start failed before creating it, and then Stop does nothing; an
        // unregister failure is logged as a warning.
        if (this.channel != null)
        {
            try
            {
                ChannelServices.UnregisterChannel(this.channel);
            }
            catch (Exception ube)
            {
                EventLogWriter.dqq(StringTable.bpv(-2109235960) + ube.Message, EventLogEntryType.Warning);
            }
        }
    }


}
