using System.Configuration;

/// <summary>
/// One &lt;add&gt; entry of the syslogConfiguration section's handlers. SyslogReceiver reads the
/// plug-in (IP: assembly, LogPrefix: parser type, LogDir: storer type, LogTag: storer argument),
/// the senders it applies to (LogForwarders) and the hosts their messages are forwarded to
/// (FiltIP); both lists are split on ',' and ';'. An attribute left out reads as null.
/// </summary>
public sealed class HandlerElement : ConfigurationElement {

    [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
    public string Name {
        get { return Get("name"); }
    }

    [ConfigurationProperty("ip")]
    public string IP {
        get { return Get("ip"); }
    }

    [ConfigurationProperty("logPrefix")]
    public string LogPrefix {
        get { return Get("logPrefix"); }
    }

    [ConfigurationProperty("logDir")]
    public string LogDir {
        get { return Get("logDir"); }
    }

    [ConfigurationProperty("logTag")]
    public string LogTag {
        get { return Get("logTag"); }
    }

    [ConfigurationProperty("logForwarders")]
    public string LogForwarders {
        get { return Get("logForwarders"); }
    }

    [ConfigurationProperty("filtIP")]
    public string FiltIP {
        get { return Get("filtIP"); }
    }

    private string Get(string key) {
        string value = (string)this[key];
        return string.IsNullOrEmpty(value) ? null : value;
    }
}
