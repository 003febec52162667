using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.IO.Ports;
using JALVATRA.RadioTools.Utilities;

/// <summary>
/// Modbus master over one transport at a time: a serial port (RTU framing with CRC) or a TCP socket
/// (MBAP header, no CRC). Opening one transport closes the other.
/// </summary>
public sealed class ModbusClient
{
    public SerialPort Port;

    public string StatusMessage;

    public bool IsPolling;

    public bool UseFloats;

    public ModbusPollerResponder.RTULogger Logger;

    public bool IsOffline;

    private TcpClient tcpClient;

    private bool extendedHeader = true;

    private readonly object syncRoot = new object();

    private bool tcpConnected;

    private ushort transactionId;

    /// <summary>
    /// This field is static, so every instance shares it, and the last ExtendedHeader call on any
    /// instance decides the offset GetWordValue reads at. Its value is 3 for an RTU reply (address,
    /// function, byte count) and 9 for a TCP reply (7 header bytes plus function and byte count).
    /// </summary>
    private static int dataOffset = 3;

    public bool IsVerbose;

    public bool IsStrict;

    public byte UnitId;

    /// <summary>
    /// The offset is 9 only when the extended header is on and the client is not offline. Set
    /// IsOffline before calling this, because the offset is not recomputed when IsOffline changes
    /// later.
    /// </summary>
    public void ExtendedHeader(bool value)
    {
        this.extendedHeader = value;
        if (value && !this.IsOffline)
        {
            ModbusClient.dataOffset = 9;
            return;
        }
        ModbusClient.dataOffset = 3;
    }

    public bool ExtendedHeader()
    {
        return this.extendedHeader;
    }

    /// <summary>
    /// Drops any TCP client first. If the port is already open, the new settings are ignored and
    /// the call returns true with an empty status.
    /// </summary>
    public bool OpenSerial(string portName, int baudRate, int dataBits, Parity parity, StopBits stopBits, int readTimeout, int writeTimeout)
    {
        if (tcpClient != null)
        {
            Disconnect();
            tcpClient = null;
        }
        if (Port == null)
        {
            Port = new SerialPort();
        }
        if (!Port.IsOpen)
        {
            Port.PortName = portName;
            Port.BaudRate = baudRate;
            Port.DataBits = dataBits;
            Port.Parity = parity;
            Port.StopBits = stopBits;
            Port.ReadTimeout = readTimeout;
            Port.WriteTimeout = writeTimeout;
            try
            {
                Port.Open();
                Logger2.WriteLog(Port.PortName + " successfully opened");
            }
            catch (Exception ex)
            {
                StatusMessage = "Error opening " + portName + ": " + ex.Message;
                return false;
            }
            StatusMessage = portName + " successfully opened";
            return true;
        }
        StatusMessage = string.Empty;
        return true;
    }

    /// <summary>
    /// Closes and forgets any serial port first. Both timeouts are applied only when a new
    /// TcpClient is created, and the call returns true without reconnecting when already connected.
    /// </summary>
    public bool ConnectTcp(string host, int port, int receiveTimeout, int sendTimeout)
    {
        if (Port != null)
        {
            Port.Close();
            Port = null;
        }
        if (tcpClient == null)
        {
            tcpClient = new TcpClient();
            tcpClient.ReceiveTimeout = receiveTimeout;
            tcpClient.SendTimeout = sendTimeout;
        }
        if (!tcpConnected)
        {
            try
            {
                // Waits at most 2 seconds for the connect. The timeout path throws into the catch
                // below, so it reports through StatusMessage like any other connect error.
                IAsyncResult connectResult = tcpClient.BeginConnect(host, port, null, null);
                if (!connectResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(2.0)))
                {
                    throw new Exception("TCP connection timeout");
                }
                tcpClient.EndConnect(connectResult);
                tcpConnected = tcpClient.Connected;
                if (tcpConnected)
                {
                    Logger2.WriteLog(host + ":" + port.ToString() + " connected");
                }
            }
            catch (Exception ex)
            {
                StatusMessage = "Error opening " + host + ":" + port.ToString() + " " + ex.Message;
                tcpClient.Close();
                tcpClient = null;
                return false;
            }
            if (tcpConnected)
            {
                StatusMessage = host + ":" + port.ToString() + " successfully opened";
            }
            else
            {
                StatusMessage = host + ":" + port.ToString() + " failed to connect";
            }
            return tcpConnected;
        }
        return true;
    }

    /// <summary>
    /// Returns true only when something was actually closed. A serial port that is already closed
    /// still returns false, but it sets a status message.
    /// </summary>
    public bool Disconnect()
    {
        if (Port != null)
        {
            if (Port.IsOpen)
            {
                try
                {
                    Port.Close();
                    Logger2.WriteLog("Successfully Closed");
                }
                catch (Exception ex)
                {
                    StatusMessage = "Error closing " + Port.PortName + ": " + ex.Message;
                    return false;
                }
                StatusMessage = Port.PortName + " was closed successfully";
                return true;
            }
            StatusMessage = Port.PortName + " is already closed";
            return false;
        }
        else
        {
            if (tcpClient != null)
            {
                if (tcpConnected)
                {
                    // Closes the socket and then the client. The client is then dropped, so the
                    // next ConnectTcp creates a fresh one with the timeouts it is given.
                    tcpClient.Client.Close();
                    tcpClient.Close();
                    tcpConnected = false;
                    tcpClient = null;
                    return !tcpConnected;
                }
                return false;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// The transport is chosen by the header mode, not by which object exists. With the extended
    /// header on, an open serial port counts as not connected.
    /// </summary>
    public bool IsConnected()
    {
        if (this.ExtendedHeader())
        {
            return tcpConnected;
        }
        return Port != null && Port.IsOpen;
    }

    /// <summary>
    /// Modbus CRC-16: start at 0xFFFF, shift right, and XOR with 0xA001 (40961) on each carry. The
    /// last two bytes of the length are skipped because they are where the CRC goes. The low byte
    /// goes in crc[0], since RTU sends the CRC low byte first.
    /// </summary>
    public static void ComputeCrc(byte[] data, int length, ref byte[] crc)
    {
        ushort value = 65535;
        for (int i = 0; i < length - 2; i++)
        {
            value ^= data[i];
            for (int bit = 0; bit < 8; bit++)
            {
                ushort lowBit = (ushort)(value & 1);
                // The & 32767 clears bit 15, so the shift never brings in a set bit.
                value = (ushort)((int)(value >> 1) & 32767);
                if (lowBit == 1)
                {
                    value ^= 40961;
                }
            }
        }
        crc[1] = (byte)(value >> 8);
        crc[0] = (byte)value;
    }

    /// <summary>
    /// The transaction id runs from 1 to 65534. It wraps back to 1 before reaching 65535, so 0 and
    /// 0xFFFF are never sent. Bytes 2 and 3 are the protocol id, always 0. The length counts the
    /// unit byte plus the PDU that follows.
    /// </summary>
    private void WriteMbapHeader(ref byte[] frame, byte unitAddress, ushort length)
    {
        transactionId += 1;
        if (transactionId >= 65535)
        {
            transactionId = 1;
        }
        frame[0] = (byte)(transactionId >> 8);
        frame[1] = (byte)transactionId;
        frame[2] = 0;
        frame[3] = 0;
        frame[4] = (byte)(length >> 8);
        frame[5] = (byte)length;
        frame[6] = unitAddress;
    }

    /// <summary>
    /// The frame must be sized by the caller: 12 bytes for TCP (7 header bytes plus 5 PDU bytes), 8
    /// for RTU (6 bytes plus 2 CRC bytes). On RTU the CRC is written into the last two bytes of the
    /// array, so an oversized array would put it in the wrong place.
    /// </summary>
    private void BuildRequest(byte unitAddress, byte functionCode, ushort address, ushort count, ref byte[] frame)
    {
        if (this.ExtendedHeader() && !this.IsOffline)
        {
            WriteMbapHeader(ref frame, unitAddress, 6);
            frame[7] = functionCode;
            frame[8] = (byte)(address >> 8);
            frame[9] = (byte)address;
            frame[10] = (byte)(count >> 8);
            frame[11] = (byte)count;
            return;
        }
        byte[] crc = new byte[2];
        frame[0] = unitAddress;
        frame[1] = functionCode;
        frame[2] = (byte)(address >> 8);
        frame[3] = (byte)address;
        frame[4] = (byte)(count >> 8);
        frame[5] = (byte)count;
        ComputeCrc(frame, frame.Length, ref crc);
        frame[frame.Length - 2] = crc[0];
        frame[frame.Length - 1] = crc[1];
    }

    /// <summary>
    /// Register values are written big-endian. The MBAP length is 7 + 2*count, for example 11 for
    /// two registers. A byte-count field (2*count) is written after the count, and the data begins
    /// right after it.
    /// </summary>
    private void BuildWriteRequest(byte unitAddress, byte functionCode, ushort address, ushort count, ushort[] values, ref byte[] frame)
    {
        if (this.ExtendedHeader() && !this.IsOffline)
        {
            WriteMbapHeader(ref frame, unitAddress, (ushort)(7 + count * 2));
            frame[7] = functionCode;
            frame[8] = (byte)(address >> 8);
            frame[9] = (byte)address;
            frame[10] = (byte)(count >> 8);
            frame[11] = (byte)count;
            frame[12] = (byte)(count * 2);
            for (int i = 0; i < (int)count; i++)
            {
                frame[13 + i * 2] = (byte)(values[i] >> 8);
                frame[14 + i * 2] = (byte)values[i];
            }
            return;
        }
        byte[] crc = new byte[2];
        frame[0] = unitAddress;
        frame[1] = functionCode;
        frame[2] = (byte)(address >> 8);
        frame[3] = (byte)address;
        frame[4] = (byte)(count >> 8);
        frame[5] = (byte)count;
        frame[6] = (byte)(count * 2);
        for (int i = 0; i < (int)count; i++)
        {
            frame[7 + i * 2] = (byte)(values[i] >> 8);
            frame[8 + i * 2] = (byte)values[i];
        }
        ComputeCrc(frame, frame.Length, ref crc);
        frame[frame.Length - 2] = crc[0];
        frame[frame.Length - 1] = crc[1];
    }

    /// <summary>
    /// Over TCP the check always passes, because there is no CRC. Fewer than 3 bytes can't hold
    /// both data and a CRC, so such a reply fails.
    /// </summary>
    public bool CheckCrc(byte[] data, int length)
    {
        if (this.ExtendedHeader() && !this.IsOffline)
        {
            return true;
        }
        if (length < 3)
        {
            return false;
        }
        byte[] crc = new byte[2];
        ComputeCrc(data, length, ref crc);
        return crc[0] == data[length - 2] && crc[1] == data[length - 1];
    }

    /// <summary>
    /// Reads byte by byte until a read fails or times out, up to 256 bytes. The buffer must hold at
    /// least 256 bytes. A reply is therefore only ended by the port's read timeout.
    /// </summary>
    private void ReadReply(ref byte[] buffer, out int count)
    {
        byte[] data = this.ReadSingleByte();
        count = 0;
        if (data != null)
        {
            buffer[0] = data[0];
            count++;
            while (count < 256 && ((data = this.ReadSingleByte()) != null))
            {
                buffer[count] = data[0];
                count++;
            }
            string text = string.Empty;
            for (int i = 0; i < count; i++)
            {
                text = text + buffer[i].ToString("X2") + " ";
            }
            Logger2.WriteLog("Res: " + text);
            return;
        }
        Logger2.WriteLog("No reply received");
    }

    /// <summary>
    /// Reads holding registers (function 3) and keeps the serial-era path: the reply is read with
    /// ReadReply and decoded at offset 3 over RTU or 9 over TCP. The values array must hold 125
    /// entries, because the loop runs over the whole 256-byte buffer, not just the bytes received:
    /// (256 - 5) / 2 = 125 over RTU.
    /// </summary>
    public bool ReadRegisters(byte unitAddress, ushort address, ushort count, ref short[] values)
    {
        if (this.IsConnected())
        {
            if (Port != null)
            {
                // Stale bytes left from an earlier exchange would shift this reply, so both serial
                // buffers are emptied first.
                Port.DiscardOutBuffer();
                Port.DiscardInBuffer();
            }
            byte[] request = new byte[8 + ((this.ExtendedHeader() && !this.IsOffline) ? 4 : 0)];
            byte[] reply = new byte[256];
            BuildRequest(unitAddress, 3, address, count, ref request);
            int received;
            try
            {
                Send(request, 0, request.Length);
                string text = "Req: ";
                for (int i = 0; i < request.Length; i++)
                {
                    text = text + request[i].ToString("X2") + " ";
                }
                Logger2.WriteLog(text);
                ReadReply(ref reply, out received);
            }
            catch (Exception ex)
            {
                StatusMessage = "Error Reading Holding Registers: " + ex.Message;
                return false;
            }
            if (CheckCrc(reply, received))
            {
                int dataStart = (this.ExtendedHeader() && !this.IsOffline) ? 9 : 3;
                for (int i = 0; i < (reply.Length - dataStart - 2) / 2; i++)
                {
                    values[i] = (short)reply[2 * i + dataStart];
                    values[i] = (short)((int)values[i] << 8);
                    values[i] = (short)((int)values[i] + (int)reply[2 * i + dataStart + 1]);
                }
                StatusMessage = "Value(s) Read";
                return true;
            }
            StatusMessage = "Error Reading Registers Response";
            return false;
        }
        StatusMessage = "Modbus not connected";
        return false;
    }

    /// <summary>
    /// Any receive error or timeout ends in null, which callers treat as the end of the reply.
    /// </summary>
    public byte[] ReadSingleByte()
    {
        try
        {
            byte[] array = new byte[1];
            if (this.Receive(array, 0, 1) == 1)
            {
                return array;
            }
        }
        catch
        { }
        return null;
    }

    /// <summary>
    /// Drains pending input with a short 100 ms serial timeout, then puts the caller's timeout
    /// back. Over TCP the socket's own receive timeout decides how long the drain waits.
    /// </summary>
    public void FlushInput()
    {
        byte[] array = new byte[1];
        int readTimeout = 1000;
        if (this.Port != null)
        {
            readTimeout = this.Port.ReadTimeout;
            this.Port.ReadTimeout = 100;
        }
        try
        {
            while (this.Receive(array, 0, 1) > 0)
            {
            }
        }
        catch
        {
        }
        if (Port != null)
        {
            Port.ReadTimeout = readTimeout;
        }
    }

    /// <summary>
    /// For replies, frame[8] is read as the byte count and the values are decoded from offset 9,
    /// which is the TCP layout. Any decode overrun is shown as "(Decode Error)" and does not throw.
    /// </summary>
    private void LogFrame(byte[] frame, bool isRequest)
    {
        if (this.Logger != null)
        {
            string text = isRequest ? "Req: " : "Res: ";
            for (int i = 0; i < frame.Length; i++)
            {
                text = text + frame[i].ToString("X2") + " ";
            }
            if (!isRequest)
            {
                try
                {
                    if (frame.Length > 8)
                    {
                        // Each value takes 4 bytes as floats or 2 bytes as integers. For example,
                        // a byte count of 8 gives 2 floats or 4 integers.
                        int valueCount = (int)frame[8] / (this.UseFloats ? 4 : 2);
                        if (valueCount > 0)
                        {
                            string decoded = " (Returned Value" + ((valueCount > 1) ? "s: " : ": ") + ": ";
                            List<string> parts = new List<string>();
                            if (this.UseFloats)
                            {
                                float[] floats = ModbusClient.DecodeFloats(frame, 9, valueCount);
                                foreach (float value in floats)
                                {
                                    parts.Add(value.ToString("0.00"));
                                }
                            }
                            else
                            {
                                int[] ints = ModbusClient.DecodeInts(frame, 9, valueCount);
                                foreach (int value in ints)
                                {
                                    parts.Add(value.ToString());
                                }
                            }
                            decoded = decoded + string.Join(", ", parts) + ")";
                            text = text + " " + decoded;
                        }
                    }
                }
                catch
                {
                    text += " (Decode Error)";
                }
            }
            this.Logger.ToLog(text);
        }
    }

    /// <summary>
    /// Send errors are not thrown. They only set StatusMessage, so the caller goes on to wait for a
    /// reply.
    /// </summary>
    private void Send(byte[] buffer, int offset, int count)
    {
        try
        {
            if (this.tcpClient != null)
            {
                this.tcpClient.Client.Send(buffer, offset, count, SocketFlags.None);
            }
            else if (this.Port != null)
            {
                this.Port.Write(buffer, offset, count);
            }
        }
        catch (Exception ex)
        {
            this.StatusMessage = "Error sending message: " + ex.Message;
        }
    }

    /// <summary>
    /// Returns 0 when no transport exists. A socket read may return fewer bytes than were asked
    /// for.
    /// </summary>
    private int Receive(byte[] buffer, int offset, int count)
    {
        if (this.tcpClient != null)
        {
            return this.tcpClient.Client.Receive(buffer, offset, count, SocketFlags.None);
        }
        if (this.Port != null)
        {
            return this.Port.Read(buffer, offset, count);
        }
        return 0;
    }

    private string GetFunctionName(byte functionCode)
    {
        switch (functionCode)
        {
            case 1:
                return "Reading coils";
            case 2:
                return "(Ignored) Reading input coils";
            case 3:
                return "Reading holding register";
            case 4:
                return "(Ignored) Reading input registers";
            case 5:
                return "Forcing a single coil";
            case 6:
                return "(Ignored) Write to a single holding register";
            case 15:
                return "Forcing Coils";
            case 16:
                return "Preset registers";
            default:
                return "(Unknown Function " + functionCode.ToString("X2");
        }
    }

    /// <summary>
    /// Serialized on syncRoot so that request and reply pairs from different threads don't
    /// interleave. Return values: an empty array means no reply, a CRC error or a Modbus exception;
    /// null means an exception was thrown; otherwise the raw reply.
    /// </summary>
    public byte[] SendRequest(byte functionCode, byte unitAddress, ushort address, ushort count)
    {
        object obj = this.syncRoot;
        byte[] result;
        lock (obj)
        {
            byte[] request = new byte[8 + ((this.ExtendedHeader() && !this.IsOffline) ? 4 : 0)];
            // A count of 0 is raised to 1, so at least one item is always asked for.
            if (count == 0)
            {
                count = 1;
            }
            BuildRequest(unitAddress, functionCode, address, count, ref request);
            byte[] array;
            try
            {
                if (this.Logger != null)
                {
                    if (count == 1)
                    {
                        this.Logger.ToLog("{0} (0x{1}) Address {2}", new object[]
						{
							GetFunctionName(functionCode),
							functionCode.ToString("X2"),
							address
						});
                    }
                    else
                    {
                        this.Logger.ToLog("{0} (0x{1}) Address {2}, count {3}", new object[]
						{
							GetFunctionName(functionCode),
							functionCode.ToString("X2"),
							address,
							count
						});
                    }
                }
                LogFrame(request, true);
                this.StatusMessage = string.Empty;
                Send(request, 0, request.Length);
                // This short pause gives the device time to start answering before the reading
                // begins.
                Thread.Sleep(10);
                array = this.ReadResponse();//reading of data
                if (array != null)
                {
                    LogFrame(array, false);
                    if (!this.ExtendedHeader() || this.IsOffline)
                    {
                        // An RTU reply that starts with the 8 request bytes echoed back has that
                        // echo removed, so the CRC and the exception check see only the device's
                        // frame.
                        if (array.Length >= 12)
                        {
                            bool flag = true;
                            for (int i = 0; i < 8; i++)
                            {
                                if (array[i] != request[i])
                                {
                                    flag = false;
                                    break;
                                }
                            }
                            if (flag)
                            {
                                int num = array.Length - 8;
                                byte[] array2 = new byte[num];
                                for (int j = 0; j < num; j++)
                                {
                                    array2[j] = array[j + 8];
                                }
                                array = array2;
                            }
                        }
                        if (!this.CheckCrc(array, array.Length))
                        {
                            this.StatusMessage = "Received CRC Error";
                            result = new byte[0];
                            return result;
                        }
                        // An exception reply is 5 bytes long, and its function code is the request
                        // code with bit 7 (0x80) set.
                        if (array.Length == 5 && array[1] == (functionCode | 128))
                        {
                            this.StatusMessage = "Received Modbus Exception code: " + array[1].ToString("X2");
                            result = new byte[0];
                            return result;
                        }
                    }
                    this.StatusMessage = "Response OK";
                    result = array;
                    return result;
                }
                this.StatusMessage = "No Response";
                if (this.Logger != null)
                {
                    this.Logger.ToLog("{0}", new object[]
					{
						this.StatusMessage
					});
                }
                result = new byte[0];
                return result;
            }
            catch (Exception ex)
            {
                this.StatusMessage = ex.Message;
                result = null;
                return result;
            }
        }
    }

    /// <summary>
    /// Like SendRequest, except that count is sent as given, even when it is 0. An exception reply
    /// is returned to the caller rather than replaced with an empty array. It matches any function
    /// code that has bit 7 set.
    /// </summary>
    public byte[] SendRequestRaw(byte functionCode, byte unitAddress, ushort address, ushort count)
    {
        object obj = this.syncRoot;
        byte[] result;
        lock (obj)
        {
            byte[] request = new byte[8 + ((this.ExtendedHeader() && !this.IsOffline) ? 4 : 0)];
            BuildRequest(unitAddress, functionCode, address, count, ref request);
            try
            {
                if (this.Logger != null)
                {
                    this.Logger.ToLog("{0} (0x{1}) Address {2}", new object[]
					{
						GetFunctionName(functionCode),
						functionCode.ToString("X2"),
						address
					});
                }
                LogFrame(request, true);
                this.StatusMessage = string.Empty;
                Send(request, 0, request.Length);
                Thread.Sleep(10);
                byte[] response = this.ReadResponse();
                if (response != null)
                {
                    LogFrame(response, false);
                    if (!this.ExtendedHeader() || this.IsOffline)
                    {
                        if (!this.CheckCrc(response, response.Length))
                        {
                            this.StatusMessage = "Received CRC Error";
                            result = new byte[0];
                            return result;
                        }
                        if (response.Length == 5 && (response[1] & 128) == 128)
                        {
                            this.StatusMessage = "Received Modbus Exception code: " + response[1].ToString("X2");
                            result = response;
                            return result;
                        }
                    }
                    this.StatusMessage = "Response OK";
                    result = response;
                    return result;
                }
                this.StatusMessage = "No Response";
                result = new byte[0];
                return result;
            }
            catch (Exception ex)
            {
                this.StatusMessage = ex.Message;
                result = null;
                return result;
            }
        }
    }

    /// <summary>
    /// The request size is 9 + 2*count, plus 4 over TCP. values must hold at least count entries.
    /// The CRC is checked on every transport, but over TCP that check always passes.
    /// </summary>
    public byte[] WriteRegisters(byte functionCode, byte unitAddress, ushort address, ushort count, ushort[] values)
    {
        object obj = this.syncRoot;
        byte[] result;
        lock (obj)
        {
            byte[] request = new byte[9 + (int)(count * 2) + ((this.ExtendedHeader() && !this.IsOffline) ? 4 : 0)];
            BuildWriteRequest(unitAddress, functionCode, address, count, values, ref request);
            try
            {
                if (this.Logger != null)
                {
                    this.Logger.ToLog("{0} (0x{1}) Address {2}, count {3}", new object[]
					{
						GetFunctionName(functionCode),
						functionCode.ToString("X2"),
						address,
						count
					});
                }
                LogFrame(request, true);
                this.StatusMessage = string.Empty;
                Send(request, 0, request.Length);//writing of data
                Thread.Sleep(10);
                byte[] response = this.ReadResponse();//reading of data
                if (response != null)
                {
                    LogFrame(response, false);
                    if (!this.CheckCrc(response, response.Length))
                    {
                        this.StatusMessage = "Received CRC Error";
                        if (this.Logger != null)
                        {
                            this.Logger.ToLog(this.StatusMessage);
                        }
                        result = new byte[0];
                        return result;
                    }
                    this.StatusMessage = "Response OK";
                    result = response;
                    return result;
                }
                else
                {
                    this.StatusMessage = "No Response";
                    if (this.Logger != null)
                    {
                        this.Logger.ToLog(this.StatusMessage);
                    }
                    result = new byte[0];
                }
                return result;
            }
            catch (Exception ex)
            {
                this.StatusMessage = ex.Message;
                result = null;
            }
        }
        return result;
    }

    /// <summary>
    /// Function 5 puts the coil value in the count field: 0xFF00 (65280) means on, 0 means off.
    /// </summary>
    public byte[] WriteCoil(byte unitAddress, ushort address, bool value)
    {
        object obj = this.syncRoot;
        byte[] result;
        lock (obj)
        {
            byte[] request = new byte[8 + ((this.ExtendedHeader() && !this.IsOffline) ? 4 : 0)];
            ushort coilValue;
            if (value)
            {
                coilValue = 65280;
            }
            else
            {
                coilValue = 0;
            }
            this.BuildRequest(unitAddress, 5, address, coilValue, ref request);
            byte[] response;
            try
            {
                if (this.Logger != null)
                {
                    this.Logger.ToLog("{0} (0x{1}) Coil{2}", new object[]
					{
						this.GetFunctionName(5),
						address,
						value
					});
                }
                LogFrame(request, true);
                this.StatusMessage = string.Empty;
                Send(request, 0, request.Length);
                Thread.Sleep(10);
                response = this.ReadResponse();
                if (response != null)
                {
                    LogFrame(response, false);
                    if (!this.CheckCrc(response, response.Length))
                    {
                        this.StatusMessage = "Received CRC Error";
                        result = new byte[0];
                        return result;
                    }
                    this.StatusMessage = "Response OK";
                    result = response;
                    return result;
                }
                else
                {
                    this.StatusMessage = "No Response";
                    result = new byte[0];
                    return result;
                }
            }
            catch (Exception ex)
            {
                this.StatusMessage = ex.Message;
                result = null;
            }
        }
        return result;
    }

    /// <summary>
    /// Over TCP, the first 6 bytes are the MBAP prefix, and byte 5 gives the number of bytes that
    /// follow. Over RTU, bytes are read one at a time until the buffer is full or a read throws on
    /// timeout. The 262-byte buffer holds the largest TCP frame (6 + 256).
    /// </summary>
    private byte[] ReadResponse()
    {
        if (!this.IsConnected())
        {
            this.StatusMessage = "Modbus not connected";
            return null;
        }
        int num = 0;
        byte[] array = new byte[262];
        byte[] array2 = new byte[1];
        try
        {
            if (this.ExtendedHeader() && !this.IsOffline)
            {
                num += this.Receive(array, 0, 6);//reading of data
                num += this.Receive(array, 6, (int)array[5]);//reading of data
            }
            else
            {
                while (num < array.Length)
                {
                    num += this.Receive(array2, 0, 1);
                    // A read that returns 0 would make this index -1 and throw, which ends the
                    // loop through the catch.
                    array[num - 1] = array2[0];
                }
            }
        }
        catch (Exception)
        {
        }
        if (num <= 0)
        {
            return null;
        }
        byte[] array3 = new byte[num];
        for (int i = 0; i < num; i++)
        {
            array3[i] = array[i];
        }
        return array3;
    }

    /// <summary>
    /// index counts from the first data byte, and dataOffset skips the header. A word that would
    /// run past the end reads as 0.
    /// </summary>
    public ushort GetWordValue(byte[] data, int index)
    {
        if (data.Length <= index + ModbusClient.dataOffset + 1)
        {
            return 0;
        }
        return (ushort)((int)data[index + ModbusClient.dataOffset] << 8 | (int)data[index + ModbusClient.dataOffset + 1]);
    }

    private static int[] DecodeInts(byte[] data, int offset, int count)
    {
        int[] array = new int[count];
        for (int i = 0; i < count; i++)
        {
            array[i] = ((int)data[offset + i * 2] << 8 | (int)data[offset + i * 2 + 1]);
        }
        return array;
    }

    private static float[] DecodeFloats(byte[] data, int offset, int count)
    {
        float[] array = new float[count];
        for (int i = 0; i < count; i++)
        {
            // Each float takes 4 bytes starting at offset + 4*i. Hex.ConvertToFloat is passed true
            // for every value.
            array[i] = Hex.ConvertToFloat(data, offset + i * 4, true);
        }
        return array;
    }
}
