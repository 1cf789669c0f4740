/*
 * Represents a DUID made of a link-layer address plus a 32-bit time value, read and written
 * through IEndianBinaryReader and IEndianBinaryWriter. Pack lets the base class write its own
 * fields first, then writes Time followed by the address bytes, and Unpack reads them back in that
 * same order. DuidLength is held at 14 by every constructor and again after each Unpack.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6DuidLLAddressTime : FlDhcpV6DuidAddressBase
    {
        public override MacAddress Address { get; set; }
        public UInt32 Time { get; set; }

        public FlDhcpV6DuidLLAddressTime()
            : this(new MacAddress(), 0) { }

        /// <summary>
        /// Unlike the three-argument overload, this one leaves HardwareType at whatever the base
        /// class gives it.
        /// </summary>
        public FlDhcpV6DuidLLAddressTime(MacAddress newAddress, UInt32 newTime)
        {
            DuidType = FlDhcpV6DuidTypes.DuidLLT;
            Address = newAddress;
            Time = newTime;
            DuidLength = 14;
        }

        public FlDhcpV6DuidLLAddressTime(MacAddress newAddress, UInt32 newTime, ushort hardwareType)
        {
            DuidType = FlDhcpV6DuidTypes.DuidLLT;
            HardwareType = hardwareType;
            Address = newAddress;
            Time = newTime;
            DuidLength = 14;
        }

        /// <summary>
        /// this() fills in defaults first, so every field has a value even before Unpack overwrites
        /// them from the stream.
        /// </summary>
        public FlDhcpV6DuidLLAddressTime(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(Time);
            b.Write(Address.ToBytes());
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            Time = b.ReadUInt32();
            // The address is always taken as exactly 6 bytes, whatever the stream holds next.
            Address = new MacAddress(b.ReadBytes(6));
            DuidLength = 14;
        }
    }
}
