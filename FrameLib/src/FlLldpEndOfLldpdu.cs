using System;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents an LLDP EndOfLLDPDU TLV.
    /// </summary>
    public class FlLldpEndOfLldpdu : FlLldpTlvValueBase
    {
        #region Attributes
        /// <summary>
        /// An array of bytes that compose the end
        /// of LLDPDU TLV
        /// </summary>
        public Byte[] Value
        {
            get;
            set;
        }
        #endregion

        #region Constructors
        public FlLldpEndOfLldpdu()
        {
            Value = new Byte[0];
        }

        /// <summary>
        /// Consumes nothing from the reader, matching a zero-length value.
        /// </summary>
        public FlLldpEndOfLldpdu(IEndianBinaryReader b)
            : this()
        {
        }
        #endregion

        #region Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write(Value);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
        }
        #endregion
    }
}
