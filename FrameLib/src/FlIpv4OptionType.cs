/*
 * Holds the IPv4 option type byte, with the copy flag in bit 7, the option class in bits 5 and 6,
 * and the option number in bits 0 to 4. Each property reads or rewrites only its own bits, and
 * Pack and Unpack carry the byte as is.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlIpv4OptionType : IEndianPackable
    {
        // 3 bits ea: copied, option class, option number
        private Byte type;

        /// <summary>
        /// The copy flag is bit 7 alone; setting or clearing it leaves the class and number bits
        /// intact.
        /// </summary>
        public Boolean Copy { get { return (type & 0x80) != 0x00; } set { if (value) type |= 0x80; else type &= 0x7F; } }
        /// <summary>
        /// The class is shifted by five and masked to two bits, so class 2 sets 0x40 and values
        /// above 3 lose their high bits.
        /// </summary>
        public Ipv4OptionClass Class { get { return (Ipv4OptionClass)(Byte)((type & 0x60) >> 5); } set { type = (byte)((type &~ 0x60) | (((Byte)value << 5) & 0x60)); } }
        /// <summary>
        /// The option number keeps five bits, e.g. 33 stores 1.
        /// </summary>
        public Ipv4OptionNumber Option { get { return (Ipv4OptionNumber)(Byte)(type & 0x1F); } set { type = (byte)((type &~ 0x1F) | ((Byte)value & 0x1F)); } }

        #region Constructors
        public FlIpv4OptionType()
            :
            base()
        {
        }

        /// <summary>
        /// The fields are set one after another starting from a zero byte, and each setter masks
        /// its own bits, so their order does not matter.
        /// </summary>
        public FlIpv4OptionType(Boolean copy, Ipv4OptionClass oc, Ipv4OptionNumber option)
            :
            this()
        {
            this.Copy = copy;
            this.Class = oc;
            this.Option = option;
        }

        public FlIpv4OptionType(IEndianBinaryReader b)
            :
            this()
        {
            Unpack(b);
        }
        #endregion

        #region Base methods
        public void Pack(IEndianBinaryWriter b)
        {
            b.Write(type);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            type = b.ReadByte();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }
        #endregion
    }
}
