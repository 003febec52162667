using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using JALVATRA.RadioTools.Utilities;
using ModbusPollerResponder;

/// <summary>
/// Answers the Modbus read requests (functions 1 to 4) for one responder entry on its own thread:
/// over TCP on the entry's port (MBAP header) or on its serial port (RTU frame with CRC, the
/// entry's slave address only). The replies come from the entry's coil, discrete input, holding
/// and input tables; its received, sent, timeout and error counters follow each request.
/// </summary>
internal sealed class ResponderPoller
{
    public Responder config;
    public Thread pollThread;
    public ResponderLogger logger;
    private volatile bool stopRequested;
    private TcpListener listener;
    private SerialPort port;
    private readonly List<Socket> clients = new List<Socket>();

    /// <summary>
    /// Shared list holding every responder instance.
    /// </summary>
    public static List<ResponderPoller> Pollers = new List<ResponderPoller>();

    public ResponderPoller(Responder setupInfo)
    {
        this.config = setupInfo;
        this.logger = new ResponderLogger(setupInfo);
    }

    public void Start()
    {
        pollThread = new Thread(Run) { IsBackground = true };
        logger.ToLog("Starting Modbus responder {0}", config.ToString());
        pollThread.Start();
    }

    public void Stop()
    {
        logger.ToLog("killing");
        stopRequested = true;
        if (pollThread != null && !pollThread.Join(1000))
        {
            pollThread.Abort();
        }
        pollThread = null;
    }

    private void Run()
    {
        try
        {
            if (config.isSerial)
            {
                port = new SerialPort(config.ComPort, config.bitRate, config.parity, config.dataBits, config.stopBits);
                port.ReadTimeout = 50;
                port.Open();
            }
            else
            {
                listener = new TcpListener(IPAddress.Any, config.ipPort);
                listener.Start();
            }
            logger.ToLog("Listening on {0}", config.ToString());
        }
        catch (Exception ex)
        {
            logger.ToLog("Listening failed: " + ex.Message);
            Close();
            return;
        }
        try
        {
            while (!stopRequested)
            {
                if (port != null)
                {
                    ServeSerial();
                }
                else
                {
                    ServeTcp();
                }
                Thread.Sleep(10);
            }
        }
        catch (Exception ex)
        {
            logger.ToLog(ex.Message);
        }
        finally
        {
            Close();
        }
    }

    private void Close()
    {
        if (listener != null)
        {
            listener.Stop();
        }
        foreach (Socket client in clients)
        {
            client.Close();
        }
        clients.Clear();
        if (port != null)
        {
            port.Close();
        }
    }

    /// <summary>
    /// A TCP request is the 7-byte MBAP header (its length field counts the unit byte and the PDU)
    /// followed by the PDU; the reply keeps the transaction and protocol ids.
    /// </summary>
    private void ServeTcp()
    {
        while (listener.Pending())
        {
            Socket client = listener.AcceptSocket();
            client.ReceiveTimeout = 500;
            clients.Add(client);
            logger.ToLog("Connected: " + client.RemoteEndPoint);
        }
        foreach (Socket client in clients.ToArray())
        {
            if (client.Poll(0, SelectMode.SelectRead) && client.Available == 0)
            {
                clients.Remove(client);
                client.Close();
                continue;
            }
            if (client.Available == 0)
            {
                continue;
            }
            byte[] header = new byte[6];
            int length = Read(client, header, 6) == 6 ? (header[4] << 8) | header[5] : 0;
            byte[] body = new byte[length];
            if (length < 2 || Read(client, body, length) < length)
            {
                config.TimeoutCnt++;
                continue;
            }
            config.ReceiveCnt++;
            logger.ToLog("Req: " + Hex.ConvertBytesToHex(header, " ") + " " + Hex.ConvertBytesToHex(body, " "));
            byte[] pdu = Answer(body, 1);
            byte[] reply = new byte[7 + pdu.Length];
            Array.Copy(header, reply, 4);
            reply[4] = (byte)((pdu.Length + 1) >> 8);
            reply[5] = (byte)(pdu.Length + 1);
            reply[6] = body[0];
            pdu.CopyTo(reply, 7);
            client.Send(reply);
            config.SentCnt++;
            logger.ToLog("Res: " + Hex.ConvertBytesToHex(reply, " "));
        }
    }

    private static int Read(Socket client, byte[] buffer, int count)
    {
        int done = 0;
        try
        {
            while (done < count)
            {
                int read = client.Receive(buffer, done, count - done, SocketFlags.None);
                if (read == 0)
                {
                    break;
                }
                done += read;
            }
        }
        catch (SocketException)
        {
        }
        return done;
    }

    /// <summary>
    /// A serial request ends when no byte follows within the read timeout. Frames for another slave
    /// address are ignored; a frame with a wrong CRC counts as an error.
    /// </summary>
    private void ServeSerial()
    {
        if (port.BytesToRead == 0)
        {
            return;
        }
        List<byte> frame = new List<byte>();
        try
        {
            while (frame.Count < 256)
            {
                frame.Add((byte)port.ReadByte());
            }
        }
        catch (TimeoutException)
        {
        }
        byte[] request = frame.ToArray();
        logger.ToLog("Req: " + Hex.ConvertBytesToHex(request, " "));
        if (request.Length < 4 || !Crc(request).SequenceEqual(request.Skip(request.Length - 2)))
        {
            config.ErrCnt++;
            return;
        }
        if (request[0] != config.SlaveAddr)
        {
            return;
        }
        config.ReceiveCnt++;
        byte[] pdu = Answer(request, 1);
        byte[] reply = new byte[pdu.Length + 3];
        reply[0] = request[0];
        pdu.CopyTo(reply, 1);
        Crc(reply).CopyTo(reply, reply.Length - 2);
        port.Write(reply, 0, reply.Length);
        config.SentCnt++;
        logger.ToLog("Res: " + Hex.ConvertBytesToHex(reply, " "));
    }

    /// <summary>
    /// The Modbus CRC of a frame whose last two bytes are for it (ModbusClient's), low byte first.
    /// </summary>
    private static byte[] Crc(byte[] frame)
    {
        byte[] crc = new byte[2];
        ModbusClient.ComputeCrc(frame, frame.Length, ref crc);
        return crc;
    }

    /// <summary>
    /// The reply PDU for the request PDU at offset: the data of a read, or an exception reply
    /// (function code with bit 7 set) with code 1 for another function and 2 for addresses outside
    /// the tables.
    /// </summary>
    private byte[] Answer(byte[] frame, int offset)
    {
        byte function = frame[offset];
        if (function < 1 || function > 4 || frame.Length < offset + 5)
        {
            config.ErrCnt++;
            return new byte[] { (byte)(function | 0x80), 1 };
        }
        int start = (frame[offset + 1] << 8) | frame[offset + 2];
        int count = (frame[offset + 3] << 8) | frame[offset + 4];
        if (count < 1 || count > 125 || start + count > RegisterFormatter.RegisterCount)
        {
            config.ErrCnt++;
            return new byte[] { (byte)(function | 0x80), 2 };
        }
        byte[] data;
        if (function <= 2)
        {
            bool[] bits = function == 1 ? config.Coils : config.Disctete;
            data = new byte[(count + 7) / 8];
            for (int i = 0; i < count; i++)
            {
                if (bits[start + i])
                {
                    data[i / 8] |= (byte)(1 << (i % 8));
                }
            }
        }
        else
        {
            ushort[] words = function == 3 ? config.Holding : config.Input;
            data = new byte[count * 2];
            for (int i = 0; i < count; i++)
            {
                data[i * 2] = (byte)(words[start + i] >> 8);
                data[i * 2 + 1] = (byte)words[start + i];
            }
        }
        byte[] pdu = new byte[data.Length + 2];
        pdu[0] = function;
        pdu[1] = (byte)data.Length;
        data.CopyTo(pdu, 2);
        return pdu;
    }
}
