using System;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents an LLDP DPoE Version extension object.
    /// </summary>
    public class FlLldpDpoeVersionExtension : FlLldpDpoeExtensionValueBase
    {
        #region Attributes
        /// <summary>
        /// Identifies the major oui version to which the LLDP agent conforms.
        /// </summary>
        public Byte Major
        {
            get;
            private set;
        }

        /// <summary>
        /// Identifies the minor oui version to which the LLDP agent conforms.
        /// </summary>
        public Byte Minor
        {
            get;
            private set;
        }
        #endregion

        #region Constructors
        public FlLldpDpoeVersionExtension()
        {
            Major = 0;
            Minor = 0;
        }

        // Create object and unpack
        public FlLldpDpoeVersionExtension(IEndianBinaryReader b)
           : this()
        {
            Unpack(b);
        }
        #endregion

        #region Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write(Major);
            b.Write(Minor);
        }

        /// <summary>
        ///  Unpacks the given EndianBinaryReader, parsing this object
        /// </summary>
        /// <param name="b">Given EndianBinaryReader to unpack</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            Major = b.ReadByte();
            Minor = b.ReadByte();
        }
        #endregion
    }
}
