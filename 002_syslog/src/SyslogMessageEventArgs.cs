using System;
using syslog;

/// <summary>
/// Event data that carries one syslog message, already parsed, to subscribers.
/// </summary>
public sealed class SyslogMessageEventArgs : EventArgs
{
	private SyslogMessage syslogMessage;

	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="syslogMessage">Parsed SyslogMessage</param>
	public SyslogMessageEventArgs(SyslogMessage syslogMessage)
	{
		// Kept as given, without copying or checking for null.
		this.syslogMessage = syslogMessage;
	}


	/// <summary>
	/// Returns the parsed SyslogMessage
	/// </summary>
	public SyslogMessage GetMessage()
	{
		return syslogMessage;
	}
}
