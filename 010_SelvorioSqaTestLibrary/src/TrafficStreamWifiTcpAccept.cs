using System;
using Selvorio.Sqa.Product.Structure;

namespace Selvorio.Sqa.TestLibrary
{
    /// <summary>
    /// Wi-Fi stream on an accepted TCP socket.
    /// </summary>
    public class TrafficStreamWifiTcpAccept : TrafficStreamWifi
    {
        public TrafficStreamWifiTcpAccept()
        {
            Socket = SocketType.Tcp_Accept;
        }

        public TrafficStreamWifiTcpAccept(Byte socketId)
            : this()
        {
            this.SocketId = socketId;
        }
    }
}
