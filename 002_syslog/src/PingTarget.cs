using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// A host that answered PingMonitor: its address (dyw), the answers (dyx) to the pings sent (jnv),
/// the last round-trip time in ms (jnx), its state (jny: 0 once it stops answering, else 1 to 6
/// rising with the share of answered pings), whether it answers (joa) and its job (job): the host
/// name, looked up in the background once the host is found.
/// </summary>
public sealed class PingTarget
{
    public delegate void HostJobChangedHandler(PingTarget host);

    public delegate void HostStateChangedHandler(PingTarget host, HostStateArgs args);

    public sealed class HostStateArgs : EventArgs
    {
    }

    private readonly IPAddress address;
    private int sent;
    private int answers;
    private long roundTripTime;
    private bool alive;
    private string jobText = string.Empty;
    private HostJobChangedHandler jobChanged;
    private HostStateChangedHandler stateChanged;

    public PingTarget(IPAddress address, int sent, long roundTripTime)
    {
        this.address = address;
        this.sent = sent;
        this.roundTripTime = roundTripTime;
        answers = 1;
        alive = true;
        ThreadPool.QueueUserWorkItem(state => ResolveName());
    }

    public IPAddress dyw() => address;

    public int dyx() => answers;

    public int jnv() => sent;

    public long jnx() => roundTripTime;

    public int jny() => alive ? 1 + 5 * answers / sent : 0;

    public bool joa() => alive;

    /// <summary>True while no answer is on record, so there are no figures to show.</summary>
    public bool dyy() => answers == 0;

    public string job() => jobText;

    public void dyw(HostJobChangedHandler handler) => jobChanged += handler;

    public void dyx(HostJobChangedHandler handler) => jobChanged -= handler;

    public void dyw(HostStateChangedHandler handler) => stateChanged += handler;

    public void dyx(HostStateChangedHandler handler) => stateChanged -= handler;

    public override bool Equals(object obj) => obj is PingTarget other && address.Equals(other.address);

    public override int GetHashCode() => address.GetHashCode();

    /// <summary>Counts another probe of this host: the pings it took and whether one was answered.</summary>
    internal void Probed(int pings, bool answered, long time)
    {
        sent += pings;
        alive = answered;
        if (answered)
        {
            answers++;
            roundTripTime = time;
        }
        stateChanged?.Invoke(this, new HostStateArgs());
    }

    private void ResolveName()
    {
        try
        {
            jobText = Dns.GetHostEntry(address).HostName;
        }
        catch (SocketException)
        {
            jobText = address.ToString();
        }
        jobChanged?.Invoke(this);
    }
}
