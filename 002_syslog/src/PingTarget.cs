using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// A host that answered PingMonitor: its address (GetAddress), the answers (GetAnswers) to the pings sent (GetSent),
/// the last round-trip time in ms (GetRoundTripTime), its state (GetStateLevel: 0 once it stops answering, else 1 to 6
/// rising with the share of answered pings), whether it answers (IsAlive) and its job (GetHostName): the host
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

    public IPAddress GetAddress() => address;

    public int GetAnswers() => answers;

    public int GetSent() => sent;

    public long GetRoundTripTime() => roundTripTime;

    public int GetStateLevel() => alive ? 1 + 5 * answers / sent : 0;

    public bool IsAlive() => alive;

    /// <summary>True while no answer is on record, so there are no figures to show.</summary>
    public bool HasNoAnswers() => answers == 0;

    public string GetHostName() => jobText;

    public void AddJobChangedHandler(HostJobChangedHandler handler) => jobChanged += handler;

    public void RemoveJobChangedHandler(HostJobChangedHandler handler) => jobChanged -= handler;

    public void AddStateChangedHandler(HostStateChangedHandler handler) => stateChanged += handler;

    public void RemoveStateChangedHandler(HostStateChangedHandler handler) => stateChanged -= handler;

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
