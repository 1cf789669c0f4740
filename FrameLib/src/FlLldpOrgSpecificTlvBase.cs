using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents an LLDP OrgSpecific TLV.
    /// </summary>
    public class FlLldpOrgSpecificTlvBase : FlLldpTlvValueBase
    {
        #region Attributes
        /// <summary>
        /// The OUI of the vendor that has organizationally 
        /// defined this TLV
        /// </summary>
        public Utilities.Oui TlvOui
        {
            get;
            private set;
        }

        /// <summary>
        /// The subtype for this TLV, defined by the vendor
        /// that defined this TLV type
        /// </summary>
        public LldpDpoeTlvSubtypes Subtype
        {
            get;
            private set;
        }

        /// <summary>
        /// The payload for this TLV, a TLV value extension
        /// corresponsing to the vendor's OUI above
        /// </summary>
        public FlLldpDpoeExtensionValueBase Value;
        #endregion

        #region Constructors
        public FlLldpOrgSpecificTlvBase()
        {
            TlvOui = null;
            Subtype = LldpDpoeTlvSubtypes.Reserved;
        }

        // Create object and unpack
        public FlLldpOrgSpecificTlvBase(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }
        #endregion

        #region Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            TlvOui.Pack(b);
            b.Write((byte)Subtype);
            if (Value != null)
                Value.Pack(b);
        }

        /// <summary>
        ///  Unpacks the given EndianBinaryReader, parsing this object
        /// </summary>
        /// <param name="b">Given EndianBinaryReader to unpack</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            TlvOui = new Oui(b.ReadBytes(3));
            Subtype = (LldpDpoeTlvSubtypes)b.ReadByte();

            // Dispatch is on subtype alone; the OUI is stored but not checked.
            switch (this.Subtype)
            {
                case LldpDpoeTlvSubtypes.DpoeVersion:
                    Value = new FlLldpDpoeVersionExtension(b);
                    break;
                case LldpDpoeTlvSubtypes.DpoeBridgeConfig:
                    Value = new FlLldpDpoeBridgeConfigExtension(b);
                    break;
                // Unknown subtypes leave their body bytes unread; FlLldpTlv skips them.
                default:
                    Value = null;
                    break;
            }
        }
        #endregion
    }
}
