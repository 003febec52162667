/// <summary>
/// Copying this struct copies only the endpoint references, so copies share the same IPEndPoint
/// objects.
/// </summary>
public struct TcpConnectionRow {
    public string Name;
    
    public int Port;
    
    public System.Net.IPEndPoint LocalEndPoint;
    
    public System.Net.IPEndPoint RemoteEndPoint;
    
    public int Timeout;
    
    public string Description;
}

public struct UdpRowEx {
    public System.Net.IPEndPoint Address;
    
    public int Port;
    
    public string Label;
}

/// <summary>
/// Count is stored separately from Entries, and nothing here keeps the two equal.
/// </summary>
public struct TcpTableData {
    public int Count;
    
    public TcpConnectionRow[] Entries;
}

/// <summary>
/// Same rule as TcpTableData: Count and Endpoints are set independently.
/// </summary>
public struct UdpTableExData {
    public int Count;
    
    public UdpRowEx[] Endpoints;
}

public struct AddressEntry {
    public string Name;
    
    public int Port;
    
    public System.Net.IPEndPoint LocalEndPoint;
    
    public System.Net.IPEndPoint RemoteEndPoint;
}

public struct ConnectionBuffer {
    public int StatCount01;
    
    public int StatCount02;
    
    public int StatCount03;
    
    public int StatCount04;
    
    public int StatCount05;
    
    public int StatCount06;
    
    public int StatCount07;
    
    public int StatCount08;
    
    public int StatCount09;
    
    public int StatCount10;
    
    public int StatCount11;
    
    public int StatCount12;
    
    public int StatCount13;
    
    public int StatCount14;
    
    public int StatCount15;
}

/// <summary>
/// Same rule: Count does not follow the length of Items.
/// </summary>
public struct AddressTableData {
    public int Count;
    
    public AddressEntry[] Items;
}

public struct UdpListenerRow {
    public System.Net.IPEndPoint EndPoint;
}

/// <summary>
/// Same rule: Count does not follow the length of Holders.
/// </summary>
public struct UdpTableData {
    public int Count;
    
    public UdpListenerRow[] Holders;
}

public struct ListenerBuffer {
    public int Counter01;
    
    public int Counter02;
    
    public int Counter03;
    
    public int Counter04;
    
    public int Counter05;
}
