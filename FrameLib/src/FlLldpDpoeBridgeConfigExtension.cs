using System;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents an LLDP DPoE Bridge Configuration extension object.
    /// </summary>
    public class FlLldpDpoeBridgeConfigExtension : FlLldpDpoeExtensionValueBase
    {
        #region Attributes
        /// <summary>
        /// This attribute specifies the type of Bridge Configuration
        /// Extension that this object represents. 
        /// </summary>
        public Byte BridgeSubtype
        {
            get;
            private set;
        }

        /// <summary>
        /// The S-Tag on this interface
        /// </summary>
        public uint STag
        {
            get;
            private set;
        }

        /// <summary>
        /// The C-Tag on this interface
        /// </summary>
        public uint CTag
        {
            get;
            private set;
        }
        #endregion

        #region Constructors
        public FlLldpDpoeBridgeConfigExtension()
        {
            BridgeSubtype = 0;
            STag = 0;
            CTag = 0;
        }

        // Create object and unpack
        public FlLldpDpoeBridgeConfigExtension(IEndianBinaryReader b)
           : this()
        {
            Unpack(b);
        }
        #endregion

        #region Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write(BridgeSubtype);
            b.Write(STag);
            b.Write(CTag);
        }

        /// <summary>
        ///  Unpacks the given EndianBinaryReader, parsing this object
        /// </summary>
        /// <param name="b">Given EndianBinaryReader to unpack</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            BridgeSubtype = b.ReadByte();
            STag = b.ReadUInt32();
            CTag = b.ReadUInt32();
        }
        #endregion
    }
}
