/*
 * Byte leaf codes for the NetworkManagement branch, in two bands. Codes 0 to 5 cover IP setup,
 * name resolution, ping and ARP, and codes 16 to 36 cover sockets and device server parameters. No
 * member uses 6 to 15.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum NetworkManagementLeaf : byte
    {
        
        IPConfigure = 0,
        
        IPAddressInfo = 1,
        
        ResolveName = 2,
        
        PingIP = 3,
        
        ArpIP = 4,
        
        ArpResultIndication = 5,
        
        CloseSocket = 16,
        
        GetSocketName = 17,
        
        SetSocketOptions = 18,
        
        GetSocketOptions = 19,
        
        /// <summary>
        /// Socket creation codes are spread out: TCP client is 20, TCP server is 25, UDP is 27, and
        /// the SSL variants are 32 to 34.
        /// </summary>
        CreateTcpClientSocket = 20,
        
        ConnectToTcpServer = 21,
        
        SendPacketThroughTcpSocket = 22,
        
        ReceivedPacketFromTcpSocket = 23,
        
        TcpConnectStatus = 24,
        
        CreateTcpServer = 25,
        
        AcceptTcpClient = 26,
        
        CreateUdpSocket = 27,
        
        SendPacketThroughUdpSocket = 28,
        
        ReceivePacketFromUdpSocket = 29,
        
        CloseAllSockets = 30,
        
        GetSocketsList = 31,
        
        CreateTCPClientSSLSocket = 32,
        
        CreateTCPSSLServer = 33,
        
        CreateUDPSSLSocket = 34,
        
        /// <summary>
        /// SetDeviceServerParameter (35) and GetDeviceServerParameter (36) are the highest values
        /// in this enum.
        /// </summary>
        SetDeviceServerParameter = 35,
        
        GetDeviceServerParameter = 36,
    }
}
