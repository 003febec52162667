/*
 * Byte-stream transport offering bulk and single-byte reads and writes plus a data-available
 * check; implementers are disposable and should be disposed.
 */
using System;

namespace JALVATRA.RadioTools.Core.Base
{
    public interface IDataTransport : IDisposable
    {
        bool DataAvailable { get; }
        int Read(byte[] buffer, int offset, int size);
        void Write(byte[] buffer, int offset, int size);
        int ReadByte();
        void WriteByte(byte value);
    }
}
