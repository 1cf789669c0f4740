/*
 * Read Ethernet header fields straight from any IPacket's bytes, without needing a Frame.
 */
using System;
using System.Linq;
using Utilities;

namespace Selvorio.Comm.Traffic
{
    public static class PacketExtensions
    {
        public static MacAddress GetEthDa(this IPacket packet)
        {
            var bytes = packet.ToBytes();
            // 14 bytes is two six-byte addresses plus the two-byte EtherType. Each helper requires
            // the full header, even when it reads only part of it.
            if (bytes.Length < 14)
                throw new SelvorioInvalidOperationException("Packet is not long enough to be valid for Ethernet");

            return new MacAddress(bytes.Take(6).ToArray());
        }
        public static MacAddress GetEthSa(this IPacket packet)
        {
            var bytes = packet.ToBytes();
            if (bytes.Length < 14)
                throw new SelvorioInvalidOperationException("Packet is not long enough to be valid for Ethernet");

            return new MacAddress(bytes.Skip(6).Take(6).ToArray());
        }

        public static UInt16 GetEthProtocol(this IPacket packet)
        {
            var bytes = packet.ToBytes();
            if (bytes.Length < 14)
                throw new SelvorioInvalidOperationException("Packet is not long enough to be valid for Ethernet");

            // Big-endian: bytes 0x86 0xDD give 0x86DD.
            return (UInt16)((bytes[12] << 8) + bytes[13]);
        }
    }
}
