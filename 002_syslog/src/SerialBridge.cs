using System;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NLog;

/// <summary>
/// The serial-TCP bridge behind AppContext.GetSerialBridge(): a TCP server on the given end point, and the
/// bytes of its client go out of the serial port while the port's bytes go back to that client. A
/// new client takes the place of the previous one. What it does is logged through the logger whose
/// lines SerialBridgeForm shows.
/// </summary>
public sealed class SerialBridge
{
    private static readonly Logger log = LogManager.GetLogger(StringTable.bpv(-2109360836));

    private volatile bool started;

    private volatile TcpClient client;

    public bool IsStarted
    {
        get { return started; }
    }

    public SerialPort SerialPort { get; private set; }

    public TcpListener Server { get; private set; }

    public void Start(IPEndPoint endPoint, SerialPort serialPort)
    {
        var server = new TcpListener(endPoint);
        try
        {
            // Read gives up after 100 ms with a TimeoutException, so SerialToClient rechecks
            // started at least that often instead of blocking after Stop.
            serialPort.ReadTimeout = 100;
            serialPort.Open();
            server.Start();
        }
        catch (Exception ex)
        {
            log.Error("Bridge not started: " + ex.Message);
            // Open may have succeeded before server.Start threw. The properties and started are
            // only set once both succeed, so IsStarted stays false here.
            serialPort.Close();
            return;
        }
        SerialPort = serialPort;
        Server = server;
        started = true;
        new Thread(AcceptClients) { IsBackground = true }.Start();
        new Thread(SerialToClient) { IsBackground = true }.Start();
        log.Info("Bridge started: {0} <-> {1}", server.LocalEndpoint, serialPort.PortName);
    }

    /// <summary>
    /// Call only after a Start that succeeded; Server and SerialPort are null otherwise. started is
    /// cleared first so the exceptions that closing raises in the other threads are not logged as
    /// errors.
    /// </summary>
    public void Stop()
    {
        started = false;
        Server.Stop();
        TcpClient current = client;
        if (current != null)
        {
            current.Close();
        }
        SerialPort.Close();
        log.Info("Bridge stopped");
    }

    private void AcceptClients()
    {
        try
        {
            while (started)
            {
                // Blocks until a client connects. Server.Stop makes it throw, which ends this
                // thread.
                TcpClient next = Server.AcceptTcpClient();
                TcpClient previous = client;
                // The new client is published before the old one is closed, so the old reader sees
                // client != from and logs neither an error nor a disconnect.
                client = next;
                if (previous != null)
                {
                    previous.Close();
                }
                log.Info("Client connected: {0}", next.Client.RemoteEndPoint);
                new Thread(() => ClientToSerial(next)) { IsBackground = true }.Start();
            }
        }
        catch (Exception ex)
        {
            if (started)
            {
                log.Error("Bridge server: " + ex.Message);
            }
        }
    }

    private void ClientToSerial(TcpClient from)
    {
        byte[] buffer = new byte[4096];
        try
        {
            int count;
            while ((count = from.GetStream().Read(buffer, 0, buffer.Length)) > 0)
            {
                SerialPort.Write(buffer, 0, count);
                log.Debug("TCP -> {0}: {1} bytes", SerialPort.PortName, count);
            }
        }
        catch (Exception ex)
        {
            if (started && client == from)
            {
                log.Error("TCP -> serial: " + ex.Message);
            }
        }
        if (client == from)
        {
            log.Info("Client disconnected");
        }
    }

    private void SerialToClient()
    {
        byte[] buffer = new byte[4096];
        while (started)
        {
            try
            {
                int count = SerialPort.Read(buffer, 0, buffer.Length);
                TcpClient to = client;
                if (to != null)
                {
                    to.GetStream().Write(buffer, 0, count);
                    log.Debug("{0} -> TCP: {1} bytes", SerialPort.PortName, count);
                }
            }
            catch (TimeoutException)
            {
            }
            catch (Exception ex)
            {
                if (started)
                {
                    log.Error("Serial -> TCP: " + ex.Message);
                }
            }
        }
    }
}
