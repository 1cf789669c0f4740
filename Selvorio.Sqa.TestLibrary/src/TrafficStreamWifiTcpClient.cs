/*
 * Wi-Fi stream over a TCP client socket. Both constructors reach the base parameterless
 * constructor, so Type is always Wifi.
 */
using System;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Sqa.TestLibrary
{
    public class TrafficStreamWifiTcpClient : TrafficStreamWifi
    {
        public TrafficStreamWifiTcpClient()
        {
            Socket = AcmSocketType.TcpClient;
        }

        public TrafficStreamWifiTcpClient(Byte socketId)
            : this()
        {
            this.SocketId = socketId;
        }
    }
}
