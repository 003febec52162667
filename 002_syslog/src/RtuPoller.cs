/*
 * Polls one Modbus device, described by an RTU configuration, on a background thread, and keeps
 * send, receive, timeout and error counters plus the latest first register value on that
 * configuration object. Start creates the thread that runs myModbusThread. That method opens a
 * serial or TCP link, then repeatedly reads the configured register block and waits out the rest
 * of PollTimeout in 10 ms steps while checking the stop flag. Stop sets the flag, waits up to a
 * second, aborts a thread that is still alive, waits once more and clears the thread reference.
 * Pollers is a static list shared across instances.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ModbusPollerResponder;

internal sealed class RtuPoller
{
    public RTU config;
    public Thread pollThread;
    public RTULogger logger;
    private ModbusClient myModbus;
    /// <summary>
    /// Written by Stop on the calling thread and read by the poll loop before each read and on
    /// every 10 ms wait step.
    /// </summary>
    private bool stopRequested;

    public RtuPoller(RTU setupInfo)
    {
        this.config = setupInfo;
        this.pollThread = null;
        this.logger = new RTULogger(setupInfo);
    }

    public static List<RtuPoller> Pollers = new List<RtuPoller>();

    public bool IsStopRequested()
    {
        return stopRequested;
    }

    private void SetStopRequested(bool value)
    {
        stopRequested = value;
    }

    public string GetStatus()
    {
        if (myModbus == null)
        {
            return "NO-MODBUS";
        }

        return myModbus.StatusMessage;
    }

    /// <summary>
    /// Maps one uppercase letter to a read function; any other character, including lowercase 'c',
    /// falls back to holding registers.
    /// </summary>
    private eRegisters GetModbusReadRegister(char c)
    {
        switch (c)
        {
            case 'C':
                return eRegisters.ReadCoils;
            case 'H':
                return eRegisters.ReadHolding;
            case 'I':
                return eRegisters.ReadInput;
            case 'D':
                return eRegisters.ReadDI;
        }
        return eRegisters.ReadHolding;
    }


    private bool IsSkipPollRead()
    {
        return false;
    }


    private void myModbusThread()
    {

        myModbus = new ModbusClient();
        myModbus.IsOffline = config.asSerial;
        // The extended header is on for TCP and off for serial; Build_wordData reads this back to
        // find the byte count in a reply.
        myModbus.ExtendedHeader(!config.isSerial);
        myModbus.UseFloats = config.asFloat;
        myModbus.Logger = logger;

        if (config.isSerial)
        {
            // Serial read and write timeouts are capped at 100 ms, so a PollTimeout of 500 gives
            // 100 while 50 stays 50.
            int ptimeout = (config.PollTimeout > 100) ? 100 : config.PollTimeout;

            myModbus.OpenSerial(config.ComPort, config.bitRate, config.dataBits, config.parity, config.stopBits, ptimeout, ptimeout);
        }
        else
        {
            // TCP timeouts are capped at 20 ms, so a PollTimeout of 500 gives 20 and 15 stays 15.
            int ptimeout = (config.PollTimeout > 20) ? 20 : config.PollTimeout;

            myModbus.ConnectTcp(config.ipAddr, config.ipPort, ptimeout, ptimeout);
        }

        if (myModbus.IsConnected() == false)
        {
            logger.ToLog("Connection failed: " + myModbus.StatusMessage);
            Stop();
            return;
        }
        else
        {
            logger.ToLog(myModbus.StatusMessage);
        }
        try
        {
            while (IsStopRequested() == false)
            {
                // Marks the start of the cycle so the wait below covers the whole poll period; a
                // read that takes 30 ms with a PollTimeout of 200 leaves about 170 ms of waiting.
                DateTime dt = DateTime.Now;

                try
                {
                    if (IsStopRequested())
                    {
                        return;
                    }
                    ushort wordData = (ushort)0;

                    config.SentCnt++;
                    // On a successful read this buffer is replaced by the decoded array, and only
                    // its first word is stored in config.val.
                    ushort[] wValue = new ushort[(ushort)config.RegCount];

                    if (ReadRegisters(config.Func, config.RegNum, config.RegCount, ref wValue))
                    {
                        config.val = wValue[0];
                        config.ReceiveCnt++;
                    }
                    else
                    {
                        // The "No Response" status is counted as a timeout; every other failure
                        // counts as an error.
                        if (myModbus.StatusMessage.Equals("No Response"))
                            config.TimeoutCnt++;
                        else
                            config.ErrCnt++;
                    }



                }
                catch (Exception ex)
                {
                    logger.ToLog(ex.Message);
                }

                // wait for the rest of the poll interval before the next read
                while ((DateTime.Now - dt).TotalMilliseconds < config.PollTimeout)
                {
                    if (IsStopRequested())
                    {
                        return;
                    }   
                    Thread.Sleep(10);

                }


            }
        }
        finally
        {
            // Runs on every exit from the loop, including the stop-flag returns and an exception
            // thrown outside the inner catch.
            myModbus.Disconnect();
        }
    }

    /// <summary>
    /// Errors while creating or starting the thread are only logged, so a caller cannot tell from
    /// this method whether polling began.
    /// </summary>
    public void Start()
    {
        try
        {
            pollThread = new Thread(new ThreadStart(myModbusThread));
            logger.ToLog("Starting Modbus Thread {0}", config.ToString());
            pollThread.Start();

        }
        catch (Exception ex)
        {
            logger.ToLog("Error in RunLoop " + ex.Message);

        }


    }


    public void Stop()
    {
        logger.ToLog("killing");
        SetStopRequested(true);

        // Wait for the polling thread to finish.
        try
        {

            DateTime dt = DateTime.Now;
            // Waits in 50 ms steps for about one second at most, giving the loop time to see the
            // flag and disconnect.
            while (pollThread.IsAlive)
            {
                Thread.Sleep(50);
                if ((DateTime.Now - dt).TotalMilliseconds >= 1000)
                    break;
            }

            if (pollThread.IsAlive)
            {
                pollThread.Abort();
            }


            dt = DateTime.Now;
            while (pollThread.IsAlive)
            {
                Thread.Sleep(50);
                if ((DateTime.Now - dt).TotalMilliseconds >= 1000)
                    break;
            }


            // Cleared on both paths; if Start never ran, pollThread is null, IsAlive throws, and
            // the catch below clears it instead.
            pollThread = null;
        }
        catch
        {
            pollThread = null;
        }

    }

    /// <summary>
    /// With the extended header on and the client not offline, the byte count sits at index 8 and
    /// data starts at 9; otherwise they are at 2 and 3. A count of 1 yields one word holding that
    /// byte. Any other count yields count/2 words, so 6 gives 3 and 5 gives 2. Any exception
    /// returns null, which callers treat as a failed read.
    /// </summary>
    private ushort[] Build_wordData(byte[] dataB)
    {
        int ii;
        byte lenDB;
        ushort[] wordData;

        try
        {
            int offset;
            if ((myModbus.ExtendedHeader() == true) && (myModbus.IsOffline == false))
            {
                lenDB = dataB[8];
                offset = 9;
            }
            else
            {
                lenDB = dataB[2];
                offset = 3;
            }

            if (lenDB == 1)
            {
                wordData = new ushort[1];
                wordData[0] = dataB[offset];
            }
            else
            {
                int lenW = lenDB / 2;
                ushort[] ws = new ushort[lenW];
                for (ii = 0; ii < lenW; ii++)
                {
                    ws[ii] = myModbus.GetWordValue(dataB, (ii * 2));
                }
                wordData = ws;
            }
        }
        catch
        {
            wordData = null;
        }
        return wordData;
    }

    /// <summary>
    /// pos is 1-based: pos 1 tests bit 0, so a value of 0x0004 with pos 3 returns 1.
    /// </summary>
    private ushort bitGet(ushort value, int pos)
    {
        if ((value & (1 << (pos - 1))) == 0)
        {
            return (ushort)0;
        }
        return (ushort)1;
    }

    /// <summary>
    /// A register type whose byte value exceeds 4 is rejected before any request is sent; only the
    /// first decoded word is returned.
    /// </summary>
    public bool ReadRegister(eRegisters rType, ushort startReg, ref ushort value)
    {
        if (((byte)rType) > 4)
        {
            return false;
        }
        byte[] dataB = myModbus.SendRequest(((byte)rType), config.SlaveAddr, startReg, 1);
        if (!((dataB == null)) && dataB.Length > 0)
        {
            ushort[] wordData = this.Build_wordData(dataB);
            if (wordData != null && wordData.Length > 0)
            {
                value = wordData[0];
                if (logger != null)
                {
                    logger.ToLog("TEST {0}", value);
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// On success the length of value follows the reply's byte count rather than regCount; on
    /// failure value is left unchanged.
    /// </summary>
    public bool ReadRegisters(eRegisters rType, ushort startReg, ushort regCount, ref ushort[] value)
    {
        if (((byte)rType) > 4)
        {
            return false;
        }
        byte[] dataB = myModbus.SendRequest(((byte)rType), config.SlaveAddr, startReg, regCount);
        if (!((dataB == null)) && dataB.Length > 0)
        {
            ushort[] wordData = this.Build_wordData(dataB);
            if (wordData != null && wordData.Length > 0)
            {
                
                value = wordData;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only WriteHolding and WriteMultiCoils are handled, and any other type returns false. Success
    /// means only that a non-empty reply arrived.
    /// </summary>
    public bool WriteRegister(eRegisters rType, ushort startReg, ushort value)
    {
        switch (rType)
        {
            case eRegisters.WriteHolding:
                byte[] dataB = myModbus.SendRequestRaw((byte)rType, config.SlaveAddr, startReg, value);
                return !((dataB == null)) && dataB.Length > 0;
            case eRegisters.WriteMultiCoils:
                ushort[] aValue = new ushort[1];
                aValue[0] = value;
                // The single word is sent with a fixed count of 16.
                byte[] multiB = myModbus.WriteRegisters((byte)rType, config.SlaveAddr, startReg, (ushort)16, aValue);
                return !((multiB == null)) && multiB.Length > 0;
        }


        return false;
    }


}
