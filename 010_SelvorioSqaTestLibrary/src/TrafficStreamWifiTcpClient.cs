using System;
using Selvorio.Sqa.Product.Structure;

namespace Selvorio.Sqa.TestLibrary
{
    /// <summary>
    /// Wi-Fi stream on a TCP client socket.
    /// </summary>
    public class TrafficStreamWifiTcpClient : TrafficStreamWifi
    {
        public TrafficStreamWifiTcpClient()
        {
            Socket = SocketType.Tcp_Client;
        }

        public TrafficStreamWifiTcpClient(Byte socketId)
            : this()
        {
            this.SocketId = socketId;
        }
    }
}
