using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Describes NetworkManagementLeaf with byte as its wire type. Each entry repeats the name and
	/// number of its enum member.
	/// </summary>
	internal class _NetworkManagementLeaf_Descriptor : EnumDescriptor<NetworkManagementLeaf, byte>, IGetEntries
	{
		public _NetworkManagementLeaf_Descriptor()
			: base("NetworkManagementLeaf", "Network Management Leaf", "", false)
		{
		}

		/// <summary>
		/// A new array is built on every call, so a caller that changes the returned array does not
		/// affect later calls.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Numbers 6 to 15 have no entry: the list jumps from ArpResultIndication at 5 to
			// CloseSocket at 16. Each number has to fit in a byte, so 255 is the largest possible,
			// and the entries appear in ascending order.
			return new EnumEntryDescriptor<byte>[]
			{
			new EnumEntryDescriptor<byte>("IPConfigure", "IPConfigure", "", 0, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("IPAddressInfo", "IPAddress Info", "", 1, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("ResolveName", "Resolve Name", "", 2, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("PingIP", "Ping IP", "", 3, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("ArpIP", "Arp IP", "", 4, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("ArpResultIndication", "Arp Result Indication", "", 5, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("CloseSocket", "Close Socket", "", 16, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("GetSocketName", "Get Socket Name", "", 17, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("SetSocketOptions", "Set Socket Options", "", 18, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("GetSocketOptions", "Get Socket Options", "", 19, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("CreateTcpClientSocket", "Create Tcp Client Socket", "", 20, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("ConnectToTcpServer", "Connect To Tcp Server", "", 21, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("SendPacketThroughTcpSocket", "Send Packet Through Tcp Socket", "", 22, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("ReceivedPacketFromTcpSocket", "Received Packet From Tcp Socket", "", 23, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("TcpConnectStatus", "Tcp Connect Status", "", 24, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("CreateTcpServer", "Create Tcp Server", "", 25, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("AcceptTcpClient", "Accept Tcp Client", "", 26, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("CreateUdpSocket", "Create Udp Socket", "", 27, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("SendPacketThroughUdpSocket", "Send Packet Through Udp Socket", "", 28, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("ReceivePacketFromUdpSocket", "Receive Packet From Udp Socket", "", 29, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("CloseAllSockets", "Close All Sockets", "", 30, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("GetSocketsList", "Get Sockets List", "", 31, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("CreateTCPClientSSLSocket", "Create TCPClient SSLSocket", "", 32, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("CreateTCPSSLServer", "Create TCPSSLServer", "", 33, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("CreateUDPSSLSocket", "Create UDPSSLSocket", "", 34, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("SetDeviceServerParameter", "Set Device Server Parameter", "", 35, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("GetDeviceServerParameter", "Get Device Server Parameter", "", 36, EnumEntryOptions.None)
			};
		}

		/// <summary>
		/// This explicit interface version is for callers that only know IGetEntries. It returns
		/// the same entries, typed as IEnumEntryDescriptor.
		/// </summary>
		IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
		{
			return GetEntries();
		}
	}
}
