using System;
using Utilities;

namespace Selvorio.Comm.Module
{
    /// <summary>
    /// A TCP client at RemoteIp:RemotePort connected to the module's server socket ServerSocketId;
    /// the module gave the connection the socket SocketId.
    /// </summary>
    public class SelvorioModuleNetworkTcpClientAcceptedEventArgs : EventArgs
    {
        public byte ServerSocketId { get; private set; }
        public byte SocketId { get; private set; }
        public IpAddress RemoteIp { get; private set; }
        public ushort RemotePort { get; private set; }

        public SelvorioModuleNetworkTcpClientAcceptedEventArgs(byte serverSocketId, byte socketId, IpAddress remoteIp, ushort remotePort)
        {
            ServerSocketId = serverSocketId;
            SocketId = socketId;
            RemoteIp = remoteIp;
            RemotePort = remotePort;
        }
    }
}
