using System;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents an LLDP Tlv structure
    /// </summary>
    public class FlLldpTlv
    {
        #region Attributes
        /// <summary>
        /// Indicates which TLV this is. Used to determine
        /// how to format the Value attribute
        /// </summary>
        public LldpTlvTypes Type
        {
            get;
            set;
        }

        private UInt16 length;
        /// <summary>
        /// According to IEEE 802.1AB 2009, section 9.3
        /// the length of the TLV is 9 bits long.  This
        /// property is a mask for that property
        /// </summary>
        private UInt16 lengthMask = 511;

        /// <summary>
        /// The length of the Value field in bytes
        /// </summary>
        public UInt16 Length
        {
            get
            {
                return length;
            }
            set
            {
                // Masking keeps only 9 bits, so 600 is stored as 600 & 511 = 88.
                length = (UInt16)(value & lengthMask);
            }
        }

        /// <summary>
        /// Holds the TLV Value indicated by the Type attribute.
        /// For example, if Type is ChassisID, Value holds
        /// a FrameLib.FlLldpChassisId object.
        /// </summary>
        public FlLldpTlvValueBase Value
        {
            get;
            set;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor set LLDP TLV structure to 
        /// End Of LLDPDU type and empty value
        /// </summary>
        public FlLldpTlv()
        {
            this.Type = LldpTlvTypes.EndOfLldpDu;
            this.Length = 0;
            this.Value = null;
        }

        /// <summary>
        /// Constructor allowing all attributes to be set at creation time.
        /// </summary>
        /// <param name="aType">Type of this TLV structure</param>
        /// <param name="tlvLength">Length of TLV value</param>
        /// <param name="tlvValue">Pointer to the value of this TLV structure</param>
        public FlLldpTlv(LldpTlvTypes aType, UInt16 tlvLength, FlLldpTlvValueBase tlvValue)
            : this()
        {
            this.Type = aType;
            this.Length = tlvLength;
            this.Value = tlvValue;
        }

        public FlLldpTlv(IEndianBinaryReader b)
        {
            Unpack(b);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Writes the 7-bit type and 9-bit Length, then the value. Length is written as set.
        /// </summary>
        public void Pack(IEndianBinaryWriter b)
        {
            b.Write((UInt16)(((byte)this.Type << 9) | this.Length));
            if (this.Value != null)
                this.Value.Pack(b);
        }

        /// <summary>
        /// Unpack method, equivalent to the pack method. Parse the given
        /// packet and store the value in this object
        /// </summary>
        /// <param name="b">EndianBinaryReader, pointing to the frame being parsed</param>
        public void Unpack(IEndianBinaryReader b)
        {
            UInt16 typeLen;

            typeLen = b.ReadUInt16();
            
            // Type is the upper 7 bits of the 16-bit header
            // and Length is the lower 9 bits
            this.Type = (LldpTlvTypes)((byte)(typeLen >> 9));
            // The Length setter strips the type bits, e.g. header 0x0207 gives type 1 and length
            // 7.
            this.Length = (UInt16)(typeLen);

            // The value is read from its own Length bytes, so a value that its type reads only in
            // part, or an unknown type, leaves the next TLV where it starts.
            b = new EndianBinaryReader(new MemoryStream(b.ReadBytes(this.Length)), b.Endianness);
            switch (this.Type)
            {
                case LldpTlvTypes.EndOfLldpDu: 
                    this.Value = new FlLldpEndOfLldpdu(b);
                    break;
                case LldpTlvTypes.ChassisID:
                    this.Value = new FlLldpChassisId(b);
                    break;
                case LldpTlvTypes.PortID:
                    this.Value = new FlLldpPortId(b);
                    break;
                case LldpTlvTypes.TimeToLive:
                    this.Value = new FlLldpTimeToLive(b);
                    break;
                case LldpTlvTypes.OrganizationallySpecific:
                    this.Value = new FlLldpOrgSpecificTlvBase(b);
                    break;
                default:
                    this.Value = null;
                    break;
            }
        }
        #endregion
    }
}
