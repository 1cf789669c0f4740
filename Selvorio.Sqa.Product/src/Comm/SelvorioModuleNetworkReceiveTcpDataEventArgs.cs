using System;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Comm.Module
{
    /// <summary>
    /// Data that arrived on one of the module's TCP sockets.
    /// </summary>
    public class SelvorioModuleNetworkReceiveTcpDataEventArgs : EventArgs
    {
        public AcmSocketType SocketType { get; private set; }
        public byte SocketId { get; private set; }
        public byte[] Data { get; private set; }

        public SelvorioModuleNetworkReceiveTcpDataEventArgs(AcmSocketType socketType, byte socketId, byte[] data)
        {
            SocketType = socketType;
            SocketId = socketId;
            Data = data;
        }
    }
}
