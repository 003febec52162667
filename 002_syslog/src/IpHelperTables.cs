/// <summary>
/// Copying this struct copies only the endpoint references, so copies share the same IPEndPoint
/// objects.
/// </summary>
public struct TcpConnectionRow {
    public string State;
    
    public int StateInt;
    
    public System.Net.IPEndPoint LocalEp;
    
    public System.Net.IPEndPoint RemoteEp;
    
    public int DwProcessId;
    
    public string ProcessName;
}

public struct UdpRowEx {
    public System.Net.IPEndPoint LocalEp;
    
    public int DwProcessId;
    
    public string ProcessName;
}

/// <summary>
/// NumberOfEntries is stored separately from TcpRow, and nothing here keeps the two equal.
/// </summary>
public struct TcpTableData {
    public int NumberOfEntries;
    
    public TcpConnectionRow[] TcpRow;
}

/// <summary>
/// Same rule as TcpTableData: NumberOfEntries and UdpRow are set independently.
/// </summary>
public struct UdpTableExData {
    public int NumberOfEntries;
    
    public UdpRowEx[] UdpRow;
}

public struct AddressEntry {
    public string State;
    
    public int StateInt;
    
    public System.Net.IPEndPoint LocalEp;
    
    public System.Net.IPEndPoint RemoteEp;
}

/// <summary>
/// GetTcpStatistics fills the 15 values in MIB_TCPSTATS order: RTO algorithm, minimum and maximum
/// RTO, connection limit, active and passive opens, failed attempts, resets of established
/// connections, connections now established, segments in and out, segments retransmitted, errors
/// in, resets sent and the number of connections; NetworkStatusForm shows them under these names.
/// </summary>
public struct ConnectionBuffer {
    public RadioBeatStatusType Beat;
    
    public int MachineID;
    
    public int MachineModel;
    
    public int M3U8;
    
    public int AAC;
    
    public int KernelVersion;
    
    public int WebVersion;
    
    public int MiiVersion;
    
    public int DaemonVersion;
    
    public int DownloaderVersion;
    
    public int PlayerVersion;
    
    public int ExtraInfo1;
    
    public int ExtraInfo2;
    
    public int ExtraInfo3;
    
    public int ExtraInfo4;
}

/// <summary>
/// Same rule: NumberOfEntries does not follow the length of Entries.
/// </summary>
public struct AddressTableData {
    public int NumberOfEntries;
    
    public AddressEntry[] Entries;
}

public struct UdpListenerRow {
    public System.Net.IPEndPoint LocalEp;
}

/// <summary>
/// Same rule: NumberOfEntries does not follow the length of UdpRow.
/// </summary>
public struct UdpTableData {
    public int NumberOfEntries;
    
    public UdpListenerRow[] UdpRow;
}

/// <summary>
/// GetUdpStatistics fills the 5 values in MIB_UDPSTATS order: datagrams in, datagrams to no port,
/// errors in, datagrams out and the number of listeners.
/// </summary>
public struct ListenerBuffer {
    public int MaxCpuUsage;
    
    public int MaxMemoryUsage;
    
    public int AverageCpuUsage;
    
    public int AverageMemoryUsage;
    
    public int Interval;
}
