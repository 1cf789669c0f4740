using System;
using System.Collections.Generic;
using System.Linq;

using Selvorio.Comm.Module;
using Selvorio.Host.Messages.ACM;
using Selvorio.Sqa.Product.Structure;
using Utilities;

namespace Selvorio.Sqa.Product
{
    /// <summary>
    /// Network management: IP configuration and sending on the module's sockets. Data that
    /// arrives on its sockets comes as indications and is raised as events.
    /// </summary>
    public class SelvorioModuleNetwork : SelvorioModuleHostPart
    {
        public event EventHandler<SelvorioModuleNetworkReceiveTcpDataEventArgs> TcpDataReceived;
        public event EventHandler<SelvorioModuleNetworkReceiveUdpDataEventArgs> UdpDataReceived;
        /// <summary>
        /// A TCP client connected to one of the module's TCP servers.
        /// </summary>
        public event EventHandler<SelvorioModuleNetworkTcpClientAcceptedEventArgs> TcpClientAccepted;

        /// <summary>
        /// TCP socket types by id, as learned from accepted clients and sends. The receive
        /// indication carries only the id; an id not seen here is taken as a client socket.
        /// </summary>
        private readonly Dictionary<byte, AcmSocketType> socketTypes = new Dictionary<byte, AcmSocketType>();

        public SelvorioModuleNetwork(SelvorioModuleHostComm comm)
            : base(comm)
        {
        }

        /// <summary>
        /// DHCP (ip, mask and gateway are then ignored and may be null) or a static address, for
        /// the station interface.
        /// </summary>
        public bool ConfigureIp(bool dhcp, IpAddress ip, IpAddress mask, IpAddress gateway)
        {
            var request = new NetworkManagementRequestLeafAttributeIPConfigure(AcmWifiInterface.Station,
                dhcp ? AcmDhcpStatus.Enabled : AcmDhcpStatus.Disabled,
                ip ?? IpAddress.Default, mask ?? IpAddress.Default, gateway ?? IpAddress.Default, IpAddress.Default);
            var leaf = Send<NetworkManagementResponseLeafAttributeIPConfigure>(Builder.BuildNetworkRequest(request, NeedConfirmation));
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success;
        }

        /// <summary>
        /// The module's IP configuration; all addresses are IpAddress.Default when it has none.
        /// </summary>
        public IpInformation GetIpInformation()
        {
            var leaf = SendForValue<NetworkManagementResponseLeafAttributeIPAddressInfo>(
                Builder.BuildNetworkRequest(new NetworkManagementRequestLeafAttributeIPAddressInfo(AcmWifiInterface.Station), NeedConfirmation));
            if (leaf.ReturnCode != AcmReturnCode.Success)
            {
                return new IpInformation { IpAddress = IpAddress.Default, SubnetMask = IpAddress.Default, Gateway = IpAddress.Default };
            }
            return new IpInformation
            {
                IsDhcp = leaf.DhcpStatus == AcmDhcpStatus.Enabled,
                IpAddress = leaf.IP,
                SubnetMask = leaf.SubnetMask,
                Gateway = leaf.Gateway
            };
        }

        /// <summary>
        /// Sends data on a TCP client or accepted socket; true when the module reports success.
        /// The wire names the socket by id only; the type is kept for the receive events.
        /// </summary>
        public bool SendTcpData(AcmSocketType socketType, byte socketId, byte[] data)
        {
            lock (socketTypes)
            {
                socketTypes[socketId] = socketType;
            }
            var request = new NetworkManagementRequestLeafAttributeSendPacketThroughTcpSocket(socketId, data);
            var leaf = Send<NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket>(Builder.BuildNetworkRequest(request, NeedConfirmation));
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success;
        }

        /// <summary>
        /// Sends a datagram from a UDP socket to ip:port; true when the module reports success.
        /// </summary>
        public bool SendUdpData(byte socketId, IpAddress ip, ushort port, byte[] data)
        {
            var request = new NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket(socketId, ip, port, data);
            var leaf = Send<NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket>(Builder.BuildNetworkRequest(request, NeedConfirmation));
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success;
        }

        protected override void OnIndication(SelvorioControllerMessageIndication indication)
        {
            var branch = indication.Value as BranchIndicationNetworkManagement;
            if (branch == null)
            {
                return;
            }
            var accepted = branch.Leaf as NetworkManagementIndicationLeafAttributeAcceptTcpClient;
            if (accepted != null)
            {
                lock (socketTypes)
                {
                    socketTypes[accepted.ClientSocketId] = AcmSocketType.TcpAcceptClient;
                }
                var handler = TcpClientAccepted;
                if (handler != null)
                {
                    handler(this, new SelvorioModuleNetworkTcpClientAcceptedEventArgs(accepted.SocketId, accepted.ClientSocketId, accepted.IP, accepted.Port));
                }
                return;
            }
            var tcp = branch.Leaf as NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket;
            if (tcp != null)
            {
                AcmSocketType type;
                lock (socketTypes)
                {
                    if (!socketTypes.TryGetValue(tcp.SocketId, out type))
                    {
                        type = AcmSocketType.TcpClient;
                    }
                }
                var handler = TcpDataReceived;
                if (handler != null)
                {
                    handler(this, new SelvorioModuleNetworkReceiveTcpDataEventArgs(type, tcp.SocketId, tcp.DataValue.ToArray()));
                }
                return;
            }
            var udp = branch.Leaf as NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket;
            if (udp != null)
            {
                var handler = UdpDataReceived;
                if (handler != null)
                {
                    handler(this, new SelvorioModuleNetworkReceiveUdpDataEventArgs(udp.SocketId, udp.IP, udp.Port, udp.DataValue.ToArray()));
                }
            }
        }

        internal override void Clean()
        {
            base.Clean();
            TcpDataReceived = null;
            UdpDataReceived = null;
            TcpClientAccepted = null;
        }
    }
}
