/*
 * Byte-level connection contract: callers connect, write raw bytes, and receive incoming bytes and
 * connection changes through events.
 */
using System;

namespace MetaStructureMessageSender
{
    public interface IAsyncPipe
    {
        void WriteBytes(byte[] bytes);

        event Action<byte[]> BytesRx;
        event Action<IAsyncPipe> Connected;
        event Action<IAsyncPipe> Disconnected;

        bool IsConnected { get; }
        void Connect();
        void Disconnect();
    }
}
