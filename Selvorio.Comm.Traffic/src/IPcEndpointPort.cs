/*
 * Contract for a PC-based traffic endpoint that can connect, listen on a port, and run TCP or UDP
 * tests against a server. Results are exposed as settable upstream and downstream properties for
 * bandwidth, frame loss and jitter.
 */
using Selvorio.Utils.Internal.PortMap;
using Utilities;

namespace Selvorio.Comm.Traffic
{
    public interface IPcEndpointPort 
    {
        ulong UpstreamBandwidth { get; set; }
        ulong DownstreamBandwidth { get; set; }
        ulong UpstreamFrameLoss { get; set; }
        ulong DownstreamFrameLoss { get; set; }
        double UpstreamJitter { get; set; }
        double DownstreamJitter { get; set; }
        ulong UpstreamDiagram { get; set; }
        ulong DownstreamDiagram { get; set; }
        IpAddress ClientIP { get; set; }

        void Connect();
        void Disconnect();
        /// <summary>
        /// Returns pass or fail and hands back its text through the ref string.
        /// </summary>
        bool TestPort(ref string testResult);
        void StartListen(int port, bool isUdp, int tcpWindow);
        void StopListen();
        void ClearResult();
        /// <summary>
        /// By default a run lasts 30, uses tcpWindow 0 and goes in both directions, one after the
        /// other unless isBiDirParallel is set.
        /// </summary>
        void PerformTcpTest(IpAddress server, ushort serverPort, ushort clientPort, int duration = 30, int tcpWindow = 0, bool isBidirection = true, bool isBiDirParallel = false);
        void PerformUdpTest(IpAddress server, ushort serverPort, ushort clientPort, int duration = 30, ulong udpBandwidth = 100, bool isBidirection = true, bool isBiDirParallel = false);
    }
}
