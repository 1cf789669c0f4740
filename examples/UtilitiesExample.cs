using System;
using System.IO;
using Utilities;

/// <summary>
/// Utilities: parse and print addresses, pack them in network order, and checksum an IPv4 header
/// built from them. Usage: Examples.exe utilities [source-ip] [destination-ip] [ipv6-address]
/// </summary>
static class UtilitiesExample
{
    public static void Run(string[] args)
    {
        var src = IpAddress.Parse(args.Length > 0 ? args[0] : "192.168.0.1");
        var dst = IpAddress.Parse(args.Length > 1 ? args[1] : "192.168.0.199");
        var v6 = Ipv6Address.Parse(args.Length > 2 ? args[2] : "2001:0db8:0000:0000:0000:0000:0000:0001");
        Console.WriteLine("IPv4 {0} -> {1}, IPv6 {2} (standard form)", src, dst, v6);

        // A 20-byte IPv4 header (UDP, TTL 64, 100 bytes total), checksum field left at zero.
        var ms = new MemoryStream();
        var w = new EndianBinaryWriter(ms);
        w.Write(new byte[] { 0x45, 0x00 });
        w.Write((ushort)100);
        w.Write((ushort)0);
        w.Write((ushort)0x4000);
        w.Write(new byte[] { 64, 17 });
        w.Write((ushort)0);
        src.Pack(w);
        dst.Pack(w);
        byte[] header = ms.ToArray();
        ushort checksum = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(header);
        Console.WriteLine("Header: {0}", ByteConverter.ToString(header, 20, "X2", " "));
        Console.WriteLine("Checksum: 0x{0:X4}", checksum);

        var r = new EndianBinaryReader(new MemoryStream(header, 12, 8), Endianness.Network);
        Console.WriteLine("Read back: {0} -> {1}", new IpAddress(r), new IpAddress(r));
    }
}
