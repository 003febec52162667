/*
 * Immutable event data carrying read, write and error counts alongside a ClientConnection; each
 * value is fixed in the constructor and exposed through a getter method rather than a property.
 */
using System;

public sealed class ConnectionEventArgs : EventArgs
{
	private readonly int readCount;
	private readonly int writeCount;
	private readonly int errorCount;
	private readonly ClientConnection connection;
	
	public ConnectionEventArgs(int readCount, int writeCount, int errorCount, ClientConnection connection)
	{
		this.readCount = readCount;
		this.writeCount = writeCount;
		this.errorCount = errorCount;
		this.connection = connection;
	}
	
	public int ReadCount()
	{
		return this.readCount;
	}
	
	public int WriteCount()
	{
		return this.writeCount;
	}
	
	public int ErrorCount()
	{
		return this.errorCount;
	}
	
	public ClientConnection Connection()
	{
		return this.connection;
	}
}
