using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using syslog;
using syslog.Config;
using System.Configuration;


/// <summary>
/// Syslog listener class
/// </summary>
public sealed class SyslogReceiver
{
    #region Variables
    /// <summary>
    /// Thread safe singleton of SyslogReceiver
    /// </summary>
    private static SyslogReceiver instance;

    /// <summary>
    /// Handlers notified when a syslog message is received
    /// </summary>
    private static MessageHandler messageReceived;

    /// <summary>
    /// IP Address
    /// </summary>
    private IPAddress _address;

    /// <summary>
    /// Socket class for receiving messages from clients
    /// </summary>
    private Socket mReceiveSocket;

    /// <summary>
    /// Socket class for sending forwarding messages
    /// </summary>
    private Socket mForwardSocket;

    /// <summary>
    /// Port number
    /// </summary>
    private readonly int _port;

    /// <summary>
    /// Remote endpoint required for Socket.EndReceiveFrom method
    /// </summary>
    private EndPoint remoteEndPoint;

    private Boolean _isListening = false;

    /// <summary>
    /// Interval handed to the log handler
    /// </summary>
    private int _logTimer = 30;

    /// <summary>
    /// Default read buffer size 1024 bytes.
    /// </summary>
    private byte[] mByteData = new byte[1024];

    /// <summary>
    /// Regular Expression object used to parse the incoming syslog message
    /// </summary>
    private Regex mSyslogMessageParser = new Regex(
        @"<(?<pri>\d+)>(?<timestamp>(?<month>[A-Za-z]{3})\s(?<day>[\s\d]\d)\s(?<hour>\d\d):(?<minute>\d\d):(?<second>\d\d)\s)?(?<device>[^:\s]*)?\s(?<msg>[^\x00]*)(?<ZeroByte>[\x00])?",
        RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);

    /// <summary>
    /// Hash dictionary used to lookup installed log handlers
    /// </summary>
    private Dictionary<string, FourFieldRecord> _ipLogHandlerList = new Dictionary<string, FourFieldRecord>();

    /// <summary>
    /// Hash dictionary used to lookup matched forwarding IP addresses
    /// </summary>
    private Dictionary<string, string[]> _forwardingList = new Dictionary<string, string[]>();

   /// <summary>
   /// Maintains the log entries for the connected ip log handlers
   /// </summary>
    private MessageQueue _logHandler;


    #endregion Variables

    /*
     * Consturctor that takes an ip address and port as parameters
     */
    
    private SyslogReceiver(string address, int port, int timerInterval)
    {
        // The address is checked before any parsing, so a null value fails here rather than inside
        // ToUpper below.
        if (address == null)
        {
            throw new ArgumentNullException("ipAddress", "IP Address is required.");
        }

        //Parse the IP Address and instantiate the IPAddress object
        IPAddress ipAddress = null;

        // "ANY" in any letter case is accepted without parsing and leaves ipAddress null; any
        // other text must parse as an IP address.
        if (address.ToUpper() != "ANY" && !IPAddress.TryParse(address, out ipAddress))
        {
            throw new ArgumentException("Invalid IP Address.", "ipAddress");
        }

        if (port < 0 || port > 65535)
        {
            throw new ArgumentOutOfRangeException("port", "Port number must be between 0 and 65535.");
        }

        if (timerInterval <= 0)
        {
            throw new ArgumentOutOfRangeException("timerInterval", "Timer Interval must be greather than 0");

        }

        // Null only on the "ANY" path, which binds the listener to every local interface.
        if (ipAddress == null)
        {
            ipAddress = IPAddress.Any;
        }

        this._address = ipAddress;
        this._port = port;
        _logTimer = timerInterval;
    }


    /// <summary>
    /// Are we currently listening
    /// </summary>
    /// <returns>a true/false</returns>
    public bool IsStarted()
    {
        return _isListening;
    }

    private void SetListenerStatus(bool value)
    {
        _isListening = value;
    }

    /// <summary>
    /// Registers a handler that is called when a SyslogMessage is published
    /// </summary>
    public static void AddHandler(MessageHandler handler)
    {
        // Lock-free add. Delegate.Combine builds a new list, and CompareExchange publishes it only
        // if no other thread changed messageReceived in the meantime; otherwise the loop retries
        // with the newer list.
        MessageHandler current = messageReceived;
        MessageHandler previous;
        do
        {
            previous = current;
            MessageHandler combined = (MessageHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<MessageHandler>(ref messageReceived, combined, previous);
        } while ((object)current != (object)previous);
    }

    /// <summary>
    /// Unregisters a handler added with AddHandler
    /// </summary>
    public static void RemoveHandler(MessageHandler handler)
    {
        // Same compare-and-retry pattern as AddHandler, so a concurrent add or remove is never
        // lost. Removing a handler that was never added leaves the list unchanged.
        MessageHandler current = messageReceived;
        MessageHandler previous;
        do
        {
            previous = current;
            MessageHandler remaining = (MessageHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<MessageHandler>(ref messageReceived, remaining, previous);
        } while ((object)current != (object)previous);
    }


    /// <summary>
    /// Creates a new instance of the SyslogReceiver class with the given hostname and port
    /// </summary>
    /// <param name="ipAddress">hostname</param>
    /// <param name="port">Port</param>
    public static SyslogReceiver CreateInstance(String address, int port, int timerInterval)
    {
        // Only the first call creates the receiver; later calls return it and ignore their
        // address, port and interval.
        if (instance == null)
        {
            instance = new SyslogReceiver(address, port, timerInterval);
        }
        return instance;
    }
    public static SyslogReceiver GetInstance()
    {
        return instance;
    }

    /// <summary>
    /// Starts the listener
    /// </summary>
    /// <returns></returns>
    public bool Start()
    {
        // The listening flag mirrors whether initialisation succeeded, so IsStarted is false after
        // any failed step.
        SetListenerStatus(InitListener());
        return IsStarted();
    }

    /// <summary>
    /// Starts the listener service 
    /// </summary>
    /// <returns></returns>
    private bool  InitListener()
    {            
        //is the configuration parameter initialized
        HandlerSection sConfig;

        try
        {
           // A malformed configuration section throws here; it is logged and the listener stays
           // stopped. A missing section returns null and is allowed.
           sConfig = (HandlerSection)ConfigurationManager.GetSection("syslogConfiguration");
        }
        catch (Exception ce)
        {
            EventLogWriter.WriteEntry(
                "Error encountered configuring syslog listener:" + ce.Message,
                EventLogEntryType.Error);

            return false;
        }

        // If the listening port is bound then exit
        if (mReceiveSocket != null)
        {
            // An existing receive socket is reused, so a second Start does not rebind the port or
            // register the handlers again.
            return true;
        }

        if (mReceiveSocket != null && mReceiveSocket.IsBound)
        {
            return true;
        }

        // Bind the socket to the listening port.
        try
        {
            // IPv4 UDP only; the bind address must therefore be an IPv4 address or Any.
            mReceiveSocket = new Socket(
                AddressFamily.InterNetwork,
                SocketType.Dgram,
                ProtocolType.Udp);
        }
        catch (Exception ce)
        {
            EventLogWriter.WriteEntry(
                "Error encountered creating udp receiving socket:" + ce.Message,
                EventLogEntryType.Error);

            return false;
        }

        try
        {
            mReceiveSocket.Bind(
                new IPEndPoint(_address, _port));
        }

        catch (Exception be)
        {
            //Unable to initialize listener then dispose socket
            mReceiveSocket.Close();
            // Cleared so that a later Start tries to create and bind a new socket instead of
            // returning early on this closed one.
            mReceiveSocket = null;

            EventLogWriter.WriteEntry(
                "Error encountered binding socket:" + be.Message,
                EventLogEntryType.Error);

            return false;
        }

        if (mReceiveSocket == null)
            return false;

        // The queue is created only after the bind succeeds, so a failed Start never leaves one
        // behind.
        _logHandler = new MessageQueue(_logTimer);

        // A restart after Stop fills the tables again from the configuration.
        _ipLogHandlerList.Clear();
        _forwardingList.Clear();

        if (sConfig != null)
        {
            //Initialize and register the Log Handlers
            foreach (HandlerElement h in sConfig.Handlers)
            {
                // One record per configured handler. Handlers without a LogDir are not registered
                // with the queue but can still be listed for their forwarders.
                FourFieldRecord iph  = new FourFieldRecord(h.IP, h.LogPrefix, h.LogDir, h.LogTag);

                //register the handler
                if (h.LogDir != null)
                {
                    _logHandler.RegisterSession(iph);
                }

                if (h.LogForwarders != null)
                {
                    // Both ',' and ';' separate addresses. Each entry is used as a dictionary key
                    // unchanged, so it must match the sender's IPAddress.ToString() text exactly.
                    String[] ipAddresses = h.LogForwarders.Split(',', ';');

                    // create the forwaring lists
                    for (int cnt = 0; cnt < ipAddresses.Length; cnt++)
                    {
                        // Dictionary.Add throws on a duplicate key, so the same address listed
                        // twice, in one handler or across handlers, aborts Start with an
                        // exception.
                        _ipLogHandlerList.Add(ipAddresses[cnt], iph);
                        if (h.FiltIP != null && h.FiltIP.Length > 0)
                            _forwardingList.Add(ipAddresses[cnt], h.FiltIP.Split(',', ';'));
                    }
                }
            }
        }

        // The forwarding socket is only needed when at least one source address has forward
        // targets.
        if( _forwardingList.Count > 0 )
        {
            // Try to initialize the send socket:
            try
            {
                mForwardSocket = new Socket(
                    AddressFamily.InterNetwork,
                    SocketType.Dgram,
                    ProtocolType.Udp);

                // Port 0 lets the system choose any free local port for outgoing forwarded
                // datagrams.
                mForwardSocket.Bind(
                    new IPEndPoint(System.Net.IPAddress.Any, 0));
            }

            catch (Exception )
            {
               // unable to create the forward socket, ignore
            }
        }

        try
        {
           // The first receive is posted last, after the handler and forwarding tables are filled,
           // so the callback never sees them half built.
           BeginReceive();
        }

       catch (Exception be)
       {
           EventLogWriter.WriteEntry(
            "Error instantiating the log handler " + be.Message, EventLogEntryType.Error);

           return false ;
       }
        
        return true;

    }


     /// <summary>
    /// Start the listening thread, based upon the given Operating System.
    /// </summary>
    public bool BeginReceive()
    {
        // Don't try to listen if we don't have a socket connection.
        if (mReceiveSocket == null)
        {
            return false;
        }

        // Each time a message is received, we have to reset the
        // remote IP endpoint to Any again so we'll receive a datagram
        // from any source.
        // Remote endpoint required for Socket.EndReceiveFrom method.
        try
        {
            // A fresh Any endpoint is needed for every receive; ReceiveFrom overwrites it with the
            // sender's address.
            remoteEndPoint = new IPEndPoint(System.Net.IPAddress.Any, 0);

            // clean out the buffer
            mByteData = new byte[1024];

            // The socket is passed as the async state so the callback ends the receive on the same
            // socket that started it.
            mReceiveSocket.BeginReceiveFrom(
                mByteData,
                0,
                mByteData.Length,
                SocketFlags.None,
                ref remoteEndPoint,
                new AsyncCallback(ReceiveMessageHandler),
                mReceiveSocket);
        }
        catch (Exception be)
        {
            // Well, kill the socket and wait for the next thread that can listen.
            mReceiveSocket.Close();
            mReceiveSocket = null;
            EventLogWriter.WriteEntry(
                "Error instantiating the listening thread:\r\n" +
                be.Message, EventLogEntryType.Warning);
        }
        // Returns true even when posting failed and the socket was closed; only a missing socket
        // returns false.
        return true;
    }


    /// <summary>
    /// Executes after a forwarded SyslogMessage is sent
    /// </summary>
    /// <param name="ar"></param>
    private void forwardMessageHandler(IAsyncResult ar)
    {
        //Retrieve the state object and finish the asynchornous send
        Socket so = (Socket)ar.AsyncState;
        
        // Completes the send started in ReceiveMessageHandler.
        if( so != null)
           so.EndSendTo(ar);
    }

    // This function executes each time a message is received
    /// <summary>
    /// Callback handler for the BeginReceiveFrom function
    /// </summary>
    /// <param name="ar">async result containing information about the asynchronous action</param>
    private void ReceiveMessageHandler(IAsyncResult ar)
    {
        SyslogMessage sMessage;
        string hostname;
        int priority;
         
        // Text message, in case we need to parse it.
        string MessageText;
        
        // Match the text against the parsing regular expression.
        Match receiveMatch;
        IPEndPoint remoteIPEndPoint;


        // retrieve the socket object from the argument
        Socket so =(Socket) ar.AsyncState;

        // Get the data, using EndReceiveFrom. It requires an EndPoint
        // object to work, so we'll declare a generic one and then
        // set it to be the IPEndPoint we used previously.
        EndPoint recvEP = null;
        remoteIPEndPoint = null;
        // EndReceiveFrom fills recvEP with the sender's address, which later selects the
        // forwarding and handler entries.
        remoteEndPoint = new IPEndPoint(System.Net.IPAddress.Any, 0);
        int bytecount;

        try
        {
            recvEP = remoteEndPoint;
            bytecount = so.EndReceiveFrom(
                ar,
                ref recvEP);
            remoteIPEndPoint = (IPEndPoint)recvEP;
        }

        catch (Exception be)
        {
            // After Stop the socket field is null and the closed socket makes EndReceiveFrom
            // throw; the null check keeps that expected error out of the event log.
            if ( mReceiveSocket != null )
                EventLogWriter.WriteEntry(
                    "Error encountered receiving message\r\n" +
                    be.Message, EventLogEntryType.Warning);

            bytecount = -1;
        }

        // Stop has run, so no new receive is posted and the loop ends here.
        if (mReceiveSocket == null)
            return;

        // Covers zero-length datagrams and receive errors (-1); both simply re-arm the receive.
        if (bytecount <= 0)
        {
            // Start listening again in case we got an empty datagram
            BeginReceive();
            return;
        }


        // should we forward the message to others
        if (_forwardingList.ContainsKey(remoteIPEndPoint.Address.ToString()) && mReceiveSocket != null && mForwardSocket != null)
        {
            // yes, what IP address does it need to go to
            foreach (string ipAddress in _forwardingList[remoteIPEndPoint.Address.ToString()])
            {
                // make a copy of the data
                byte[] mbCopy = new byte[mByteData.Length];
                // Each send gets its own copy because BeginReceive replaces mByteData while the
                // send may still be running. Only the first bytecount bytes are sent.
                mByteData.CopyTo(mbCopy,0);

                // Forwarded datagrams always go to UDP port 514 on each target, and the sender's
                // original bytes are passed on unchanged.
                mForwardSocket.BeginSendTo(
                    mbCopy,
                    0,
                    bytecount,
                    SocketFlags.None,
                    new IPEndPoint(IPAddress.Parse(ipAddress), 514),
                    new AsyncCallback(forwardMessageHandler),
                    mForwardSocket);
            }               
        }

        // strip out the syslog message

        MessageText = null;

        try
        {
           // Bytes outside 7-bit ASCII decode to '?', so non-ASCII text is altered in the parsed
           // message but not in the forwarded copy.
           MessageText = Encoding.ASCII.GetString(mByteData, 0, bytecount);
        }

        catch( Exception dx)
        {
            EventLogWriter.WriteEntry(
              "Error decoding the syslog message ignoring faulty message \r\n" +
               dx.Message, EventLogEntryType.Warning);
        }

                    
        // Match the incoming message to the regex object
        receiveMatch = mSyslogMessageParser.Match(MessageText);

        // Create a new Syslog message entry
        if (receiveMatch != null && !String.IsNullOrEmpty(MessageText) )
        {
        

            // Parse the Priority number
            priority = (
                Int32.TryParse(
                    receiveMatch.Groups["pri"].Value,
                    out priority)) ?
                priority : 0;

            // Parse the device name or IP
            hostname = null;

            // Parse the date time out of the message, if there is one.
            DateTime? parseResult = null;

            // Does it have a timestamp?
            if (!String.IsNullOrEmpty(receiveMatch.Groups["timestamp"].Value))
            {
                // There's a timestamp. Parse it into the parseResult variable.
                // If we fail, we'll set the DateTime to now.
                if (!String.IsNullOrEmpty(receiveMatch.Groups["month"].Value))
                {
                    try
                    {
                        parseResult = new DateTime(
                            DateTime.Now.Year,
                            CustomMonthParse(receiveMatch.Groups["month"].Value),
                            int.Parse(receiveMatch.Groups["day"].Value),
                            int.Parse(receiveMatch.Groups["hour"].Value),
                            int.Parse(receiveMatch.Groups["minute"].Value),
                            int.Parse(receiveMatch.Groups["second"].Value));
                    }
                    catch (ArgumentException)
                    {
                        // parseResult is already null. Don't change it.
                    }
                }

                // If the device name isn't blank, parse it.
                if (!String.IsNullOrEmpty(receiveMatch.Groups["device"].Value))
                {
                    hostname = receiveMatch.Groups["device"].Value;
                }
            }

            // If there was no timestamp to parse, we need to set the date to now.
            if (parseResult == null)
            {
                // With no usable timestamp, the local receive time is used.
                parseResult = DateTime.Now;
            }

            if (String.IsNullOrEmpty(hostname))
            {
                // With no device name, the sender's "address:port" text becomes the hostname.
                hostname = remoteIPEndPoint.ToString();
            }

            // Parse the message.
            string messageTrunk = null;
            if (receiveMatch.Groups["msg"].Value != null)
            {
                messageTrunk = receiveMatch.Groups["msg"].Value;
               
                try
                {
                    // Process the received syslog entry
                   
                    sMessage = new SyslogMessage(priority, parseResult.Value, hostname, messageTrunk);

                    // let the connected applications know of the incoming logging events
                    if (messageReceived != null)
                    {
                        // Subscribers are called on the socket callback thread, before the
                        // log-handler lookup, for every message from every source.
                        messageReceived(new SyslogMessageEventArgs(sMessage));
                    }

                    // If the remote IP endpoint is not in the host IP list, then we'll
                    //   cut straight to the listening again and forget this
                    if (!_ipLogHandlerList.ContainsKey(remoteIPEndPoint.Address.ToString()))
                    {
                        // A sender with no configured handler is not parsed or queued; listening
                        // resumes at once.
                        BeginReceive();
                        return;
                    }

                    String[] lines = null;

                    //have we been we initalized
                    if(_ipLogHandlerList[remoteIPEndPoint.Address.ToString()].GetServiceTypeName() != null)
                    {
                        try
                        {
                           // A parser exception is logged and leaves lines null, so nothing is
                           // queued for this message.
                           lines = _ipLogHandlerList[remoteIPEndPoint.Address.ToString()].GetServiceInstance().Parse(sMessage);
                        }

                        catch( Exception ex)
                        {
                             // something wrong in here just log the entry
                            EventLogWriter.WriteEntry(
                            "Error in parser for device " + remoteIPEndPoint.Address.ToString() + "lines =  " +
                            ex.Message, EventLogEntryType.Warning);
                        }
                    }
                    // There is a handler for the remote IP, and the syslog message was
                    // parsed into something. Log it!
                    if ((lines != null) && (_logHandler != null) && ( _ipLogHandlerList[remoteIPEndPoint.Address.ToString()].GetStorerTypeName()  != null))
                    {
                        // Entries are queued under the record's assembly name, and only when a
                        // parser produced lines and a storer is configured.
                        _logHandler.Enqueue(_ipLogHandlerList[remoteIPEndPoint.Address.ToString()].GetAssemblyName(), lines);
                    }

                }

                catch (Exception ee)
                {
                    // something wrong in here just log the entry
                    EventLogWriter.WriteEntry(
                    "Error in Event parser lines =  " +
                    ee.Message, EventLogEntryType.Warning);
                }    
            }
        }

        // Regardless of what happens, we're going to start listening again.
        BeginReceive();
    }


    /// <summary>
    /// Closing the receive socket completes the pending receive with an error; the callback then
    /// sees the null field and stops listening.
    /// </summary>
    public void Stop()
    {
        SetListenerStatus(false);

        //close the sockets
        if (mReceiveSocket != null)
        {
            mReceiveSocket.Close();
            mReceiveSocket = null;
        }

        if (mForwardSocket != null)
        {
            mForwardSocket.Close();
            mForwardSocket = null;
        }
        //if there is a log handler, we need to gracefully close it
        if (_logHandler != null)
        {
            _logHandler.ShutdownLogHandler();
        }

    }

     //parse out the 3 character month from the syslog date time format
     private static int CustomMonthParse (string s)
     {
         //first convert the word month to lower case

         string smallcap = s.ToLower().Substring(0,3);  

         // Only the first three letters are compared, case-insensitively, so "Sept" maps to 9.
         // Input shorter than three characters throws from Substring.
         switch (smallcap)
         {
            case "jan": return 1;
            case "feb": return 2;
            case "mar": return 3;
            case "apr": return 4;
            case "may": return 5;
            case "jun": return 6;
            case "jul": return 7;
            case "aug": return 8;
            case "sep": return 9;
            case "oct": return 10;
            case "nov": return 11;
            case "dec": return 12;
            default: throw new Exception("Unknown Month format Exception " + s);
         }
    }

    /// <summary>
    /// Handler delegate for received syslog messages
    /// </summary>
    /// <param name="e">Syslog message event data</param>
    public delegate void MessageHandler(SyslogMessageEventArgs e);

}
