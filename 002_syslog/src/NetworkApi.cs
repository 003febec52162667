/*
 * Declares bindings to IP Helper and kernel32 functions for UDP and TCP statistics and connection
 * tables. It also provides a helper that turns a Win32 error code into readable text. The table
 * functions fill a caller-sized byte buffer and report the needed size through pdwSize. The
 * Allocate variants return a native pointer and take the heap to use, such as the one from
 * GetProcessHeap.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

public sealed class NetworkApi
{
	[DllImport("iphlpapi.dll", SetLastError = true)]
	public static extern int GetUdpStatistics(ref ListenerBuffer pUdpStats);

	[DllImport("iphlpapi.dll", SetLastError = true)]
	public static extern int GetUdpTable(byte[] pUdpTable, out int pdwSize, bool bOrder);

	[DllImport("iphlpapi.dll", SetLastError = true)]
	public static extern int GetTcpStatistics(ref ConnectionBuffer pdwTcpStats);

	[DllImport("iphlpapi.dll", SetLastError = true)]
	public static extern int GetTcpTable(byte[] pTcpTable, out int pdwSize, bool bOrder);

	[DllImport("iphlpapi.dll", SetLastError = true)]
	public static extern int AllocateAndGetTcpExTableFromStack(ref IntPtr pTcpTable, bool bOrder, IntPtr heap, int flags, int af);

	[DllImport("iphlpapi.dll", SetLastError = true)]
	public static extern int AllocateAndGetUdpExTableFromStack(ref IntPtr pUdpTable, bool bOrder, IntPtr heap, int flags, int af);

	[DllImport("iphlpapi.dll", SetLastError = true)]
	public static extern int EnableRouter(IntPtr inStack, ref NativeOverlapped pOverlapped);

	[DllImport("iphlpapi.dll", SetLastError = true)]
	public static extern int UnenableRouter(ref NativeOverlapped pOverlapped, out int pfEnabled);

	[DllImport("kernel32", SetLastError = true)]
	public static extern int GetOverlappedResult(IntPtr hFile, ref NativeOverlapped lpOverlapped, out int lpNumberOfBytesTransferred, bool bWait);

	[DllImport("kernel32", SetLastError = true)]
	public static extern IntPtr GetProcessHeap();

	[DllImport("kernel32", SetLastError = true)]
	private static extern int FormatMessage(int dwFlags, IntPtr lpSource, int dwMessageId, int dwLanguageId, StringBuilder lpBuffer, int nSize, IntPtr Arguments);

	public static string GetErrorMessage(int p_intWin32Error)
	{
		StringBuilder stringBuilder = new StringBuilder(512);
		// The flag 4096 is FORMAT_MESSAGE_FROM_SYSTEM, so the text comes from the system message
		// table. Language 0 lets the system choose the language, and a return of 0 means no text
		// was produced.
		bool formatted = NetworkApi.FormatMessage(4096, IntPtr.Zero, p_intWin32Error, 0, stringBuilder, stringBuilder.Capacity, IntPtr.Zero) > 0;
		string result;
		if (formatted)
		{
			string text = stringBuilder.ToString();
			// System messages end in a carriage return and line feed, so the last two characters
			// are cut; "Access is denied.\r\n" becomes "Access is denied.".
			text = text.Substring(0, text.Length - 2);
			// The numeric code is placed between two fixed strings after the message text, so the
			// caller sees both the text and the number.
			result = text + StringTable.bpv(-2109355111) + p_intWin32Error.ToString() + StringTable.bpv(-2109355136);
		}
		else
		{
			// When the system has no text for the code, a fixed message is returned instead.
			result = StringTable.bpv(-2109355128);
		}
		return result;
	}
}
