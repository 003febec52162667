using System;
using System.IO.Ports;
using JALVATRA.RadioTools.Core;

/// <summary>A terminal session on the serial port that a provider's connection settings name; disposing closes the port.</summary>
internal sealed class TerminalHost : IDisposable
{
    public TerminalHost(ConnectionSettings settings)
    {
        var port = new SerialPort(settings.GetContextName(), settings.GetBaudRate(), settings.GetParity(), settings.GetDataBits(), settings.GetStopBits());
        port.Open();
        UnderlyingTerminal = new SerialTerminalDevice(port);
        // The operation timeout is in seconds; without one the terminal keeps its own.
        if (settings.GetReadTimeout() > 0)
        {
            UnderlyingTerminal.Timeout = settings.GetReadTimeout() * 1000;
        }
    }

    public ITerminalDevice UnderlyingTerminal { get; }

    public void Dispose()
    {
        UnderlyingTerminal.Dispose();
    }
}
