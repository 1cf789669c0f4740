using System;
using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The STP identifier type.
    /// </summary>
    public class StpIdentifier : IEndianPackable
    {
        /// <summary>
        /// Priority field of the STP identifier.
        /// </summary>
        public UInt16 Priority { get; set; }
        /// <summary>
        /// Identifier field of the STP identifier.
        /// </summary>
        public MacAddress Identifier { get; set; }

        /// <summary>
        /// Create a default STP identifier.
        /// </summary>
        public StpIdentifier()
        {
            // The identifier is created so that a default instance can be packed.
            Identifier = new MacAddress();
        }

        /// <summary>
        /// Create a STP identifier from the given binary reader.
        /// </summary>
        public StpIdentifier(IEndianBinaryReader b)
        {
            // Priority is read first, then the MAC address, matching Pack.
            Unpack(b);
        }

        /// <summary>
        /// Pack the STP identifier into the given binary writer.
        /// </summary>
        /// <param name="b">Binary writer to write with.</param>
        public void Pack(IEndianBinaryWriter b)
        {
            // Priority is written high byte first, then the MAC address follows.
            b.Write((Byte)(Priority >> 8));
            b.Write((Byte)(Priority & 0xFF));
            Identifier.Pack(b);
        }

        /// <summary>
        /// Unpack the STP identifier from the given binary reader to to over
        /// the contents of this layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        public void Unpack(IEndianBinaryReader b)
        {
            // For example, bytes 80 00 give a priority of 32768.
            Priority = (UInt16)((b.ReadByte() << 8) | (b.ReadByte()));
            Identifier = new MacAddress(b);
        }

    }
}
//--CODE GENERATOR END--
