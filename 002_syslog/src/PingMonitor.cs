using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;

/// <summary>
/// Pings every address of a range (Start(IpAddressRange)) on a number of threads, each address up to
/// the retry count until it answers, with the timeout, TTL, don't-fragment flag and packet size
/// set. A host that answers for the first time is reported as found; a host already found is
/// updated, and dropped once it no longer answers. In continuous mode the pass repeats, one
/// timeout apart, until Stop stops it. The handlers run on the scanning threads.
/// </summary>
public sealed class PingMonitor
{
    public delegate void HostFoundHandler(PingMonitor sender, PingTarget host);

    public delegate void MonitorRefreshHandler(PingMonitor sender);

    public delegate void ProgressHandler(PingMonitor sender, IPAddress address, ulong done, ulong total);

    private int threadCount;
    private int retryCount;
    private bool continuous;
    private int timeout;
    private int ttl;
    private bool dontFragment;
    private int packetSize;
    private volatile bool running;
    private volatile bool stopping;
    private volatile bool closing;
    private readonly List<PingTarget> hosts = new List<PingTarget>();
    private readonly ManualResetEvent stopped = new ManualResetEvent(false);
    private HostFoundHandler hostFound;
    private MonitorRefreshHandler scanStarted;
    private MonitorRefreshHandler scanFinished;
    private MonitorRefreshHandler cycleCompleted;
    private ProgressHandler progress;

    public PingMonitor(int threadCount, int retryCount, bool continuous, int timeout, int ttl, bool dontFragment, int packetSize)
    {
        this.threadCount = threadCount;
        this.retryCount = retryCount;
        this.continuous = continuous;
        this.timeout = timeout;
        this.ttl = ttl;
        this.dontFragment = dontFragment;
        this.packetSize = packetSize;
    }

    public void AddHostFoundHandler(HostFoundHandler handler) => hostFound += handler;

    /// <summary>Adds a handler for the start of a scan.</summary>
    public void AddScanStartedHandler(MonitorRefreshHandler handler) => scanStarted += handler;

    /// <summary>Adds a handler for the end of a scan.</summary>
    public void AddScanFinishedHandler(MonitorRefreshHandler handler) => scanFinished += handler;

    /// <summary>Adds a handler for the end of each pass in continuous mode.</summary>
    public void AddCycleCompletedHandler(MonitorRefreshHandler handler) => cycleCompleted += handler;

    public void AddProgressHandler(ProgressHandler handler) => progress += handler;

    /// <summary>Sets the timeout in ms.</summary>
    public void SetTimeout(int value) => timeout = value;

    /// <summary>Sets the TTL.</summary>
    public void SetTtl(int value) => ttl = value;

    /// <summary>Sets the packet size in bytes.</summary>
    public void SetPacketSize(int value) => packetSize = value;

    public void SetDontFragment(bool value) => dontFragment = value;

    /// <summary>Sets the thread count, used from the next scan.</summary>
    public void SetThreadCount(int value) => threadCount = value;

    /// <summary>Sets the retry count: the pings sent to an address before it counts as silent.</summary>
    public void SetRetryCount(int value) => retryCount = value;

    /// <summary>Sets continuous mode.</summary>
    public void SetContinuous(bool value) => continuous = value;

    /// <summary>The hosts that answer now.</summary>
    public List<PingTarget> GetHosts()
    {
        lock (hosts)
            return new List<PingTarget>(hosts);
    }

    /// <summary>True while a scan runs.</summary>
    public bool IsRunning() => running;

    /// <summary>
    /// Stops the scan after the pings under way; with closing set (the form closes) no handler is
    /// called any more.
    /// </summary>
    public void Stop(bool closing)
    {
        this.closing |= closing;
        stopping = true;
        stopped.Set();
    }

    /// <summary>Starts a scan of the range.</summary>
    public void Start(IpAddressRange range)
    {
        lock (hosts)
            hosts.Clear();
        stopping = closing = false;
        stopped.Reset();
        running = true;
        new Thread(() => Scan(range)) { IsBackground = true }.Start();
    }

    private void Scan(IpAddressRange range)
    {
        try
        {
            Raise(scanStarted);
            ulong total = range.GetAddressSpan() + 1;
            while (true)
            {
                IPAddress next = range.GetFirstAddress();
                long done = 0;
                var workers = new List<Thread>();
                for (int i = 0; i < threadCount && (ulong)i < total; i++)
                {
                    var worker = new Thread(() =>
                    {
                        while (!stopping)
                        {
                            IPAddress address;
                            lock (workers)
                            {
                                if (next == null)
                                    return;
                                address = next;
                                next = range.GetNextAddress(next);
                            }
                            Probe(address);
                            ulong count = (ulong)Interlocked.Increment(ref done);
                            if (!closing)
                                progress?.Invoke(this, address, count, total);
                        }
                    }) { IsBackground = true };
                    workers.Add(worker);
                    worker.Start();
                }
                workers.ForEach(worker => worker.Join());
                if (!continuous || stopping)
                    break;
                Raise(cycleCompleted);
                if (stopped.WaitOne(timeout))
                    break;
            }
        }
        finally
        {
            running = false;
            Raise(scanFinished);
        }
    }

    private void Probe(IPAddress address)
    {
        PingReply reply = null;
        int pings = 0;
        using (var ping = new Ping())
        {
            while (pings < retryCount && !stopping && (reply == null || reply.Status != IPStatus.Success))
            {
                pings++;
                try
                {
                    reply = ping.Send(address, timeout, new byte[packetSize], new PingOptions(ttl, dontFragment));
                }
                catch (PingException)
                {
                }
            }
        }
        bool answered = reply != null && reply.Status == IPStatus.Success;
        if (stopping && !answered)
            return;
        PingTarget host, found = null;
        lock (hosts)
        {
            host = hosts.Find(known => known.GetAddress().Equals(address));
            if (host == null && answered)
                hosts.Add(found = new PingTarget(address, pings, reply.RoundtripTime));
            else if (host != null && !answered)
                hosts.Remove(host);
        }
        if (closing)
            return;
        if (host != null)
            host.Probed(pings, answered, answered ? reply.RoundtripTime : 0);
        else if (found != null)
            hostFound?.Invoke(this, found);
    }

    private void Raise(MonitorRefreshHandler handler)
    {
        if (!closing)
            handler?.Invoke(this);
    }
}
