using System;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// Fills public snapshots of the TCP and UDP tables and statistics through native calls; each Load
/// or Reset method replaces only its own field.
/// </summary>
public sealed class NetworkTableReader
{
	private const int ErrorIoPending = 997;

	public AddressTableData AddressTable;
	public ConnectionBuffer ConnectionBuffer;
	public TcpTableData TcpTable;
	public ListenerBuffer ListenerBuffer;
	public UdpTableData UdpTable;
	public UdpTableExData UdpTableEx;

	/// <summary>
	/// Throws unless the native call reports pending I/O (997), so a returned structure always
	/// belongs to an operation still in flight.
	/// </summary>
	public NativeOverlapped AllocateOverlapped()
	{
		var overLapped = new NativeOverlapped();
		var ret = NetworkApi.EnableRouter(IntPtr.Zero, ref overLapped);
		if(ret!=ErrorIoPending)
			throw new Exception("GetOverlappedResult Error, ErrorCode :"+NetworkApi.GetErrorMessage(ret));
		return overLapped;
	}
	/// <summary>
	/// A nonzero result from the native call is turned into an exception; zero means the operation
	/// completed.
	/// </summary>
	public void FreeOverlapped(ref NativeOverlapped overLapped)
	{
		int bytesRecv;
		var ret = NetworkApi.UnenableRouter(ref overLapped, out bytesRecv);
		if(ret!=0)
			throw new Exception("WSAGetOverlappedResult, ErrorCode :"+NetworkApi.GetErrorMessage(ret));
	}
	public void ResetConnectionBuffer()
	{
		ConnectionBuffer = default(ConnectionBuffer);
		NetworkApi.GetTcpStatistics(ref ConnectionBuffer);
	}
	/// <summary>
	/// Makes two passes: the first reads only the entry count to size a buffer of 24 bytes per row
	/// plus a 4-byte count header.
	/// </summary>
	public void LoadTcpTable()
	{
		var tcpRowSize = 24;
		IntPtr tcpTableArray = Marshal.AllocHGlobal(100000);
		// On a failed call the method returns early and TcpTable keeps its previous contents.
		if (NetworkApi.AllocateAndGetTcpExTableFromStack(ref tcpTableArray, true, NetworkApi.GetProcessHeap(), 0, 2)!=0) {
			return;
		}

        var offset = 0;
		// Only the low 32 bits of the first pointer-sized read are kept, which is the row count.
		var numberOfEntries = (int)Marshal.ReadIntPtr(tcpTableArray);
		tcpTableArray = IntPtr.Zero;

		Marshal.FreeHGlobal(tcpTableArray);
		var tcpTableSize = numberOfEntries * tcpRowSize + 4;

		// TcpTable is cleared only after the first call succeeds, so a failure on the second call
		// leaves it empty.
		TcpTable = default(TcpTableData);

		tcpTableArray = Marshal.AllocHGlobal(tcpTableSize);
		
		if (NetworkApi.AllocateAndGetTcpExTableFromStack(ref tcpTableArray, true, 
            NetworkApi.GetProcessHeap(), 0, 2)!=0) {
			return;
		}

        IntPtr mtable = tcpTableArray;
        offset = 0;
		numberOfEntries = (int)Marshal.ReadIntPtr(mtable);
		TcpTable.NumberOfEntries = numberOfEntries;
        TcpTable.TcpRow = new TcpConnectionRow[numberOfEntries];

		offset += 4;
        mtable = IntPtr.Add(mtable, offset);

		// Each row is six 4-byte fields: state, local address, local port, remote address, remote
		// port, process ID.
		for (var i = 0; i < numberOfEntries; i++)
        {
			TcpTable.TcpRow[i].State=GetState((int)Marshal.ReadIntPtr(mtable));
			TcpTable.TcpRow[i].StateInt=(int)Marshal.ReadIntPtr(mtable);
			mtable = IntPtr.Add(mtable, 4);
			uint tIpAdr = (uint)((int)Marshal.ReadIntPtr(mtable));
			mtable = IntPtr.Add(mtable, 4);
			uint mPort1 = (uint)((int)Marshal.ReadIntPtr(mtable));
			mtable = IntPtr.Add(mtable, 4);
            TcpTable.TcpRow[i].LocalEp=new System.Net.IPEndPoint(tIpAdr, (int)GetPort(mPort1));
            uint ip1 = (uint)((int)Marshal.ReadIntPtr(mtable));
            mtable = IntPtr.Add(mtable, 4);
            uint port = 0;
            // The remote port is read only when the remote address is nonzero; otherwise it stays
            // 0.
            if (ip1 != 0)
            {
                port = (uint)((int)Marshal.ReadIntPtr(mtable));
                port = GetPort(port);
            }
            mtable = IntPtr.Add(mtable, 4);
            TcpTable.TcpRow[i].RemoteEp = new System.Net.IPEndPoint(ip1, (int)port);
            TcpTable.TcpRow[i].DwProcessId=(int)Marshal.ReadIntPtr(mtable);
            TcpTable.TcpRow[i].ProcessName = GetProcessName(TcpTable.TcpRow[i].DwProcessId);

            mtable = IntPtr.Add(mtable, 4);
		}
		Marshal.FreeHGlobal(tcpTableArray);
		mtable = IntPtr.Zero;
	}

    /// <summary>
    /// Tries a 20000-byte buffer first; on failure retries once with the size the call reports, and
    /// on a second failure returns leaving AddressTable unchanged.
    /// </summary>
    public void LoadAddressTable()
    {
		var mTable = new byte[20000];
		var mRetInt=20000;
		if (NetworkApi.GetTcpTable(mTable,out mRetInt, true)!=0) {
			mTable=new byte[mRetInt];
			if (NetworkApi.GetTcpTable(mTable,out mRetInt, true)!=0) {
				return;
			}
		}

		AddressTable = default(AddressTableData);
		var offset = 0;
		AddressTable.NumberOfEntries = BitConverter.ToInt32(mTable, offset);
        offset += 4;
		AddressTable.Entries=new AddressEntry[AddressTable.NumberOfEntries];
        for (var i = 0; i < AddressTable.NumberOfEntries; i++)
        {
			// Only the low byte of the 4-byte state field is used, so values above 255 are lost.
			var value=Convert.ToInt32(mTable[offset]);
            AddressTable.Entries[i].State = GetState(value);
			AddressTable.Entries[i].StateInt = value;
            offset += 4;
			var ip = mTable[offset] + "." + mTable[offset + 1] + "." + mTable[offset + 2] + "." + mTable[offset + 3];
            offset += 4;
			// Bytes 0 and 1 form the port in network order, for example 0x1F 0x90 gives 8080;
			// bytes 2 and 3 land in the high bits and are expected to be zero.
			var port = (mTable[offset] << 8) + mTable[offset + 1] + (mTable[offset + 2] << 24) + (mTable[offset + 3] << 16);
			offset += 4;
			AddressTable.Entries[i].LocalEp = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(ip), port);
			var ip2 = mTable[offset] + "." + mTable[offset + 1] + "." + mTable[offset + 2] + "." + mTable[offset + 3];
            offset += 4;
			port = 0;
			// A wildcard remote address keeps port 0, matching LoadTcpTable.
			if (ip2 != "0.0.0.0")
				port = (mTable[offset] << 8) + mTable[offset + 1] + (mTable[offset + 2] << 24) + (mTable[offset + 3] << 16);
			offset += 4;
			AddressTable.Entries[i].RemoteEp = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(ip2), port);

        }
    }
	public void ResetListenerBuffer()
	{
		ListenerBuffer = default(ListenerBuffer);
		NetworkApi.GetUdpStatistics(ref ListenerBuffer);
	}
	/// <summary>
	/// Same two-try sizing as LoadAddressTable; each row is 8 bytes of address and port.
	/// </summary>
	public void LoadUdpTable()
	{
		var mTable = new byte[20000];
		var mRetInt = 20000;
		if (NetworkApi.GetUdpTable(mTable, out mRetInt, true) != 0) {
			mTable = new byte[mRetInt];
			if (NetworkApi.GetUdpTable(mTable, out mRetInt, true) != 0) {
				return;
			}
		}

		UdpTable = default(UdpTableData);
		var offset = 0;
		UdpTable.NumberOfEntries = BitConverter.ToInt32(mTable, offset);
		offset += 4;
		UdpTable.UdpRow = new UdpListenerRow[UdpTable.NumberOfEntries];
		for (var i = 0; i < UdpTable.NumberOfEntries; i++)
		{
			var ip = mTable[offset] + "." + mTable[offset + 1] + "." + mTable[offset + 2] + "." + mTable[offset + 3];
			offset += 4;
			var port = (mTable[offset] << 8) + mTable[offset + 1] + (mTable[offset + 2] << 24) + (mTable[offset + 3] << 16);
			offset += 4;
			UdpTable.UdpRow[i].LocalEp = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(ip), port);
		}
	}
	/// <summary>
	/// Same two-pass sizing as LoadTcpTable with 12-byte rows: address, port, process ID.
	/// </summary>
	public void LoadUdpTableEx()
	{
		var udpRowSize = 12;
		IntPtr mUdpExTableArray = Marshal.AllocHGlobal(100000);
		if (NetworkApi.AllocateAndGetUdpExTableFromStack(ref mUdpExTableArray, true, NetworkApi.GetProcessHeap(), 0, 2) != 0) {
			return;
		}

		var offset = 0;
		var numberOfEntries = (int)Marshal.ReadIntPtr(mUdpExTableArray);
		mUdpExTableArray = IntPtr.Zero;

		Marshal.FreeHGlobal(mUdpExTableArray);
		var udpTableSize = numberOfEntries * udpRowSize + 4;

		UdpTableEx = default(UdpTableExData);

		mUdpExTableArray = Marshal.AllocHGlobal(udpTableSize);
		if (NetworkApi.AllocateAndGetUdpExTableFromStack(ref mUdpExTableArray, true, NetworkApi.GetProcessHeap(), 0, 2) != 0) {
			return;
		}

		IntPtr ptr = mUdpExTableArray;
		offset = 0;
		numberOfEntries = (int)Marshal.ReadIntPtr(ptr);
		UdpTableEx.NumberOfEntries = numberOfEntries;
		UdpTableEx.UdpRow = new UdpRowEx[numberOfEntries];
		offset += 4;
		ptr = IntPtr.Add(ptr, offset);
		for (var i = 0; i < numberOfEntries; i++)
		{
			uint localAddr = (uint)((int)Marshal.ReadIntPtr(ptr));
			ptr = IntPtr.Add(ptr, 4);
			uint localPort = (uint)((int)Marshal.ReadIntPtr(ptr));
			ptr = IntPtr.Add(ptr, 4);
			UdpTableEx.UdpRow[i].LocalEp = new System.Net.IPEndPoint(localAddr, (int)GetPort(localPort));
			UdpTableEx.UdpRow[i].DwProcessId = (int)Marshal.ReadIntPtr(ptr);
			UdpTableEx.UdpRow[i].ProcessName = GetProcessName(UdpTableEx.UdpRow[i].DwProcessId);
			ptr = IntPtr.Add(ptr, 4);
		}
		Marshal.FreeHGlobal(mUdpExTableArray);
		ptr = IntPtr.Zero;
	}
    /// <summary>
    /// Swaps the two low bytes from network to host order on a little-endian machine, for example
    /// 0x901F gives 0x1F90 (8080); byte.Parse throws if bits above 16 are set.
    /// </summary>
    private ushort GetPort(uint tPort1)
    {
        return BitConverter.ToUInt16(new[] { byte.Parse((tPort1 >> 8).ToString()), byte.Parse((tPort1 & 0xff).ToString()) }, 0);
    }
    /// <summary>
    /// Names the MIB_TCP_STATE numbers (2 listen, 5 established, ...); returns an empty string for
    /// any value outside 1 to 12.
    /// </summary>
    private string GetState(int state)
    {
        var mCtemp = string.Empty;
        switch (state)
        {
            case 1:
                mCtemp = "Closed";
                break;
            case 2:
                mCtemp = "Listen";
                break;
            case 3:
                mCtemp = "SynSent";
                break;
            case 4:
                mCtemp = "SynRecived";
                break;
            case 5:
                mCtemp = "Established";
                break;
            case 6:
                mCtemp = "FinWait1";
                break;
            case 7:
                mCtemp = "FinWait2";
                break;
            case 8:
                mCtemp = "CloseWait";
                break;
            case 9:
                mCtemp = "Closing";
                break;
            case 10:
                mCtemp = "LastAck";
                break;
            case 11:
                mCtemp = "classTimeWait";
                break;
            case 12:
                mCtemp = "DeleteNcb";
                break;

        }
        return mCtemp;
    }

    /// <summary>
    /// Any lookup failure, such as an exited process or denied access, yields a fixed text instead
    /// of an exception.
    /// </summary>
    private string GetProcessName(int pid)
    {
        try
        {
            return System.Diagnostics.Process.GetProcessById(pid).ProcessName;
        }
        catch (Exception )
        {
            return "Can not find PID";
        }
    }
}
