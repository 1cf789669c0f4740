using System;
using Utilities;

namespace Selvorio.Comm.Module
{
    /// <summary>
    /// A datagram that arrived on one of the module's UDP sockets, with its sender.
    /// </summary>
    public class SelvorioModuleNetworkReceiveUdpDataEventArgs : EventArgs
    {
        public byte SocketId { get; private set; }
        public IpAddress RemoteIp { get; private set; }
        public ushort RemotePort { get; private set; }
        public byte[] Data { get; private set; }

        public SelvorioModuleNetworkReceiveUdpDataEventArgs(byte socketId, IpAddress remoteIp, ushort remotePort, byte[] data)
        {
            SocketId = socketId;
            RemoteIp = remoteIp;
            RemotePort = remotePort;
            Data = data;
        }
    }
}
