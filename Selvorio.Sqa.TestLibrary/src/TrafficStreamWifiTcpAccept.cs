/*
 * Wi-Fi stream over an accepted TCP client socket. Both constructors reach the base parameterless
 * constructor, so Type is always Wifi.
 */
using System;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Sqa.TestLibrary
{
    public class TrafficStreamWifiTcpAccept : TrafficStreamWifi
    {
        public TrafficStreamWifiTcpAccept()
        {
            Socket = AcmSocketType.TcpAcceptClient;
        }

        public TrafficStreamWifiTcpAccept(Byte socketId)
            : this()
        {
            this.SocketId = socketId;
        }
    }
}
