using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents an LLDP ChassisID TLV.
    /// </summary>
    public class FlLldpChassisId : FlLldpTlvValueBase
    {
        #region Attributes
        /// <summary>
        /// The Subtype field of the Chassis ID TLV. Indicates
        /// the type of ID in the TLV
        /// </summary>
        public LldpChassisIdSubtypes Subtype
        {
            get;
            private set;
        }

        /// <summary>
        /// Stores the contents of the Chassis ID in a 
        /// MAC Address structure
        /// </summary>
        public MacAddress ChassisID
        {
            get;
            set;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Defaults to a MAC-address subtype with an all-zero address.
        /// </summary>
        public FlLldpChassisId()
        {
            Subtype = LldpChassisIdSubtypes.MacAddress;
            ChassisID = new MacAddress("0000-0000-0000");
        }

        public FlLldpChassisId(LldpChassisIdSubtypes subType, MacAddress portId)
        {
            Subtype = subType;
            ChassisID = portId;
        }

        // Create object and unpack
        public FlLldpChassisId(IEndianBinaryReader b)
        {
            Unpack(b);
        }
        #endregion

        #region Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)Subtype);
            b.Write(ChassisID.ToBytes());
        }

        /// <summary>
        /// Always reads a subtype byte and six bytes as a MAC address, whatever the subtype says;
        /// FlLldpTlv skips what the TLV length holds beyond them.
        /// </summary>
        public override void Unpack(IEndianBinaryReader b)
        {
            Subtype = (LldpChassisIdSubtypes)b.ReadByte();
            ChassisID = new MacAddress(b.ReadBytes(6));
        }
       
        #endregion
    }
}
