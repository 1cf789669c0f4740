using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents an LLDP PortID TLV.
    /// </summary>
    public class FlLldpPortId : FlLldpTlvValueBase
    {
        #region Attributes
        /// <summary>
        /// The subtype field of the PortID TLV.  This value
        /// indicates which type of ID is in the payload of
        /// this TLV.  
        /// </summary>
        public LldpPortIdSubtypes Subtype
        {
            get;
            private set;
        }

        /// <summary>
        /// The contents of the PortID. This object
        /// assumes the PortID is represented as a MAC address.
        /// </summary>
        public MacAddress PortID
        {
            get;
            private set;
        }
        #endregion

        #region Constructors
        public FlLldpPortId()
        {
            Subtype = LldpPortIdSubtypes.MacAddress;
            PortID = new MacAddress("0000-0000-0000");
        }

        public FlLldpPortId(LldpPortIdSubtypes subType, MacAddress portId)
        {
            Subtype = subType;
            PortID = portId;
        }

        // Create object and unpack
        public FlLldpPortId(IEndianBinaryReader b)
        {
            Unpack(b);
        }
        #endregion

        #region Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)Subtype);
            b.Write(PortID.ToBytes());
        }

        /// <summary>
        ///  Unpacks the given EndianBinaryReader, parsing this object
        /// </summary>
        /// <param name="b">Given EndianBinaryReader to unpack</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            Subtype = (LldpPortIdSubtypes)b.ReadByte();
            PortID = new MacAddress(b.ReadBytes(6));
        }
        #endregion
    }
}
