/*
 * Declares the callback type that receives one syslog message and returns nothing.
 */
using System.Net.Sockets;

public delegate void SyslogHandler(global::syslog.SyslogMessage message);
