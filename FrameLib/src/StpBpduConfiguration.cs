using System;
using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The STP configuration BPDU layer.
    /// </summary>
    public class StpBpduConfiguration : StpBpduBase
    {
        /// <summary>
        /// Flags field contains the configuration BPDU flags.
        /// </summary>
        public StpConfigurationFlags Flags { get; set; }
        /// <summary>
        /// RootIdentifier field is the BPDU's view of the root bridge's identifier.
        /// </summary>
        public StpIdentifier RootIdentifier { get; set; }
        /// <summary>
        /// RootPathCost field is the BPDU's view of the path cost to the root bridge.
        /// </summary>
        public UInt32 RootPathCost { get; set; }
        /// <summary>
        /// BridgeIdentifier field is the identifier of the bridge sending the BPDU. 
        /// </summary>
        public StpIdentifier BridgeIdentifier { get; set; }
        /// <summary>
        /// PortIdentifier field is the identifier of the port on the bridge sending the BPDU.
        /// </summary>
        public UInt16 PortIdentifier { get; set; }
        /// <summary>
        /// MessageAge field is the age of the BPDU.
        /// </summary>
        public UInt16 MessageAge { get; set; }
        /// <summary>
        /// MaxAge field is the maximum age a BPDU is allowed to live.
        /// </summary>
        public UInt16 MaxAge { get; set; }
        /// <summary>
        /// HelloTime field is the time between hello BPDUs from the root.
        /// </summary>
        public UInt16 HelloTime { get; set; }
        /// <summary>
        /// ForwardDelay field is the time in which learning and forwarding are done in older bridges.
        /// </summary>
        public UInt16 ForwardDelay { get; set; }

        /// <summary>
        /// Create a default STP configuration BPDU.
        /// </summary>
        public StpBpduConfiguration()
        {
            // Fixes the type and creates both identifiers so that a default BPDU packs cleanly.
            Type = StpBpduType.Configuration;
            RootIdentifier = new StpIdentifier();
            BridgeIdentifier = new StpIdentifier();
        }

        /// <summary>
        /// Create a StpBpduConfiguration layer from the given binary reader.
        /// </summary>
        public StpBpduConfiguration(IEndianBinaryReader b)
        {
            // Unpack checks the type byte, and the fields are then read in wire order.
            Unpack(b);
            Flags = (StpConfigurationFlags)b.ReadByte();
            RootIdentifier = new StpIdentifier(b);
            // The path cost is built most significant byte first; for example, 00 00 00 13 gives
            // 19.
            RootPathCost = (UInt32)((b.ReadByte() << 24) | (b.ReadByte() << 16) | (b.ReadByte() << 8) | (b.ReadByte()));
            BridgeIdentifier = new StpIdentifier(b);
            // The port identifier is built from its high byte and then its low byte.
            PortIdentifier = (UInt16)((b.ReadByte() << 8) | (b.ReadByte()));
            MessageAge = b.ReadUInt16();
            MaxAge = b.ReadUInt16();
            HelloTime = b.ReadUInt16();
            ForwardDelay = b.ReadUInt16();
      
        }

        /// <summary>
        /// Pack the STP configuration BPDU into the given binary writer.
        /// </summary>
        /// <param name="b">Binary writer to write the data with.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            // The type byte comes first, and the field order must match the reader constructor.
            base.Pack(b);
            b.Write((Byte)Flags);
            RootIdentifier.Pack(b);
            // Written most significant byte first, mirroring the read order.
            b.Write((Byte)(RootPathCost >> 24));
            b.Write((Byte)(RootPathCost >> 16));
            b.Write((Byte)(RootPathCost >> 8));
            b.Write((Byte)(RootPathCost & 0xFF));
            BridgeIdentifier.Pack(b);
            b.Write((Byte)(PortIdentifier >> 8));
            b.Write((Byte)(PortIdentifier & 0xFF));
            b.Write(MessageAge);
            b.Write(MaxAge);
            b.Write(HelloTime);
            b.Write(ForwardDelay);
        }

        /// <summary>
        /// Unpack the STP configuration BPDU from the given binary reader to to over
        /// the contents of this layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // A wrong type byte throws here instead of producing a misparsed configuration BPDU.
            if (Type != StpBpduType.Configuration)
            {
                throw new InvalidOperationException("Wrong BPDU Type");
            }
        }

    }
}
//--CODE GENERATOR END--
