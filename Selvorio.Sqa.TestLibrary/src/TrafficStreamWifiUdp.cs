/*
 * Wi-Fi stream over a UDP socket that also carries a remote IP and port, which ToString adds to
 * the base description.
 */
using System;
using System.Text;
using Utilities;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Sqa.TestLibrary
{
    public class TrafficStreamWifiUdp : TrafficStreamWifi
    {
        public IpAddress RemoteIp { get; set; }
        public UInt16 RemotePort { get; set; }

        public TrafficStreamWifiUdp()
        {
            Socket = AcmSocketType.Udp;
        }

        /// <summary>
        /// Chains to the parameterless constructor, which sets Socket to Udp, then stores the id
        /// and the remote endpoint.
        /// </summary>
        public TrafficStreamWifiUdp(Byte socketId, IpAddress remoteIp, UInt16 port)
            : this()
        {
            this.SocketId = socketId;
            this.RemoteIp = remoteIp;
            this.RemotePort = port;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(base.ToString());
            sb.AppendLine("Remote IP: " + RemoteIp);
            sb.AppendLine("Remote Port: " + RemotePort);
            return sb.ToString();
        }
    }
}
