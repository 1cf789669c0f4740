/*
 * Raw connection contract that adds connect, disconnect and events for received and transmitted
 * bytes to raw sending.
 */
using System;

namespace MetaStructureMessageSender
{
    public interface IRawMessageComm : IRawMessageSender
    {
        bool IsConnected { get; }
        event EventHandler<RawBytesEventArgs> RawBytesReceived;
        event EventHandler<RawBytesEventArgs> RawBytesTransmitted;
        void Connect();
        void Disconnect();
    }
}
