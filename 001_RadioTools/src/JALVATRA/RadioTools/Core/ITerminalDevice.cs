/*
 * Text terminal over a device: send symbols or commands, read text with or without a timeout,
 * check for pending data, and exchange raw bytes; it is disposable.
 */
using System;

namespace JALVATRA.RadioTools.Core
{
    public interface ITerminalDevice : IDisposable
    {
        void SendSymbols(string symbols);
        void SendCommand(string command);
        string Read(int timeoutMilliseconds);
        string Read();
        bool IsDataAvailable();
        bool IsDataAvailable(int waitTimeout);
        int Timeout { get; set; }
        int MidpointTimeout { get; set; }
        int ReadData(byte[] buffer, int offset, int size);
        void WriteData(byte[] buffer, int offset, int size);
    }
}
