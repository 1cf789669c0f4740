using System;
using FrameLib;
using Utilities;

/// <summary>
/// 011: builds a DHCPv4 Discover and a TCP frame with the factories, prints their bytes, then parses
/// the TCP bytes back into layers and checks them with FlLore.
/// </summary>
static class FrameLibExample
{
    public static void Run(string[] args)
    {
        var factory = new FlFactory();
        var client = new MacAddress("00:11:22:33:44:55");
        var server = new MacAddress("66:77:88:99:aa:bb");

        FlFrame discover = factory.DhcpV4.Discovery(client, 0x12345678);
        Console.WriteLine("DHCP Discover (" + discover.ToBytes().Length + " bytes): " + util.WriteBytes(discover.ToBytes()));

        FlFrame tcp = FrameFactory.ConstructFrame(new FlEthAndFiveTuple(client, server,
            new FlFiveTuple(new IpAddress("10.0.0.1"), new IpAddress("10.0.0.2"), 1234, 80, 6)), 0, 60);
        Console.WriteLine("TCP 10.0.0.1:1234 -> 10.0.0.2:80: " + util.WriteBytes(tcp.ToBytes()));

        FlFrame parsed = new FlFrame(tcp.ToBytes());
        var lore = new FlLore();
        Console.WriteLine("Parsed layers: " + parsed.GetProtocolString());
        Console.WriteLine("Destination port " + parsed.Ipv4.Tcp.Tcp.DestinationPort
            + ", IPv4 checksum valid: " + lore.Ipv4.HasValidChecksum(parsed)
            + ", from 10.0.0.1: " + lore.Ipv4.HasSrc(parsed, new IpAddress("10.0.0.1")));
    }
}
