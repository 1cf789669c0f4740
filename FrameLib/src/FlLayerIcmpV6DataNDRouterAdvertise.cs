/*
 * Models an ICMPv6 router advertisement body. After the fields the base class packs, it writes a
 * hop-limit byte, a flags byte, a 16-bit lifetime and two 32-bit times, then the options. The four
 * flag properties are views over the one private flags byte, and each masks only its own bits.
 * That byte is what Pack writes and Unpack fills. GetLayerLength stays in step with Pack through
 * FIELD_BYTES.
 */
namespace FrameLib
{
    using System;
    using Utilities;

    public class FlLayerIcmpV6DataNDRouterAdvertise : FlLayerIcmpV6DataNDBase
    {
        public byte CurrentHopLimit { get; set; }

        /// <summary>
        /// The setter replaces only this bit, so assigning Off after On clears it.
        /// </summary>
        public FlIcmpV6OnOff ManagedConfigFlag 
        { 
            get 
            { 
                // Isolates bit 7 and shifts it down, so a flags byte of 0xC0 reads back as 1 here
                // and as 1 for OtherInfoFlag.
                return  (FlIcmpV6OnOff)((flags & 0x80) >> 7);
            }
            set
            {
                // A value of 1 shifts to 0x80. Masking the shifted value with 0x80 drops any
                // higher bits of the enum value, so they cannot spill into neighbouring flags.
                flags = (byte)((flags & ~0x80) | (((byte)value << 7) & 0x80));
            }
        }

        public FlIcmpV6OnOff OtherInfoFlag 
        { 
            get 
            { 
                return (FlIcmpV6OnOff)((flags & 0x40) >> 6); 
            }
            set
            {
                flags = (byte)((flags & ~0x40) | (((byte)value << 6) & 0x40));
            }
        }

        public FlIcmpV6OnOff HomeAddressFlag 
        { 
            get 
            { 
                return (FlIcmpV6OnOff)((byte)((flags & 0x20) >> 5)); 
            }
            set
            {
                flags = (byte)((flags & ~0x20) | (((byte)value << 5) & 0x20));
            }
        }

        /// <summary>
        /// Two bits at 0x18. The setter replaces only these two bits and leaves neighbouring
        /// flags alone.
        /// </summary>
        public FLICMPv6NDRouterPrefValues PreferenceFlag 
        { 
            get 
            { 
                // Example: flags 0x18 gives 3, and flags 0x08 gives 1.
                return (FLICMPv6NDRouterPrefValues)(byte)((flags & 0x18) >> 3); 
            }
            set
            {
                flags = (byte)((flags & ~0x18) | (((byte)value << 3) & 0x18));
            }
        }

        public ushort RouterLifetime { get; set; }

        public uint ReachableTime { get; set; }

        public uint RetransmitTime { get; set; }

        /// <summary>
        /// Byte count of the fields this class writes after the base part: 1 + 1 + 2 + 4 + 4 = 12,
        /// matching the writes in Pack.
        /// </summary>
        private static ushort FIELD_BYTES = 12;

        /// <summary>
        /// Holds every flag bit. The low three bits (0x07) have no property, and every setter
        /// leaves them as they are, so bits unpacked from the wire survive to the next Pack.
        /// </summary>
        private byte flags = 0;

        public FlLayerIcmpV6DataNDRouterAdvertise()
            : this(0, 0, 0, 0, 0, 0)
        {
        }

        public FlLayerIcmpV6DataNDRouterAdvertise(byte hopLimit, FlIcmpV6OnOff mFlag, FlIcmpV6OnOff oFlag, ushort rLife,
            uint reachTime, uint reTxTime)
        {
            // The mode bits are set here and can be changed later through their properties.
            this.Type = FlIcmpV6MessageType.RouterAdvertisement;
            this.CurrentHopLimit = hopLimit;
            // HomeAddressFlag and PreferenceFlag are not parameters; they stay 0 from the flags
            // initializer until set through their properties.
            this.ManagedConfigFlag = mFlag;
            this.OtherInfoFlag = oFlag;
            this.RouterLifetime = rLife;
            this.ReachableTime = reachTime;
            this.RetransmitTime = reTxTime;
        }

        public FlLayerIcmpV6DataNDRouterAdvertise(IEndianBinaryReader b)
            : this()
        {
            // Runs after this() has set Type, so the fields read here, including the whole flags
            // byte, are overwritten from the stream.
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            // The base part is written first; Unpack reads in the same order, and the two must
            // match byte for byte.
            base.Pack(b);
            b.Write(this.CurrentHopLimit);
            b.Write(this.flags);
            b.Write(this.RouterLifetime);
            b.Write(this.ReachableTime);
            b.Write(this.RetransmitTime);
            // Options follow the fixed fields, which is why GetLayerLength adds their length after
            // FIELD_BYTES.
            this.PackOptions(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            this.CurrentHopLimit = b.ReadByte();
            this.flags = b.ReadByte();
            this.RouterLifetime = b.ReadUInt16();
            this.ReachableTime = b.ReadUInt32();
            this.RetransmitTime = b.ReadUInt32();
            this.UnpackOptions(b);
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }

        protected override ushort GetLayerLength()
        {
            ushort retVal = 0;
            // Example: with no options this is baseLength + 12; each option adds whatever
            // GetOptionsLength reports for it.
            retVal += (ushort)(baseLength + FIELD_BYTES);
            retVal += this.GetOptionsLength();
            return retVal;
        }
    }
}
